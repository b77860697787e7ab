/*
 * Handles the menu, button and calendar events of the main CRM form. Most report menus open a
 * report form modally. Action buttons open a dialog loaded with the current record's moduleId and
 * subscribe a callback that refreshes the view once the dialog reports a save. Running a campaign
 * sends the attached HTML template to every lead and contact address one at a time, then stores
 * the success and failure counts. For the calendar, showCalendar fills the _items cache from four
 * sources and PlaceItems copies into calendar1 the items that fall in the visible range. The Day,
 * Week and Month buttons set selectionStart, selectionEnd and calendarView, which the arrow
 * buttons then use to step the range.
 */
using CrmDemo.DataModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Windows.Forms.Calendar;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using CrmDemo.ReportForms.Accounts;
using MigraDoc.Rendering;
using MigraDoc.DocumentObjectModel;
using CrmDemo.ReportForms.Activities;
using System.Net.Mail;
using CrmDemo.ReportForms.CasesAndSolutions;
using CrmDemo.Templates;
using CrmDemo.Properties;
namespace CrmDemo
{
public partial class frmCRM : Form
{
/// <summary>
/// Each report handler from here down to purchase orders by status, apart from the
/// support-termination report, builds a new report form with no parameters and shows it modally, so
/// the handler returns only after that window closes.
/// </summary>
private void lostOpportunitiesToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Opportunities.frmLostOpportunities lostOppFrm =
new ReportForms.Opportunities.frmLostOpportunities();
lostOppFrm.ShowDialog();
}
private void openOpportunitiesToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Opportunities.frmOpenOpportunities openOppFrm =
new ReportForms.Opportunities.frmOpenOpportunities();
openOppFrm.ShowDialog();
}
private void pipelineByProbabilityToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Opportunities.frmPipelineByProbability openOppFrm =
new ReportForms.Opportunities.frmPipelineByProbability();
openOppFrm.ShowDialog();
}
private void pipelineByStageToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Opportunities.frmPipelineByStage openOppFrm =
new ReportForms.Opportunities.frmPipelineByStage();
openOppFrm.ShowDialog();
}
private void opportunitiesByTypeToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Opportunities.frmOpportunitiesByType openOppFrm =
new ReportForms.Opportunities.frmOpportunitiesByType();
openOppFrm.ShowDialog();
}
private void opportunitiesClosingByThisMonthToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Opportunities.frmOpportunitiesClosingByThisMonth openOppFrm =
new ReportForms.Opportunities.frmOpportunitiesClosingByThisMonth();
openOppFrm.ShowDialog();
}
private void todaysCallsToolStripMenuItem_Click(object sender, EventArgs e)
{
frmTodaysCalls frmTodCall =
new frmTodaysCalls();
frmTodCall.ShowDialog();
}
private void tasksAndEventsToolStripMenuItem_Click(object sender, EventArgs e)
{
frmTasksAndEvents frmTodTask =
new frmTasksAndEvents();
frmTodTask.ShowDialog();
}
private void casesByOriginToolStripMenuItem_Click(object sender, EventArgs e)
{
frmCasesByOrigin frmCasByOri =
new frmCasesByOrigin();
frmCasByOri.ShowDialog();
}
private void casesByPriorityToolStripMenuItem_Click(object sender, EventArgs e)
{
frmCasesByPriority frmCasByPrio =
new frmCasesByPriority();
frmCasByPrio.ShowDialog();
}
private void casesByStatusToolStripMenuItem_Click(object sender, EventArgs e)
{
frmCasesByStatus frmCasByStat =
new frmCasesByStatus();
frmCasByStat.ShowDialog();
}
private void productsByCasesToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Products.frmProductsByCases productByCasesFrm =
new ReportForms.Products.frmProductsByCases();
productByCasesFrm.ShowDialog();
}
private void productsByCategoryToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Products.frmProductsByCategory productByCategoryFrm =
new ReportForms.Products.frmProductsByCategory();
productByCategoryFrm.ShowDialog();
}
private void productsBySupportTerminationDateToolStripMenuItem_Click(object sender, EventArgs e)
{
// This report uses the generic frmReport, set up by three resource strings: the query, the report
// file path and the data table name. setReportParameters has to run before ShowDialog, because the
// dialog is shown straight after it with no further setup.
frmReport frmRep = new frmReport();
frmRep.setReportParameters(ReportsResource.REPORT_PRODUCTS_BY_SUPPORT_TERMINATION_DATE_QUERY,
ReportsResource.REPORT_PRODUCTS_BY_SUPPORT_TERMINATION_DATE_PATH,
ReportsResource.REPORT_PRODUCTS_BY_SUPPORT_TERMINATION_DATE_DATATABLE);
frmRep.ShowDialog();
}
private void amountByVendorToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Vendors.frmAmountByVendor frmAmtByVendor =
new ReportForms.Vendors.frmAmountByVendor();
frmAmtByVendor.ShowDialog();
}
private void vendorsVsPurchasesToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Vendors.frmVendorsVsPurchases frmVenVsPur =
new ReportForms.Vendors.frmVendorsVsPurchases();
frmVenVsPur.ShowDialog();
}
private void quotesByAccountsToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Quotes.frmQuotesByAccounts frmQuotes =
new ReportForms.Quotes.frmQuotesByAccounts();
frmQuotes.ShowDialog();
}
private void quotesByStageToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Quotes.frmQuotesByStage frmQuotes =
new ReportForms.Quotes.frmQuotesByStage();
frmQuotes.ShowDialog();
}
private void salesOrderByAccountsToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.SalesOrders.frmSalesOrdersByAccounts frmSO =
new ReportForms.SalesOrders.frmSalesOrdersByAccounts();
frmSO.ShowDialog();
}
private void salesOrderByStatusToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.SalesOrders.frmSalesOrdersByStatus frmSO =
new ReportForms.SalesOrders.frmSalesOrdersByStatus();
frmSO.ShowDialog();
}
private void salesOrderByOwnerToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.SalesOrders.frmSalesOrdersByOwner frmSO =
new ReportForms.SalesOrders.frmSalesOrdersByOwner();
frmSO.ShowDialog();
}
private void invoicesByAccountsToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Invoices.frmInvoicesByAccounts frmIS =
new ReportForms.Invoices.frmInvoicesByAccounts();
frmIS.ShowDialog();
}
private void invoicesByStatusToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.Invoices.frmInvoicesByStatus frmIS =
new ReportForms.Invoices.frmInvoicesByStatus();
frmIS.ShowDialog();
}
private void contactsVsPurchasesToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.PurchaseOrders.frmContactsVsPurchases frmIS =
new ReportForms.PurchaseOrders.frmContactsVsPurchases();
frmIS.ShowDialog();
}
private void purchaseOrdersByStatusToolStripMenuItem_Click(object sender, EventArgs e)
{
ReportForms.PurchaseOrders.frmPurchaseOrdersByStatus frmIS =
new ReportForms.PurchaseOrders.frmPurchaseOrdersByStatus();
frmIS.ShowDialog();
}
private void btnConvert_Click(object sender, EventArgs e)
{
// moduleId holds the lead being viewed. The handler is subscribed before ShowDialog because
// ShowDialog blocks until the form closes, so a handler added afterwards would never see
// ConvertClicked.
frmConvertLead frmConvert = new frmConvertLead();
frmConvert.setLeadId(this.moduleId);
frmConvert.ConvertClicked += new frmConvertLead.ConvertClickHandler(HandleConvert_Clicked);
frmConvert.ShowDialog();
}
private void HandleConvert_Clicked()
{
// After a lead is converted, the view switches to the accounts list instead of showing the lead
// again.
showAccounts();
}
private void btnRecordPayment_Click(object sender, EventArgs e)
{
// The payment dialog takes the invoice number from moduleId and the current contact_email as the
// mail recipient. Once a payment is recorded, the callback redraws the current workplace item.
frmPayment frmPay = new frmPayment();
frmPay.setInvoiceNumber(this.moduleId);
frmPay.setToEmail(contact_email);
frmPay.RecordPaymentClicked += new frmPayment.RecordPaymentClickHandler(HandleRecordPaymentClicked);
frmPay.ShowDialog();
}
private void HandleRecordPaymentClicked()
{
viewWorplaceItem();
}
private void linkClickHere_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
{
// The link appears on an account, so moduleId is passed as the account whose credits are listed.
frmCredits frmCred = new frmCredits();
frmCred.setAccountId(this.moduleId);
frmCred.ApplyCreditsClicked += new frmCredits.ApplyCreditsClickHandler(HandleApplyCreditsClicked);
frmCred.ShowDialog();
}
private void applyCreditsToolStripMenuItem_Click(object sender, EventArgs e)
{
frmCredits frmCred = new frmCredits();
// The menu shows on an invoice, so the credits are those of the invoice's account.
frmCred.setAccountId(this.accountId);
frmCred.ApplyCreditsClicked += new frmCredits.ApplyCreditsClickHandler(HandleApplyCreditsClicked);
frmCred.ShowDialog();
}
private void HandleApplyCreditsClicked()
{
// Both credit dialogs share this callback, which draws the current workplace item again after
// credits are applied.
viewWorplaceItem();
}
private void btnAddComments_Click(object sender, EventArgs e)
{
// After comments are saved, only the invoice activity list is reloaded, not the whole invoice
// view.
frmAddComments frmAddCom = new frmAddComments();
frmAddCom.setInvoiceNumber(this.moduleId);
frmAddCom.SaveCommentsClicked += new frmAddComments.SaveCommentsClickHandler(HandleAddCommentsSave_Clicked);
frmAddCom.ShowDialog();
}
private void HandleAddCommentsSave_Clicked()
{
populateRecentInvoiceActivitiesDataByInvoiceNumber(this.moduleId);
}
private void dgvPaymentReceived_CellContentClick(object sender, DataGridViewCellEventArgs e)
{
// The handler reads the grid by position: columns 0, 1 and 2 are the Edit, Cancel and Print
// buttons, cell 3 holds the payment id and cell 9 the invoice number. These cells are read for
// every content click, before the column is checked.
DataGridViewRow row = dgvPaymentReceived.Rows[e.RowIndex];
long paymentId = Convert.ToInt64(row.Cells[3].Value.ToString());
string state = WORKPLACE_STATE;
string invoiceNumber = row.Cells[9].Value.ToString();
frmPayment frmPay;
string strMessage;
DialogResult diagResult;
RecordPayment payment;
string paymentReceiptFileName;
// Only the Invoice workplace state is handled; in any other state a click does nothing.
switch (state)
{
case "Invoice":
#region
if (e.ColumnIndex == 0)//Edit
{
// setIsNew(false) together with the payment id makes the dialog open the existing payment for
// editing instead of adding a new one.
frmPay = new frmPayment();
frmPay.setPaymentId(paymentId);
frmPay.setInvoiceNumber(this.moduleId);
frmPay.setIsNew(false);
frmPay.RecordPaymentClicked += new frmPayment.RecordPaymentClickHandler(HandleRecordPaymentClicked);
frmPay.ShowDialog();
}
if (e.ColumnIndex == 1)//Cancel
{
// The Yes/No prompt includes the invoice number. On Yes the payment is deleted, then both the
// payment grid and the invoice fields are reloaded so the view shows the deletion.
strMessage = string.Format(DetailStrings.ALERT_REMOVE_PAYMENT, invoiceNumber);
diagResult = MessageBox.Show(strMessage, "Payment Cancelling", MessageBoxButtons.YesNo);
if (diagResult == DialogResult.Yes)
{
EditTableUtils.deletePayment(paymentId);
populatePaymentReceivedData(this.moduleId);
populateInvoiceFields(this.moduleId);
}
}
if (e.ColumnIndex == 2)//Print
{
strMessage = DetailStrings.ALERT_PAYMENT_RECEIPT;
// The stored payment is loaded and its fields are copied into the shared pdf generator before the
// receipt is written.
payment = EditTableUtils.getPaymentByPaymentId(paymentId);
pdf.setPaymentDate(payment.getPaymentDate());
pdf.setReferenceNumber(payment.getReferenceNumber());
pdf.setReceivedFrom(payment.getReceivedFrom());
pdf.setPaymentMode(payment.getPaymentMode());
pdf.setInvoiceNumber(payment.getInvoiceNumber());
pdf.setInvoiceDate(payment.getInvoiceDate());
pdf.setInvoiceAmount(payment.getInvoiceAmount());
pdf.setAmountReceived(payment.getAmountReceived());
paymentReceiptFileName = "PaymentReceipt_" + paymentId;
pdf.generatePaymentReceipt(paymentReceiptFileName, false);
Process process = new Process();
// The file name is built by plain concatenation, so InvoicePath must end with a path separator.
// For example, payment id 42 opens InvoicePath + "PaymentReceipt_42.pdf" with the shell's default
// viewer.
process.StartInfo.FileName = Settings.Default.InvoicePath + paymentReceiptFileName + ".pdf";
process.StartInfo.UseShellExecute = true;
ShellOpen.Start(process);
}
break;
#endregion
}
}
private void frmCRM_Shown(object sender, EventArgs e)
{
// The form is maximized before any modal login or welcome dialog appears over it.
maximizeFrmCRM();
bool fin = Settings.Default.IsClientConfigured;
// A configured client goes straight to login; a first run goes through the welcome form first. Cancel
// on either login closes the application.
if (fin == true)
{
// frmLogin is a field of the form. It is disposed once its modal loop ends; login and cancel are
// handled through its events.
frmLogin = new frmLogin();
frmLogin.LoginClicked += new frmLogin.LoginClickHandler(HandleLogin_Clicked);
frmLogin.CancelClicked += new frmLogin.CancelClickHandler(HandleCancel_Clicked);
frmLogin.ShowDialog();
frmLogin.Dispose();
}
else
{
frmWelcome = new frmWelcome();
frmWelcome.NextClicked += new frmWelcome.NextClickHandler(HandleWelcomeNext_Clicked);
frmWelcome.ShowDialog();
}
}
private void HandleWelcomeNext_Clicked()
{
// Next on the welcome form starts the same login sequence as the configured-client branch.
frmLogin = new frmLogin();
frmLogin.LoginClicked += new frmLogin.LoginClickHandler(HandleLogin_Clicked);
frmLogin.CancelClicked += new frmLogin.CancelClickHandler(HandleCancel_Clicked);
frmLogin.ShowDialog();
frmLogin.Dispose();
}
private void convertToSalesOrderToolStripMenuItem_Click(object sender, EventArgs e)
{
// moduleId here is the quote being viewed. It becomes the lookup for a new sales order, and a save
// switches the view to the sales order list.
frmSalesOrder frmSalOrder = new frmSalesOrder();
frmSalOrder.setQuoteLookup(moduleId);
frmSalOrder.setIsNew(true);
frmSalOrder.SaveClicked += new frmSalesOrder.SaveClickHandler(HandleConvertToSalesOrderMenu_Clicked);
frmSalOrder.ShowDialog();
}
private void HandleConvertToSalesOrderMenu_Clicked()
{
showSalesOrders();
}
private void convertToInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
{
// moduleId is the sales order being viewed. It becomes the lookup for a new invoice, and a save
// switches the view to the invoice list.
frmInvoice frmInvoice = new frmInvoice();
frmInvoice.setSalesOrderLookup(moduleId);
frmInvoice.setIsNew(true);
frmInvoice.SaveClicked += new frmInvoice.SaveClickHandler(HandleConvertToInvoiceMenu_Clicked);
frmInvoice.ShowDialog();
}
private void HandleConvertToInvoiceMenu_Clicked()
{
showInvoices();
}
private void templateManagerToolStripMenuItem_Click(object sender, EventArgs e)
{
frmTemplateManager frmTM =
new frmTemplateManager();
// The manager opens modeless with Show and has no OK handler, unlike the attach-template path,
// which shows it modally and listens for OKClicked.
frmTM.Show();
}
private void frmCRM_FormClosing(object sender, FormClosingEventArgs e)
{
if (MessageBox.Show("This will close down the whole application. Confirm?",
"Close Application", MessageBoxButtons.YesNo) ==
DialogResult.Yes)
{
// Mono's Application.Exit ends only the innermost (modal) message loop, so a confirmed exit ends the
// process once Application.Exit has closed the forms and let go of its lock on them.
if (e.CloseReason == CloseReason.ApplicationExitCall)
Application.Idle += delegate { Environment.Exit(0); };
}
else
{
// Declining keeps the form open by cancelling the close, and the form is brought back to the
// front.
e.Cancel = true;
this.Activate();
}
}
private void btnRun_Click(object sender, EventArgs e)
{
string templateFileName = "";
string htmlText = "";
progressBar1.Value = 0;
// Concat keeps duplicates, so an address on both the lead and contact lists is mailed twice and
// counted twice in the total.
List<string> campaignUnionList = campaignLeadsEmailList.Concat(campaignContactsEmailList).ToList<string>(); ;
int totalEmails = campaignUnionList.Count;
// With no recipients nothing is sent and no stats are written.
if (totalEmails == 0)
{
MessageBox.Show("Campaing must have at least 1 lead or contact");
}
else
{
DialogResult drAlert = MessageBox.Show("Are you sure you want to run the campaign? Please wait after clicking the Yes button. DO NOT click anywhere until the campaign is run 100%",
"Run Campaign", MessageBoxButtons.YesNo);
if (drAlert == DialogResult.Yes)
{
StringUtils.deleteAllFilesFromCampaignFolder();
// loadTemplateTexts returns the text that becomes the HTML body of the mail.
templateFileName = HtmlTemplate.loadTemplateTexts(templateId);
htmlText = templateFileName;
//send email now
MailMessage mail = new MailMessage();
// One MailMessage is reused for every recipient. Sender, subject (the template name), reply-to and
// body are set once, and only the To list changes inside the loop.
mail.From = new MailAddress(EmailCredentials.SENDER_EMAIL, Constants.COMPANY_NAME);
mail.Subject = templateName;
mail.ReplyTo = new MailAddress(Constants.USERNAME);
mail.Body = htmlText;
mail.IsBodyHtml = true;
bool EnableSSL = true;
// A single SmtpClient with SSL and the sender credentials is reused for every send.
SmtpClient SmtpServer = new SmtpClient(EmailCredentials.SMTP_ADDRESS, EmailCredentials.PORT);
SmtpServer.Credentials = new System.Net.NetworkCredential(EmailCredentials.SENDER_USERNAME, EmailCredentials.SENDER_PASSWORD);
SmtpServer.EnableSsl = EnableSSL;
// DateTime.Today keeps only the date part, so the stored send date carries no time.
DateTime sentDate = DateTime.Today;
int successCounter = 0;
int failureSmtpRecipientCounter = 0;
int failureOtherCounter = 0;
int totalCounter = totalEmails;
int counter = 0;
int percentage;
foreach (string emailTo in campaignUnionList)
{
// Clearing To on each pass makes every message go to exactly one recipient.
mail.To.Clear();
mail.To.Add(emailTo);
// SmtpFailedRecipientException derives from SmtpException, so it has to be caught first for
// recipient failures to be counted apart. Every other failure falls into failureOtherCounter. Each
// address adds exactly one to one counter, so the three counters sum to totalCounter.
try
{
// Send is synchronous on the UI thread, so the form stays busy until every address has been tried.
// That is the reason for the warning not to click.
SmtpServer.Send(mail);
successCounter++;
}
catch (InvalidOperationException)
{
failureOtherCounter++;
}
catch (SmtpFailedRecipientException)
{
failureSmtpRecipientCounter++;
}
catch (SmtpException)
{
failureOtherCounter++;
}
catch (Exception)
{
failureOtherCounter++;
}
counter++;
// Integer division truncates. With 3 recipients the bar shows 33, 66 and then 100, and the last
// pass always gives 100 because counter then equals totalEmails.
percentage = ((counter * 100) / totalEmails);
progressBar1.Value = percentage;
lblProgressPercentage.Text = percentage + " %";
Console.WriteLine(percentage);
}
mail.Dispose();
// The counts are stored against the campaign, then the stats and template panel are reloaded from
// storage.
EditTableUtils.updateCampaignStats(this.moduleId, sentDate, successCounter, failureSmtpRecipientCounter,
failureOtherCounter, totalCounter);
populateCampaignStatsAndTemplate(this.moduleId);
}//endif drAlert
}
}
private void btnAttachTemplate_Click(object sender, EventArgs e)
{
frmTemplateManager frmTM = new frmTemplateManager();
frmTM.OKClicked += new frmTemplateManager.OKClickHandler(HandleTemplateManagerOKClicked);
frmTM.ShowDialog();
}
private void HandleTemplateManagerOKClicked(TemplateLookup tl)
{
// The id, name and type are kept in form fields that btnRun_Click and linkTemplateName_LinkClicked
// read later. They are set even when the database update fails.
templateId = tl.getTemplateId();
templateName = tl.getTemplateName();
templateType = tl.getTemplatType();
bool update = EditTableUtils.updateCampaignTemplate(moduleId, templateId);
if (update)
{
// The link, the icon and the Run button are shown or enabled only after the template is stored
// against the campaign.
linkTemplateName.Text = templateName;
linkTemplateName.Visible = true;
pictureBoxTemplate.Visible = true;
btnRun.Enabled = true;
}
else
{
MessageBox.Show("Template was not attached successfully");
}
}
private void linkTemplateName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
{
// The stored type string picks which editor opens the attached template. Both editors open the
// existing template in edit mode and save through TemplateSaveClickHandler.
if ("Blank".Equals(templateType))
{
frmBlank frmBlank = new frmBlank();
frmBlank.setIsNew(false);
frmBlank.setTemplateId(templateId);
frmBlank.SaveClicked += new frmBlank.SaveClickHandler(TemplateSaveClickHandler);
frmBlank.ShowDialog();
}
else if ("OneColumnOneImage".Equals(templateType))
{
frmOneColumnOneImage frmOneColumnOneImage = new frmOneColumnOneImage();
frmOneColumnOneImage.setIsNew(false);
frmOneColumnOneImage.setTemplateId(templateId);
frmOneColumnOneImage.SaveClicked += new frmOneColumnOneImage.SaveClickHandler(TemplateSaveClickHandler);
frmOneColumnOneImage.ShowDialog();
}
else if ("OneColumnTwoImages".Equals(templateType))
{
}
}
private void organizeViewToolStripMenuItem_Click(object sender, EventArgs e)
{
frmOrganizeView frmOV = new frmOrganizeView();
string module = "";
module = WORKPLACE_STATE;
// Activities keep a separate layout for each kind, so in the Activity state the module passed on
// is activityType (Task or Event) instead of the workplace state.
if (WORKPLACE_STATE.Equals("Activity"))
{
module = activityType;
}
else
{
module = WORKPLACE_STATE;
}
frmOV.setModule(module);
frmOV.SaveClicked += new frmOrganizeView.SaveClickHandler(HandleOrganizeViewSaveClicked);
frmOV.ShowDialog();
}
private void HandleOrganizeViewSaveClicked()
{
// After the layout is saved, the main panel is made visible again and the current item is drawn
// with the new layout.
flpViewMain.Visible = true;
viewWorplaceItem();
}
private void btnOrganize_MouseClick(object sender, MouseEventArgs e)
{
// Only a left click opens the organize menu, at the clicked point under the button.
if (e.Button == MouseButtons.Left)
{
//Get Mouse Absolute cooridnate
System.Drawing.Point point = btnOrganize.PointToScreen(e.Location);
contextMenuOrganize.Show(point);
}
}
private void tsbOpportunities_Click(object sender, EventArgs e)
{
// The opportunities list is shown, then the dashboard is hidden and the list-related buttons are
// shown.
showOpportunities();
showNewButton();
hideDashboardPanel();
hideDashboardControls();
showGridViewButton();
}
private void showCalendar()
{
// The scroll position is reset and the main panel hidden before the calendar panel is shown. Both
// the _items cache and calendar1's items are cleared, so a repeated call does not add every item
// twice.
flpViewMain.AutoScrollPosition = Point.Empty;
flpViewMain.Visible = false;
showCalendarPanel();
_items.Clear();
calendar1.Items.Clear();
// Events, tasks, invoices and sales orders each have their own before and after day windows, read
// from settings and converted to int.
int eventListDaysBefore = Convert.ToInt32(Settings.Default.EventCalendarDaysBefore);
int eventListDaysAfter = Convert.ToInt32(Settings.Default.EventCalendarDaysAfter);
int taskListDaysBefore = Convert.ToInt32(Settings.Default.TaskCalendarDaysBefore);
int taskListDaysAfter = Convert.ToInt32(Settings.Default.TaskCalendarDaysAfter);
int invoiceListDaysBefore = Convert.ToInt32(Settings.Default.InvoiceCalendarDaysBefore);
int invoiceListDaysAfter = Convert.ToInt32(Settings.Default.InvoiceCalendarDaysAfter);
int salesOrderListDaysBefore = Convert.ToInt32(Settings.Default.SalesOrderCalendarDaysBefore);
int salesOrderListDaysAfter = Convert.ToInt32(Settings.Default.SalesOrderCalendarDaysAfter);
// Items are only collected into _items here; callers run PlaceItems afterwards to put them into
// the calendar.
List<CalendarItem> eventList =
CalendarDAO.getAllEventsList(calendar1, eventListDaysBefore, eventListDaysAfter);
List<CalendarItem> taskList =
CalendarDAO.getAllTasksList(calendar1, taskListDaysBefore, taskListDaysAfter);
List<CalendarItem> invoiceList =
CalendarDAO.getAllInvoicesList(calendar1, invoiceListDaysBefore, invoiceListDaysAfter);
List<CalendarItem> salesOrderList =
CalendarDAO.getAllSalesOrdersList(calendar1, salesOrderListDaysBefore, salesOrderListDaysAfter);
// A source that returns null adds nothing, and the other sources still load.
if (eventList != null)
_items.AddRange(eventList);
if (taskList != null)
_items.AddRange(taskList);
if (invoiceList != null)
_items.AddRange(invoiceList);
if (salesOrderList != null)
_items.AddRange(salesOrderList);
}
private void btnCalendar_Click(object sender, EventArgs e)
{
// showCalendar has to come before PlaceItems, because PlaceItems reads the _items list that
// showCalendar rebuilds.
showCalendar();
hideDashboardPanel();
hideDashboardControls();
showActivityControls();
PlaceItems();
}
private void HandleItemTextEdited(object sender, EventArgs e)
{
var x = "";
}
private void PlaceItems()
{
try
{
// Only cached items that intersect the current view range are added. The method does not clear
// calendar1.Items itself, so calendar1_LoadItems calls it whenever the calendar raises LoadItems.
foreach (CalendarItem item in _items)
{
if (calendar1.ViewIntersects(item))
{
calendar1.Items.Add(item);
}
}
}
catch (Exception ex)
{
MessageBox.Show(ex.Message);
}
}
private void calendar1_LoadItems(object sender, CalendarLoadEventArgs e)
{
try
{
PlaceItems();
}
catch (Exception ex)
{
MessageBox.Show(ex.Message);
}
}
private void calendar1_ItemDoubleClick(object sender, CalendarItemEventArgs e)
{
// The item's Tag is cast to CalendarItemType, which carries the module name and record id.
// moduleId, WORKPLACE_STATE and IS_VIEWED_FROM_CALENDAR are set first, so viewWorplaceItem and the
// showActivities save callback work on the clicked record. Tasks and events open their editor;
// invoices and sales orders are drawn in the workplace.
object tag = e.Item.Tag;
CalendarItemType calendarItemType = (CalendarItemType)tag;
string module = "";
long id = 0;
if (calendarItemType != null)
{
module = calendarItemType.getModule();
id = calendarItemType.getModuleId();
this.moduleId = id;
this.WORKPLACE_STATE = module;
Constants.IS_VIEWED_FROM_CALENDAR = true;
if (module.Equals("Task"))
{
this.activityType = "Task";
frmTask frmTask = new frmTask();
frmTask.setEditMode(id);
frmTask.SaveClicked += new frmTask.SaveClickHandler(showActivities);
frmTask.ShowDialog();
}
else if (module.Equals("Event"))
{
this.activityType = "Event";
frmEvent frm = new frmEvent();
frm.setEditMode(id);
frm.SaveClicked += new frmEvent.SaveClickHandler(showActivities);
frm.ShowDialog();
}
else if (module.Equals("Invoice"))
{
viewWorplaceItem();
}
else if (module.Equals("SalesOrder"))
{
viewWorplaceItem();
}
}
}
private void calendar1_DayHeaderClick(object sender, CalendarDayEventArgs e)
{
try
{
// Clicking a day header narrows the view to that day and checks the Day button. calendarView is
// not changed, so the arrow buttons keep the step of the previous view.
calendar1.SetViewRange(e.CalendarDay.Date, e.CalendarDay.Date);
toolStripButtonDay.Checked = true;
toolStripButtonWeek.Checked = false;
toolStripButtonMonth.Checked = false;
}
catch (Exception ex)
{
MessageBox.Show(ex.Message);
}
}
private void monthView1_SelectionChanged(object sender, EventArgs e)
{
try
{
// A month-view selection can be any range, so all view buttons are unchecked and the arrows
// disabled, since no fixed step applies. calendarView keeps its old value.
selectionStart = monthView1.SelectionStart;
selectionEnd = monthView1.SelectionEnd;
calendar1.SetViewRange(selectionStart, selectionEnd);
lblRange.Text = selectionStart.ToShortDateString() + " - " + selectionEnd.ToShortDateString();
toolStripButtonDay.Checked = false;
toolStripButtonWeek.Checked = false;
toolStripButtonMonth.Checked = false;
btnLeft.Enabled = false;
btnRight.Enabled = false;
}
catch (Exception ex)
{
MessageBox.Show(ex.Message);
}
}
private void toolStripButtonDay_Click(object sender, EventArgs e)
{
try
{
// The Day view shows only today, and calendarView is set so the arrows step one day.
selectionStart = DateTime.Today;
selectionEnd = DateTime.Today;
calendar1.SetViewRange(selectionStart, selectionEnd);
lblRange.Text = selectionStart.ToShortDateString() + " - " + selectionEnd.ToShortDateString();
toolStripButtonDay.Checked = true;
toolStripButtonWeek.Checked = false;
toolStripButtonMonth.Checked = false;
btnLeft.Enabled = true;
btnRight.Enabled = true;
calendarView = "Day";
}
catch (Exception ex)
{
MessageBox.Show(ex.Message);
}
}
private void toolStripButtonWeek_Click(object sender, EventArgs e)
{
try
{
// The week starts on Sunday, and the end is six days after the start, giving a seven-day range
// that the arrows move by seven days.
selectionStart = CalendarUtils.StartOfWeek(DateTime.Today, DayOfWeek.Sunday);
selectionEnd = selectionStart.AddDays(6);
calendar1.SetViewRange(selectionStart, selectionEnd);
lblRange.Text = selectionStart.ToShortDateString() + " - " + selectionEnd.ToShortDateString();
toolStripButtonDay.Checked = false;
toolStripButtonWeek.Checked = true;
toolStripButtonMonth.Checked = false;
btnLeft.Enabled = true;
btnRight.Enabled = true;
calendarView = "Week";
}
catch (Exception ex)
{
MessageBox.Show(ex.Message);
}
}
private void toolStripButtonMonth_Click(object sender, EventArgs e)
{
try
{
// The Month view runs from the first to the last day of the current month. Setting calendarView
// makes the arrows step whole months.
selectionStart = CalendarUtils.GetFirstDayOfMonth(DateTime.Today.Year, DateTime.Today.Month);
selectionEnd = CalendarUtils.GetLastDayOfMonth(DateTime.Today.Year, DateTime.Today.Month);
calendar1.SetViewRange(selectionStart, selectionEnd);
lblRange.Text = selectionStart.ToShortDateString() + " - " + selectionEnd.ToShortDateString();
toolStripButtonDay.Checked = false;
toolStripButtonWeek.Checked = false;
toolStripButtonMonth.Checked = true;
btnLeft.Enabled = true;
btnRight.Enabled = true;
calendarView = "Month";
}
catch (Exception ex)
{
MessageBox.Show(ex.Message);
}
}
private void btnRight_Click(object sender, EventArgs e)
{
try
{
// The arrows step by the current view's size. With any other calendarView value the range stays
// the same and is only applied again.
if (calendarView.Equals("Day"))
{
selectionStart = selectionStart.AddDays(1);
selectionEnd = selectionEnd.AddDays(1);
}
else if (calendarView.Equals("Week"))
{
selectionStart = selectionStart.AddDays(7);
selectionEnd = selectionEnd.AddDays(7);
}
else if (calendarView.Equals("Month"))
{
// The end is computed before the start because both calls must read the old selectionStart. From a
// January view both use January and give February 1 through February's last day; computing the
// start first would give March's last day as the end.
selectionEnd = CalendarUtils.GetLastDayOfNextMonth(selectionStart.Year, selectionStart.Month);
selectionStart = CalendarUtils.GetFirstDayOfNextMonth(selectionStart.Year, selectionStart.Month);
}
calendar1.SetViewRange(selectionStart, selectionEnd);
lblRange.Text = selectionStart.ToShortDateString() + " - " + selectionEnd.ToShortDateString();
}
catch (Exception ex)
{
MessageBox.Show(ex.Message);
}
}
private void btnLeft_Click(object sender, EventArgs e)
{
try
{
if (calendarView.Equals("Day"))
{
selectionStart = selectionStart.AddDays(-1);
selectionEnd = selectionEnd.AddDays(-1);
}
else if (calendarView.Equals("Week"))
{
selectionStart = selectionStart.AddDays(-7);
selectionEnd = selectionEnd.AddDays(-7);
}
else if (calendarView.Equals("Month"))
{
// As with the right arrow, the end is computed first from the old start month, so from a March
// view the range becomes February 1 through February's last day.
selectionEnd = CalendarUtils.GetLastDayOfPreviousMonth(selectionStart.Year, selectionStart.Month);
selectionStart = CalendarUtils.GetFirstDayOfPreviousMonth(selectionStart.Year, selectionStart.Month);
}
calendar1.SetViewRange(selectionStart, selectionEnd);
lblRange.Text = selectionStart.ToShortDateString() + " - " + selectionEnd.ToShortDateString();
}
catch (Exception ex)
{
MessageBox.Show(ex.Message);
}
}
private void calendar1_ItemMouseHover(object sender, CalendarItemEventArgs e)
{
// The tooltip is attached to the control that raised the hover, and its text is replaced with the
// hovered item's text each time.
toolTip1.SetToolTip((Control)sender, e.Item.Text);
}
private void btnIssueCredits_Click(object sender, EventArgs e)
{
//Credit
frmIssueCredit frmIssueCredit = new frmIssueCredit();
// The account being viewed (moduleId) receives the credit. Once a credit is issued, the workplace
// item is drawn again.
frmIssueCredit.setAccountNumber(this.moduleId);
frmIssueCredit.IssueCreditClicked += new frmIssueCredit.IssueCreditClickHandler(HandleIssueCreditClicked);
frmIssueCredit.ShowDialog();
}
private void HandleIssueCreditClicked()
{
viewWorplaceItem();
}
private void reportAnIssueBugToolStripMenuItem_Click(object sender, EventArgs e)
{
// The bug-report menu opens the issue page through the shell's default browser.
ShellOpen.Start("http://helpdesk.example/helpdesk/open.php");
}
private void toolStripButton1_Click_1(object sender, EventArgs e)
{
// Rebuilds the calendar cache and places the items again without changing the dashboard or
// activity panels.
showCalendar();
PlaceItems();
}
}
}
