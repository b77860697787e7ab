/*
 * Loads one sales order by its SONumber and rebuilds the form's sales-order detail view from it.
 * It also fills a fresh PdfUtils builder with the same values for printing. One joined query
 * returns the order row with owner, opportunity, quote, contact, account, carrier, status and
 * modifier data; each column is read by position and wrapped in a FieldValueKey plus a label,
 * editable, combo, link or link-and-label control kept in fieldValueControls. A second query fills
 * the product-details panel and a print list with the line items, and the order's stored totals
 * then fill the total boxes. The header, module-info, address, terms and description panels are
 * cleared and refilled with label/value pairs, the editable and link controls are wired through
 * register methods, and showSalesOrderFields runs before the panels are enabled or disabled by
 * status.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using CrmDemo.Controls;
using CrmDemo.DataModel;
using Calendar = System.Windows.Forms.Calendar;
namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Builds the detail view for the order whose SONumber equals id. The order of work
        /// matters. The order row is read before any control exists, so a lookup that finds nothing
        /// returns with the screen unchanged. The line items are read while that same row is still
        /// current in dr, which lets the totals be taken from it afterwards. The panels are
        /// refilled only once every control has been built.
        /// </summary>
        private void populateSalesOrderFields(long id)
        {
            // Stores a connection in the form's conn field ahead of both queries here; it is
            // replaced on every call, including calls that find no order.
            conn = CrmDatabase.GetConnection();
            // Columns are read by position, so this select list is a contract with every index
            // below: 0 SONumber, 1 owner name, 2/3 opportunity id/name, 4 subject, 8 quote number,
            // 9/10 contact id/name, 11/12 account id/name, 13 Pending, 16 status text, 18–22
            // billing, 23–27 shipping, 28–33 totals, 36/37 created/modified, 38/39 contact
            // email/fax, 40 modifier name, 41/42 owner/modifier user ids. Inserting a column
            // shifts every later index. Only the owner join is inner, so an order with no matching
            // UserAccount row returns no row; the other joins yield NULLs.
            SqlDataReader dr = sqlDataReader(@"select so.SONumber, ua.FirstName + ' ' + ua.LastName As FullName, o.OpportunityId, o.OpportunityName,
so.subject, so.PurchaseOrder, so.CustomerNum, so.DueDate, q.QuoteNumber,  c.ContactId, c.FirstName + ' ' + c.LastName As ContactName,
a.AccountId,a.AccountName, so.Pending, so.ExciseDuty, cr.Carrier, ss.Status, so.SalesCommission, so.BillingStreet, 
so.BillingCity, so.BillingState,so.BillingZip, so.BillingCountry, so.ShippingStreet, so.ShippingCity, so.ShippingState, 
so.ShippingZip,  so.ShippingCountry, so.SubTotal, so.Discount,so.Tax,so.AdjustmentPlusOrMinus, so.Adjustment,so.GrandTotal, 
so.TermsAndConditions, so.Description,  so.Created, so.Modified, c.Email, c.Fax, ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId
 from SalesOrder so
 inner join UserAccount ua on so.SalesOrderOwnerId = ua.UserId
 left outer join Opportunity o on so.OpportunityId = o.OpportunityId  
 left outer join Quote q on so.QuoteNumber = q.QuoteNumber
left outer join Contact c on so.ContactId = c.ContactId 
  left outer join Account a on so.AccountId = a.AccountId 
left outer join Carrier cr on so.CarrierId = cr.Id   
left outer join SalesOrderStatus ss on so.StatusId = ss.Id
left outer join UserAccount ua2 on so.ModifiedBy = ua2.UserId
where so.SONumber = ", id);
            // Only this first row is used; the contact is the order's own. With no matching
            // SONumber there is no current row, and the view is left as it was.
            if (!dr.Read())
            {
                dr.Close();
                // Returning here also keeps the previous contact_email, contact_fax and pdf
                // values, since those are assigned only after this check.
                return;
            }
            // recordCount numbers the name labels in creation order. Each constructor gets the
            // value before the increment, so the SO Number label gets 0 and the terms label,
            // created last, gets the highest number.
            int recordCount = 0;
            // Contact email and fax go into form fields rather than into any panel built here;
            // both come from the contact left join, so an order without a contact sets them from
            // NULL columns.
            contact_email = DataReaderUtils.GetStringOrNull(dr, 38);
            contact_fax = DataReaderUtils.GetStringOrNull(dr, 39);
            // The first five labels go to the header panel, and the labels from the second Sales
            // Order Owner on go to module info, then addresses, description and terms. A WinForms
            // control can have only one parent, so header and module info each need their own
            // Status, Due Date, Pending and owner labels.
            FieldNameLabelControl L_sono = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_sono.setFieldNameLabel("SO Number");

            FieldNameLabelControl L_status = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_status.setFieldNameLabel("Status");

            FieldNameLabelControl L_duedate = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_duedate.setFieldNameLabel("Due Date");

            FieldNameLabelControl L_SalesOrderOwner = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_SalesOrderOwner.setFieldNameLabel("Sales Order Owner");

            FieldNameLabelControl L_pending = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_pending.setFieldNameLabel("Pending");

            FieldNameLabelControl L_salesorderowner = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_salesorderowner.setFieldNameLabel("Sales Order Owner");

            FieldNameLabelControl L_salesOrderNo = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_salesOrderNo.setFieldNameLabel("SONumber");

            FieldNameLabelControl L_subject = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            // The asterisk is part of the visible text, and setRequired marks the label
            // separately; the Subject value control gets its own setRequired call further down.
            L_subject.setFieldNameLabel("*Subject");
            L_subject.setRequired(true);

            FieldNameLabelControl L_opname = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_opname.setFieldNameLabel("Opportunity Name");

            FieldNameLabelControl L_customerno = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_customerno.setFieldNameLabel("Customer No");

            FieldNameLabelControl L_poNo = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_poNo.setFieldNameLabel("Purchase Order");

            FieldNameLabelControl L_quoteName = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_quoteName.setFieldNameLabel("Quote Name");

            FieldNameLabelControl L_duedate1 = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_duedate1.setFieldNameLabel("Due Date");

            FieldNameLabelControl L_pending1 = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_pending1.setFieldNameLabel("Pending");

            FieldNameLabelControl L_Contact = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_Contact.setFieldNameLabel("Contact Name");

            FieldNameLabelControl L_Carrier = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_Carrier.setFieldNameLabel("Carrier");

            FieldNameLabelControl L_ExciseDuty = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_ExciseDuty.setFieldNameLabel("Excise Duty");

            FieldNameLabelControl L_SalesCommission = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_SalesCommission.setFieldNameLabel("Sales Commission");

            FieldNameLabelControl L_status1 = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_status1.setFieldNameLabel("Status");

            FieldNameLabelControl L_Account = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            // Account Name is flagged required on this label only; the account value control is a
            // link with no setRequired call.
            L_Account.setFieldNameLabel("*Account Name");
            L_Account.setRequired(true);

            FieldNameLabelControl L_CreatedBy = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_CreatedBy.setFieldNameLabel("Created By");

            FieldNameLabelControl L_ModifiedBy = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_ModifiedBy.setFieldNameLabel("Modified By");

            FieldNameLabelControl L_BillingStreet = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_BillingStreet.setFieldNameLabel("Billing Street");

            FieldNameLabelControl L_ShippingStreet = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_ShippingStreet.setFieldNameLabel("Shipping Street");

            FieldNameLabelControl L_BillingCity = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_BillingCity.setFieldNameLabel("Billing City");

            FieldNameLabelControl L_ShippingCity = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_ShippingCity.setFieldNameLabel("Shipping City");

            FieldNameLabelControl L_BillingState = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_BillingState.setFieldNameLabel("Billing State");

            FieldNameLabelControl L_ShippingState = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_ShippingState.setFieldNameLabel("Shipping State");

            FieldNameLabelControl L_BillingZip = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_BillingZip.setFieldNameLabel("Billing Zip");

            FieldNameLabelControl L_ShippingZip = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_ShippingZip.setFieldNameLabel("Shipping Zip");

            FieldNameLabelControl L_BillingCountry = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_BillingCountry.setFieldNameLabel("Billing Country");

            FieldNameLabelControl L_ShippingCountry = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_ShippingCountry.setFieldNameLabel("Shipping Country");

            FieldNameLabelControl L_Description = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_Description.setFieldNameLabel("Description");

            FieldNameLabelControl L_Terms_and_Conditions = new CrmDemo.Controls.FieldNameLabelControl(recordCount++);
            L_Terms_and_Conditions.setFieldNameLabel("Terms And Conditions");

            // fieldValueKeyCounter gives each FieldValueKey its first argument in build order,
            // starting at 0. The second Status, Due Date, Pending and owner controls are therefore
            // built from different counter values than their header twins; Status, for example,
            // gets 1 in the header and 18 in module info.
            int fieldValueKeyCounter = 0;
            // Every key records this module name and the order id, tying each control to this
            // SalesOrder row.
            string module = "SalesOrder";
            // programmaticValue is scratch text reused by every field block; each block overwrites
            // it before use, and the Created By and Modified By blocks overwrite it a second time
            // partway through.
            string programmaticValue = "";
            // A new PdfUtils replaces the previous one on each successful load, so print data from
            // an earlier order is not carried over. Company details and the logo come from form
            // fields and are set before any order value.
            pdf = new PdfUtils();
            pdf.setTitle("Sales Order");
            pdf.setCompanyName(companyName);
            pdf.setCompanyStreet(companyStreet);
            pdf.setCompanyCity(companyCity);
            pdf.setCompanyState(companyState);
            pdf.setCompanyZip(companyZip);
            pdf.setCompanyPhone(companyPhone);
            pdf.setCompanyFax(companyFax);
            pdf.setLogoFileName(logoFileName);

            // QuoteNumber
            programmaticValue = DataReaderUtils.GetInt64OrNull(dr, 0).ToString();
            // The header's read-only value is column 0, the order's SONumber, shown in a label
            // control. Like the module-info SO number label, this control is not passed to any
            // register method at the end.
            FieldValueKey FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.QuoteNumber.ToString(), programmaticValue, DataTypes.WholeNumber.ToString());
            FieldValueLabelControl FVC_quoteno = new FieldValueLabelControl(FVK_quoteno);
            FVC_quoteno.setFieldName(Quote.QuoteNumber.ToString());
            FVC_quoteno.setFieldValueLabel(programmaticValue);
            // Each control is stored in fieldValueControls under its key's getKey() value as soon
            // as it is built; the panels below are filled from the local variables, not from this
            // collection.
            fieldValueControls[FVK_quoteno.getKey()] = FVC_quoteno;


            // Status
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 16);
            // The header status is a combo whose items come from
            // EditTableUtils.getSalesOrderStatusItems, with the current status text from column 16
            // set as its value. The module-info status further down repeats this with its own call
            // for the list.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.Status.ToString(), programmaticValue, DataTypes.WholeNumber.ToString());
            FieldValueEditableControl2 FVC_quoteno2 = new FieldValueEditableControl2(FVK_quoteno);
            FVC_quoteno2.populateCombo(EditTableUtils.getSalesOrderStatusItems());
            FVC_quoteno2.setFieldName(SalesOrder.Status.ToString());
            FVC_quoteno2.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_quoteno2;

            // DueDate
            programmaticValue = DataReaderUtils.GetDateTimeOrNull(dr, 7);
            // GetDateTimeOrNull already returns the due date as a string, and the key records it
            // as Alphanumeric; the same column 7 also feeds the module-info due date and the PDF.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.DueDate.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl5 FVC_quoteno5 = new FieldValueEditableControl5(FVK_quoteno);
            FVC_quoteno5.setFieldName(SalesOrder.DueDate.ToString());
            FVC_quoteno5.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_quoteno5;

            // SalesOrderOwner
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 1);
            // The owner link shows the concatenated name from column 1 and targets the UserAccount
            // module with the user id from column 41. That id is read as Int32, while the
            // opportunity, quote, contact and account ids are read as Int64.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.SalesOrderOwner.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl FVC_quoteno3 = new FieldValueLinkControl(FVK_quoteno);
            FVC_quoteno3.setFieldName(SalesOrder.SalesOrderOwner.ToString());
            FVC_quoteno3.setFieldValueLink(programmaticValue);
            FVC_quoteno3.setModule(ModuleLink.UserAccount.ToString());
            FVC_quoteno3.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 41));
            fieldValueControls[FVK_quoteno.getKey()] = FVC_quoteno3;

            // Pending
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 13);
            // Pending is read as text from column 13 into a plain editable control; the
            // module-info section reads the same column again into its own control.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.Pending.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_ordAmount = new FieldValueEditableControl(FVK_quoteno);
            FVC_ordAmount.setFieldName(SalesOrder.Pending.ToString());
            FVC_ordAmount.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_ordAmount;

            // Initialize heading.
            lblName.Text = DataReaderUtils.GetStringOrNull(dr, 4);

            // Sales Order owner
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 1);
            // A second owner link with the same data as the header one; the module-info panel
            // needs its own instance because the header control is already parented there.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.SalesOrderOwner.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl FVC_salesownLink = new FieldValueLinkControl(FVK_quoteno);
            FVC_salesownLink.setFieldName(SalesOrder.SalesOrderOwner.ToString());
            FVC_salesownLink.setFieldValueLink(programmaticValue);
            FVC_salesownLink.setModule(ModuleLink.UserAccount.ToString());
            FVC_salesownLink.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 41));
            fieldValueControls[FVK_quoteno.getKey()] = FVC_salesownLink;

            // Sales order no
            programmaticValue = DataReaderUtils.GetInt64OrNull(dr, 0).ToString();
            // Column 0 is read again for the module-info SO number label and is also sent to the
            // PDF as its sales order number.
            pdf.setSONumber(programmaticValue);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.SONumber.ToString(), programmaticValue, DataTypes.WholeNumber.ToString());
            FieldValueLabelControl FVC_salesOrdernoLabel = new FieldValueLabelControl(FVK_quoteno);
            FVC_salesOrdernoLabel.setFieldName(SalesOrder.SONumber.ToString());
            FVC_salesOrdernoLabel.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_salesOrdernoLabel;

            // Subject
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 4);
            // Subject, column 4, is the same value already placed on lblName as the heading, so
            // the heading and this field start out equal.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.Subject.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_subject = new FieldValueEditableControl(FVK_quoteno);
            FVC_subject.setRequired(true);
            // Among these controls only Subject and Description are switched to multiline.
            FVC_subject.enableMultiline();
            FVC_subject.setFieldName(SalesOrder.Subject.ToString());
            FVC_subject.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_subject;

            // Opportunity name
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 3);
            // The opportunity link shows the name from column 3 and targets the Opportunity module
            // by the id in column 2; an order with no opportunity gets both from NULL columns.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.Opportunity.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl FVC_opname = new FieldValueLinkControl(FVK_quoteno);
            FVC_opname.setFieldName(SalesOrder.Opportunity.ToString());
            FVC_opname.setFieldValueLink(programmaticValue);
            FVC_opname.setModule(ModuleLink.Opportunity.ToString());
            FVC_opname.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 2));
            fieldValueControls[FVK_quoteno.getKey()] = FVC_opname;

            // Customer No
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 6);
            // Customer number (column 6) and purchase order (column 5) are free-text editable
            // fields with no PDF counterpart.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.CustomerNum.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_customerno = new FieldValueEditableControl(FVK_quoteno);
            FVC_customerno.setFieldName(SalesOrder.CustomerNum.ToString());
            FVC_customerno.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_customerno;

            // Purchase Order
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 5);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.PurchaseOrder.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_poNo = new FieldValueEditableControl(FVK_quoteno);
            FVC_poNo.setFieldName(SalesOrder.PurchaseOrder.ToString());
            FVC_poNo.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_poNo;

            // Quote num
            programmaticValue = DataReaderUtils.GetInt64OrNull(dr, 8).ToString();
            // Column 8, the quote number, is read as Int64 and turned to text. It serves as the
            // link text and, read again, as the Quote link's module id, and the PDF receives it
            // through setQuoteName.
            pdf.setQuoteName(programmaticValue);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.QuoteNumber.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl FVC_quoteName = new FieldValueLinkControl(FVK_quoteno);
            FVC_quoteName.setFieldName(SalesOrder.QuoteNumber.ToString());
            FVC_quoteName.setFieldValueLink(programmaticValue);
            FVC_quoteName.setModule(ModuleLink.Quote.ToString());
            FVC_quoteName.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 8));
            fieldValueControls[FVK_quoteno.getKey()] = FVC_quoteName;

            // Due Date
            programmaticValue = DataReaderUtils.GetDateTimeOrNull(dr, 7);
            pdf.setDueDate(programmaticValue);
            // Module-info due date: same column and control class as the header one, but this
            // block also calls setDueDate on the PDF.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.DueDate.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl5 FVC_duedate = new FieldValueEditableControl5(FVK_quoteno);
            FVC_duedate.setFieldName(SalesOrder.DueDate.ToString());
            FVC_duedate.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_duedate;

            // Pending
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 13);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.Pending.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_pending = new FieldValueEditableControl(FVK_quoteno);
            FVC_pending.setFieldName(SalesOrder.Pending.ToString());
            FVC_pending.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_pending;

            // Contact
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 10);
            // The contact name is concatenated in SQL. Under SQL Server's default null handling,
            // FirstName + ' ' + LastName is NULL when either part is NULL, so a contact with no
            // last name gives a NULL name in column 10 while its id in column 9 is still present.
            // The owner and modifier names behave the same way.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.Contact.ToString(), programmaticValue, DataTypes.WholeNumber.ToString());
            FieldValueLinkControl FVC_contact = new FieldValueLinkControl(FVK_quoteno);
            FVC_contact.setFieldName(SalesOrder.Contact.ToString());
            FVC_contact.setFieldValueLink(programmaticValue);
            FVC_contact.setModule(ModuleLink.Contact.ToString());
            FVC_contact.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 9));
            fieldValueControls[FVK_quoteno.getKey()] = FVC_contact;

            // Carrier
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 15);
            // The carrier combo is filled from EditTableUtils.getCarrierItems and given the
            // carrier name from column 15. A NULL CarrierId, or one with no Carrier row, produces
            // a NULL name through the left join.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.Carrier.ToString(), programmaticValue, DataTypes.WholeNumber.ToString());
            FieldValueEditableControl2 FVC_carrier = new FieldValueEditableControl2(FVK_quoteno);
            FVC_carrier.populateCombo(EditTableUtils.getCarrierItems());
            FVC_carrier.setFieldName(SalesOrder.Carrier.ToString());
            FVC_carrier.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_carrier;

            // Excise Duty
            programmaticValue = DataReaderUtils.GetDecimalOrNull(dr, 14);
            // Excise duty (column 14) and sales commission (column 17) arrive as decimal values
            // already turned into strings, and their keys are typed Numeric.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.ExciseDuty.ToString(), programmaticValue, DataTypes.Numeric.ToString());
            FieldValueEditableControl FVC_exciseDuty = new FieldValueEditableControl(FVK_quoteno);
            FVC_exciseDuty.setFieldName(SalesOrder.ExciseDuty.ToString());
            FVC_exciseDuty.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_exciseDuty;

            // Sales Commission
            programmaticValue = DataReaderUtils.GetDecimalOrNull(dr, 17);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.SalesCommission.ToString(), programmaticValue, DataTypes.Numeric.ToString());
            FieldValueEditableControl FVC_salesCommission = new FieldValueEditableControl(FVK_quoteno);
            FVC_salesCommission.setFieldName(SalesOrder.SalesCommission.ToString());
            FVC_salesCommission.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_salesCommission;

            // Status1
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 16);
            // The status text is copied into status so the Delivered check at the end of the
            // method tests the same value the module-info combo and the PDF received.
            pdf.setStatus(programmaticValue);
            string status = programmaticValue;
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.Status.ToString(), programmaticValue, DataTypes.WholeNumber.ToString());
            FieldValueEditableControl2 FVC_status1 = new FieldValueEditableControl2(FVK_quoteno);
            FVC_status1.populateCombo(EditTableUtils.getSalesOrderStatusItems());
            FVC_status1.setFieldName(SalesOrder.Status.ToString());
            FVC_status1.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_status1;

            // Account name
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 12);
            pdf.setAccountName(programmaticValue);
            // The account link shows the name from column 12 and targets the Account module with
            // the id from column 11; the PDF gets the account name as well.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.Account.ToString(), programmaticValue, DataTypes.WholeNumber.ToString());
            FieldValueLinkControl FVC_account = new FieldValueLinkControl(FVK_quoteno);
            FVC_account.setFieldName(SalesOrder.Account.ToString());
            FVC_account.setFieldValueLink(programmaticValue);
            FVC_account.setModule(ModuleLink.Account.ToString());
            FVC_account.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 11));
            fieldValueControls[FVK_quoteno.getKey()] = FVC_account;

            // Created By
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 1);
            // Created By pairs a link with a label. The link text and user id come from the owner
            // columns 1 and 41, and the label is the Created timestamp from column 36, which is
            // also sent to the PDF as the sales order date.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.Created.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkAndLabelControl FVC_created = new FieldValueLinkAndLabelControl(FVK_quoteno);
            FVC_created.setFieldName(SalesOrder.Created.ToString());
            FVC_created.setFieldValueLink(programmaticValue);
            programmaticValue = DataReaderUtils.GetDateTimeOrNull(dr, 36);
            pdf.setSalesOrderDate(programmaticValue);
            FVC_created.setFieldValueLabel(programmaticValue);
            FVC_created.setModule(ModuleLink.UserAccount.ToString());
            FVC_created.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 41));
            fieldValueControls[FVK_quoteno.getKey()] = FVC_created;

            // Modified By
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 40);
            // Modified By uses the second UserAccount join: name from column 40, user id from
            // column 42, and the Modified timestamp from column 37 as the label. When ModifiedBy
            // matches no user, the name and id come from NULL columns while the timestamp may
            // still be set.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.ModifiedBy.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkAndLabelControl FVC_modifedBy = new FieldValueLinkAndLabelControl(FVK_quoteno);
            FVC_modifedBy.setFieldName(SalesOrder.ModifiedBy.ToString());
            FVC_modifedBy.setFieldValueLink(programmaticValue);
            programmaticValue = DataReaderUtils.GetDateTimeOrNull(dr, 37);
            FVC_modifedBy.setFieldValueLabel(programmaticValue);
            FVC_modifedBy.setModule(ModuleLink.UserAccount.ToString());
            FVC_modifedBy.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 42));
            fieldValueControls[FVK_quoteno.getKey()] = FVC_modifedBy;

            // Billing Street
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 18);
            // Each address part goes to an editable control and to the matching bill-to or ship-to
            // PDF setter. Billing reads columns 18–22 and shipping reads 23–27, built in turn for
            // street, city, state, zip and country.
            pdf.setBillToStreet(programmaticValue);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.BillingStreet.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_billingStreet = new FieldValueEditableControl(FVK_quoteno);
            FVC_billingStreet.setFieldName(SalesOrder.BillingStreet.ToString());
            FVC_billingStreet.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_billingStreet;

            // Shipping Street
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 23);
            pdf.setShipToStreet(programmaticValue);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.ShippingStreet.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_shippingStreet = new FieldValueEditableControl(FVK_quoteno);
            FVC_shippingStreet.setFieldName(SalesOrder.ShippingStreet.ToString());
            FVC_shippingStreet.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_shippingStreet;

            // Billing City
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 19);
            pdf.setBillToCity(programmaticValue);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.BillingCity.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_billingCity = new FieldValueEditableControl(FVK_quoteno);
            FVC_billingCity.setFieldName(SalesOrder.BillingCity.ToString());
            FVC_billingCity.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_billingCity;

            // Shipping City
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 24);
            pdf.setShipToCity(programmaticValue);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.ShippingCity.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_shippingCity = new FieldValueEditableControl(FVK_quoteno);
            FVC_shippingCity.setFieldName(SalesOrder.ShippingCity.ToString());
            FVC_shippingCity.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_shippingCity;

            // Billing State
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 20);
            pdf.setBillToState(programmaticValue);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.BillingState.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_billingState = new FieldValueEditableControl(FVK_quoteno);
            FVC_billingState.setFieldName(SalesOrder.BillingState.ToString());
            FVC_billingState.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_billingState;

            // Shipping State
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 25);
            pdf.setShipToState(programmaticValue);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.ShippingState.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_shippingState = new FieldValueEditableControl(FVK_quoteno);
            FVC_shippingState.setFieldName(SalesOrder.ShippingState.ToString());
            FVC_shippingState.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_shippingState;

            // Billing Zip
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 21);
            pdf.setBillToZip(programmaticValue);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.BillingZip.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_billingZip = new FieldValueEditableControl(FVK_quoteno);
            FVC_billingZip.setFieldName(SalesOrder.BillingZip.ToString());
            FVC_billingZip.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_billingZip;

            // Shipping Zip
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 26);
            pdf.setShipToZip(programmaticValue);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.ShippingZip.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_shippingZip = new FieldValueEditableControl(FVK_quoteno);
            FVC_shippingZip.setFieldName(SalesOrder.ShippingZip.ToString());
            FVC_shippingZip.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_shippingZip;

            // Billing Country
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 22);
            pdf.setBillToCountry(programmaticValue);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.BillingCountry.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_billingCountry = new FieldValueEditableControl(FVK_quoteno);
            FVC_billingCountry.setFieldName(SalesOrder.BillingCountry.ToString());
            FVC_billingCountry.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_billingCountry;

            // Shipping Country
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 27);
            pdf.setShipToCountry(programmaticValue);
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.ShippingCountry.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_shippingCountry = new FieldValueEditableControl(FVK_quoteno);
            FVC_shippingCountry.setFieldName(SalesOrder.ShippingCountry.ToString());
            FVC_shippingCountry.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_shippingCountry;

            // T & C
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 34);
            pdf.setTermsAndConditions(programmaticValue);
            // Terms and conditions go to the PDF and an editable control. Its key gets counter
            // value 32 and Description gets 33, while the panels add these two in separate tables,
            // so the counter numbers do not set on-screen order.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.TermsAndConditions.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_termsAndConds = new FieldValueEditableControl(FVK_quoteno);
            FVC_termsAndConds.setFieldName(SalesOrder.TermsAndConditions.ToString());
            FVC_termsAndConds.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_termsAndConds;

            // Description
            programmaticValue = DataReaderUtils.GetStringOrNull(dr, 35);
            // Description, column 35, is the last value control built and is the only
            // address-or-text field here not sent to the PDF.
            FVK_quoteno = new FieldValueKey(fieldValueKeyCounter++, id, module, SalesOrder.Description.ToString(), programmaticValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl FVC_Description = new FieldValueEditableControl(FVK_quoteno);
            FVC_Description.enableMultiline();
            FVC_Description.setFieldName(SalesOrder.Description.ToString());
            FVC_Description.setFieldValueLabel(programmaticValue);
            fieldValueControls[FVK_quoteno.getKey()] = FVC_Description;

            // Line item details
            SqlDataReader dr1 = sqlDataReader(@"select soli.LineItemId, soli.ProductId, p.ProductName, p.QuantityInStock, soli.Quantity, p.UnitPrice, soli.ListPrice,
p.Description, soli.LineTotal, soli.Discount, soli.TotalAfterDiscount, soli.Tax, soli.NetTotal 
from SalesOrderLineItem soli 
inner join Product p on soli.ProductId = p.ProductId 
where soli.SONumber =  ", id);
            // The line-item query joins Product with an inner join, so an item whose product row
            // is missing is not listed. _lineItemCounter restarts at 0 on every load and is
            // incremented before use, so the first row is numbered 1, the second 2.
            int _lineItemCounter = 0;
            List<LineItemForPrint> ldetails = new List<LineItemForPrint>();
            // Clearing first keeps rows from a previously shown order off this one; an order with
            // no line items leaves the panel empty.
            clearProductDetailsFlowPanel();
            // Each row yields one on-screen LineItemControl and one LineItemForPrint, so the panel
            // and the PDF list have the same count and order.
            while (dr1.Read())
            {
                _lineItemCounter += 1;

                string productName = DataReaderUtils.GetStringOrNull(dr1, 2);
                // Quantities are Int32 reads and money values are decimal reads, all turned into
                // strings before they reach the controls.
                string qtyInStock = DataReaderUtils.GetInt32OrNull(dr1, 3).ToString();
                string qty = DataReaderUtils.GetInt32OrNull(dr1, 4).ToString();
                string unitPrice = DataReaderUtils.GetDecimalOrNull(dr1, 5);
                string listPrice = DataReaderUtils.GetDecimalOrNull(dr1, 6);
                string description = DataReaderUtils.GetStringOrNull(dr1, 7);
                string total = DataReaderUtils.GetDecimalOrNull(dr1, 8);
                string discount = DataReaderUtils.GetDecimalOrNull(dr1, 9);
                string totalAfterDiscount = DataReaderUtils.GetDecimalOrNull(dr1, 10);
                string tax = DataReaderUtils.GetDecimalOrNull(dr1, 11);
                string lineItemNetTotal = DataReaderUtils.GetDecimalOrNull(dr1, 12);
                LineItemControl LIFVC_productName = new CrmDemo.Controls.LineItemControl(_lineItemCounter.ToString(), productName, qtyInStock,
                    qty, unitPrice, listPrice, description, total, discount, totalAfterDiscount, tax, lineItemNetTotal);
                flpProductDetails.Controls.Add(LIFVC_productName);
                // The print entry takes part of the row: product name in two positions, stock,
                // quantity, unit and list prices, and the line total. Discount, total after
                // discount, tax and net total appear only in the on-screen control.
                ldetails.Add(new LineItemForPrint(productName, qtyInStock, qty, unitPrice, listPrice, productName, total));
            }
            // The list goes to the PDF after the loop and is empty when the order has no line
            // items.
            pdf.setLineItems(ldetails);
            // Totals are read from the order row still current in dr, not summed from the line
            // items. With line totals of 40.00 and 60.00 and a stored GrandTotal of 110.00, both
            // the grand total box and the PDF show 110.00. The adjustment shown comes from column
            // 32.
            string subTotal = DataReaderUtils.GetDecimalOrNull(dr, 28);
            string discount1 = DataReaderUtils.GetDecimalOrNull(dr, 29);
            string tax1 = DataReaderUtils.GetDecimalOrNull(dr, 30);
            string adjustment = DataReaderUtils.GetDecimalOrNull(dr, 32);
            string grandTotal = DataReaderUtils.GetDecimalOrNull(dr, 33);
            txtSubTotal.Text = subTotal;
            txtDiscount.Text = discount1;
            txtTax.Text = tax1;
            txtAdjustment.Text = adjustment;
            txtGrandTotal.Text = grandTotal;
            // The same five strings go to the PDF, and the grand total is sent a second time as
            // the sales order amount.
            pdf.setSubTotal(subTotal);
            pdf.setDiscount(discount1);
            pdf.setTax(tax1);
            pdf.setAdjustment(adjustment);
            pdf.setGrandTotal(grandTotal);
            pdf.setSalesOrderAmount(grandTotal);

            // SalesOrder section
            this.tlpHeader.Controls.Clear();
            // Each panel is cleared and then filled with alternating name label and value control,
            // so every label sits directly before its value in cell order.
            this.tlpHeader.Controls.Add(L_sono);
            this.tlpHeader.Controls.Add(FVC_quoteno);
            this.tlpHeader.Controls.Add(L_status);
            this.tlpHeader.Controls.Add(FVC_quoteno2);
            this.tlpHeader.Controls.Add(L_duedate);
            this.tlpHeader.Controls.Add(FVC_quoteno5);
            this.tlpHeader.Controls.Add(L_SalesOrderOwner);
            this.tlpHeader.Controls.Add(FVC_quoteno3);
            this.tlpHeader.Controls.Add(L_pending);
            this.tlpHeader.Controls.Add(FVC_ordAmount);

            // Module info
            this.tlpModuleInfo.Controls.Clear();
            // Module info shares no control with the header: each repeated field here has its own
            // label and value instance, because a control can belong to only one Controls
            // collection at a time.
            this.tlpModuleInfo.Controls.Add(L_salesorderowner);
            this.tlpModuleInfo.Controls.Add(FVC_salesownLink);
            this.tlpModuleInfo.Controls.Add(L_salesOrderNo);
            this.tlpModuleInfo.Controls.Add(FVC_salesOrdernoLabel);
            this.tlpModuleInfo.Controls.Add(L_subject);
            this.tlpModuleInfo.Controls.Add(FVC_subject);
            this.tlpModuleInfo.Controls.Add(L_opname);
            this.tlpModuleInfo.Controls.Add(FVC_opname);
            this.tlpModuleInfo.Controls.Add(L_customerno);
            this.tlpModuleInfo.Controls.Add(FVC_customerno);
            this.tlpModuleInfo.Controls.Add(L_poNo);
            this.tlpModuleInfo.Controls.Add(FVC_poNo);
            this.tlpModuleInfo.Controls.Add(L_quoteName);
            this.tlpModuleInfo.Controls.Add(FVC_quoteName);
            this.tlpModuleInfo.Controls.Add(L_duedate1);
            this.tlpModuleInfo.Controls.Add(FVC_duedate);
            this.tlpModuleInfo.Controls.Add(L_pending1);
            this.tlpModuleInfo.Controls.Add(FVC_pending);
            this.tlpModuleInfo.Controls.Add(L_Contact);
            this.tlpModuleInfo.Controls.Add(FVC_contact);
            this.tlpModuleInfo.Controls.Add(L_Carrier);
            this.tlpModuleInfo.Controls.Add(FVC_carrier);
            this.tlpModuleInfo.Controls.Add(L_ExciseDuty);
            this.tlpModuleInfo.Controls.Add(FVC_exciseDuty);
            this.tlpModuleInfo.Controls.Add(L_SalesCommission);
            this.tlpModuleInfo.Controls.Add(FVC_salesCommission);
            this.tlpModuleInfo.Controls.Add(L_status1);
            this.tlpModuleInfo.Controls.Add(FVC_status1);
            this.tlpModuleInfo.Controls.Add(L_Account);
            this.tlpModuleInfo.Controls.Add(FVC_account);
            this.tlpModuleInfo.Controls.Add(L_CreatedBy);
            this.tlpModuleInfo.Controls.Add(FVC_created);
            this.tlpModuleInfo.Controls.Add(L_ModifiedBy);
            this.tlpModuleInfo.Controls.Add(FVC_modifedBy);

            // Addresses
            this.tlpAddressInfo.Controls.Clear();
            // Address pairs go in billing then shipping for each part, so with two label/value
            // pairs per row the billing and shipping values for street, city, state, zip and
            // country line up side by side.
            this.tlpAddressInfo.Controls.Add(L_BillingStreet);
            this.tlpAddressInfo.Controls.Add(FVC_billingStreet);
            this.tlpAddressInfo.Controls.Add(L_ShippingStreet);
            this.tlpAddressInfo.Controls.Add(FVC_shippingStreet);
            this.tlpAddressInfo.Controls.Add(L_BillingCity);
            this.tlpAddressInfo.Controls.Add(FVC_billingCity);
            this.tlpAddressInfo.Controls.Add(L_ShippingCity);
            this.tlpAddressInfo.Controls.Add(FVC_shippingCity);
            this.tlpAddressInfo.Controls.Add(L_BillingState);
            this.tlpAddressInfo.Controls.Add(FVC_billingState);
            this.tlpAddressInfo.Controls.Add(L_ShippingState);
            this.tlpAddressInfo.Controls.Add(FVC_shippingState);
            this.tlpAddressInfo.Controls.Add(L_BillingZip);
            this.tlpAddressInfo.Controls.Add(FVC_billingZip);
            this.tlpAddressInfo.Controls.Add(L_ShippingZip);
            this.tlpAddressInfo.Controls.Add(FVC_shippingZip);
            this.tlpAddressInfo.Controls.Add(L_BillingCountry);
            this.tlpAddressInfo.Controls.Add(FVC_billingCountry);
            this.tlpAddressInfo.Controls.Add(L_ShippingCountry);
            this.tlpAddressInfo.Controls.Add(FVC_shippingCountry);

            // T and C
            this.tlpTermsAndConditions.Controls.Clear();
            // The terms panel and the description panel each hold a single label/value pair.
            this.tlpTermsAndConditions.Controls.Add(L_Terms_and_Conditions);
            this.tlpTermsAndConditions.Controls.Add(FVC_termsAndConds);

            // Description
            this.tlpDescriptionInfo.Controls.Clear();
            this.tlpDescriptionInfo.Controls.Add(L_Description);
            this.tlpDescriptionInfo.Controls.Add(FVC_Description);
            // Each editable or link control goes to the register method for its class: the ...2
            // method for the combo controls, the ...5 method for the due-date controls, the Link
            // and LinkAndLabel methods for the link kinds, and the plain method for text fields.
            // Both SO number label controls are left out.
            registerHeaderEditableEvents2(FVC_quoteno2);
            registerHeaderEditableEvents5(FVC_quoteno5);
            registerHeaderLinkEvents(FVC_quoteno3);
            registerHeaderEditableEvents(FVC_ordAmount);
            registerHeaderLinkEvents(FVC_salesownLink);
            registerHeaderEditableEvents(FVC_subject);
            registerHeaderLinkEvents(FVC_opname);
            registerHeaderEditableEvents(FVC_customerno);
            registerHeaderEditableEvents(FVC_poNo);
            registerHeaderLinkEvents(FVC_quoteName);
            registerHeaderEditableEvents5(FVC_duedate);
            registerHeaderEditableEvents(FVC_pending);
            registerHeaderLinkEvents(FVC_contact);
            registerHeaderEditableEvents2(FVC_carrier);
            registerHeaderEditableEvents(FVC_exciseDuty);
            registerHeaderEditableEvents(FVC_salesCommission);
            registerHeaderEditableEvents2(FVC_status1);
            registerHeaderLinkEvents(FVC_account);
            registerHeaderLinkAndLabelEvents(FVC_created);
            registerHeaderLinkAndLabelEvents(FVC_modifedBy);
            registerHeaderEditableEvents(FVC_billingStreet);
            registerHeaderEditableEvents(FVC_shippingStreet);
            registerHeaderEditableEvents(FVC_billingCity);
            registerHeaderEditableEvents(FVC_shippingCity);
            registerHeaderEditableEvents(FVC_billingState);
            registerHeaderEditableEvents(FVC_shippingState);
            registerHeaderEditableEvents(FVC_billingZip);
            registerHeaderEditableEvents(FVC_shippingZip);
            registerHeaderEditableEvents(FVC_billingCountry);
            registerHeaderEditableEvents(FVC_shippingCountry);
            registerHeaderEditableEvents(FVC_Description);
            registerHeaderEditableEvents(FVC_termsAndConds);

            // Runs only after every panel is filled and every control is registered.
            showSalesOrderFields();

            // status comes from column 16. string.Equals compares ordinally and case-sensitively,
            // so only the exact text Delivered disables the panels. Text such as "delivered", or a
            // null status from a missing status row, takes the enable branch.
            if (status != null && status.Equals("Delivered"))
            {
                disabelModulePanels();
            }
            else
            {
                enableModulePanels();
            }
        }
    }
}
