/*
 * Drives the shared frmCRM main window of the ClientFixture through quotes, sales orders,
 * invoices, purchase orders, payments, credits, refunds, e-mail and PDF export. Each test seeds
 * rows with SQL, opens a record through the list search and View, and registers a Dialogs.On
 * handler before the click that shows the modal form, because the form is shown and answered
 * inside that click. Results are checked in the database, in the main window's grids, in PDF text
 * read with pdftotext and in delivered mail files. State shared between steps is the refused list,
 * Dialogs.Answer and the message log, which the constructor resets for each test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CrmDemo.Tests
{
    /// <summary>Quotes, sales orders, invoices, purchase orders, payments, credits and refunds and their PDFs.</summary>
    [Collection("client")]
    public class OrdersTests
    {
        /// <summary>
        /// One fixture serves every test in the "client" collection, so all tests share one main
        /// window and one database; unique names from Uniq keep each test's rows apart.
        /// </summary>
        readonly ClientFixture client;
        readonly frmCRM crm;
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. Take discards
        /// messages left by earlier tests, so later Dialogs.Take checks see only this test's
        /// messages. Answer goes back to Yes because some tests set No.
        /// </summary>
        public OrdersTests(ClientFixture client) { this.client = client; client.Fresh(); crm = client.Crm; Dialogs.Take(); Dialogs.Answer = DialogResult.Yes; }

        /// <summary>
        /// Appends the first 8 hex digits of a new GUID to the prefix, so "Prod" becomes a
        /// 12-character name unique in the run and Open's search finds exactly one row.
        /// </summary>
        static string Uniq(string p) { return p + Guid.NewGuid().ToString("N").Substring(0, 8); }
        static SqlParameter P(object v) { return new SqlParameter("@p", v); }
        /// <summary>
        /// When the query finds no row, Scalar returns null and Convert gives 0 here (and "" in
        /// Str) instead of throwing, so a missing record shows up as a failed comparison.
        /// </summary>
        long Long(string sql, object p) { return Convert.ToInt64(client.Scalar(sql, P(p))); }
        decimal Dec(string sql, object p) { return Convert.ToDecimal(client.Scalar(sql, P(p))); }
        string Str(string sql, object p) { return Convert.ToString(client.Scalar(sql, P(p))); }
        /// <summary>
        /// Scalar opens its own connection per call; the key returned is whatever LAST_INSERT_ID()
        /// reports after the insert, which callers take as the new row's id.
        /// </summary>
        long Insert(string sql, object p) { client.Scalar(sql, P(p)); return Convert.ToInt64(client.Scalar("select LAST_INSERT_ID()")); }
        /// <summary>Gives a record made here the owner, dates and modifier the record view joins on.</summary>
        long Own(string table, string owner, string key, long id)
        {
            // Only the user id is a parameter; table, column and key are spliced in. Owner and
            // ModifiedBy both get Constants.USERID, the user the fixture logged in. Returning id
            // lets calls nest around Insert, as in Own("Vendor", ..., Insert(...)).
            client.Scalar("update " + table + " set " + owner + " = @p, ModifiedBy = @p, Created = GETDATE(), Modified = GETDATE() where " + key + " = " + id, P(Constants.USERID));
            return id;
        }

        /// <summary>A product at 20.00 with 10% tax, and an account with a contact that has an e-mail address.</summary>
        string Product() { string n = Uniq("Prod"); Insert("insert into Product (ProductName, UnitPrice, Tax, Taxable, QuantityInStock) values (@p, 20, '10%', 1, 50)", n); return n; }
        /// <summary>
        /// Inserts the account, then one contact whose last name is the account name and whose
        /// e-mail is that name plus a fixed test domain, the form MailTo later searches for.
        /// </summary>
        long Account(string name)
        {
            long id = Insert("insert into Account (AccountName) values (@p)", name);
            client.Scalar("insert into Contact (LastName, Email, AccountId) values (@p, concat(@p, '@x.test'), " + id + ")", P(name));
            return id;
        }

        /// <summary>An invoice of the account (and its contact) for 100.00, not yet paid.</summary>
        long Invoice(string name, long account)
        {
            // The invoice totals are fixed at SubTotal, GrandTotal and BalanceDue of 100 with no
            // discount, tax or adjustment. Its contact is the account's highest ContactId, which
            // is the account's latest contact, and the new InvoiceNumber is handed to Own.
            return Own("Invoice", "InvoiceOwnerId", "InvoiceNumber", Insert("insert into Invoice (Subject, AccountId, ContactId, InvoiceDate, SubTotal, Discount, Tax, Adjustment, GrandTotal, BalanceDue) values " +
                "(@p, " + account + ", (select max(ContactId) from Contact where AccountId = " + account + "), GETDATE(), 100, 0, 0, 0, 100, 100)", name));
        }

        /// <summary>5 x product at 20.00 on the invoice.</summary>
        void InvoiceLine(long invoice, string product)
        {
            // The ProductId comes from the unique product name. Five at 20 gives LineTotal and
            // NetTotal 100, matching the invoice total, and all five units start available for
            // refund.
            client.Scalar("insert into InvoiceLineItem (InvoiceNumber, ProductId, Quantity, ListPrice, LineTotal, Discount, TotalAfterDiscount, Tax, NetTotal, QuantityAvailableForRefund) select "
                + invoice + ", ProductId, 5, 20, 100, 0, 100, 0, 100, 5 from Product where ProductName = @p", P(product));
        }

        /// <summary>Finds the record through the list's search and opens it with View, as a user does.</summary>
        void Open(string listHandler, string name)
        {
            // The list click filters by the search text; clearing it afterwards keeps later list
            // clicks in this or other tests unfiltered.
            Ui.Text(crm, "txtSearch", name);
            Ui.Click(crm, listHandler);
            Ui.Text(crm, "txtSearch", "");
            DataGridView g = Ui.Get<DataGridView>(crm, "dataGridMain");
            // Zero or several matches fail here, before View could open the wrong record.
            Assert.Equal(1, g.Rows.Count);
            g.Rows[0].Selected = true;
            Ui.Click(crm, "btnView_Click");
        }

        /// <summary>Adds qty of the product to a document form's line items, as Add Product and the Qty cell do.</summary>
        static void AddLine(Form f, string product, int qty)
        {
            // lineItems is the form's line-item control; its product combo, grid and recalculation
            // methods are reached by reflection.
            object li = Ui.Get<object>(f, "lineItems");
            ComboBox cbo = Ui.Get<ComboBox>(li, "cboProduct");
            // Matches by the item's ToString text; First throws if the combo's list lacks the
            // product.
            cbo.SelectedItem = cbo.Items.Cast<object>().First(o => o.ToString() == product);
            Ui.Call(li, "addProduct");
            DataGridView grid = Ui.Get<DataGridView>(li, "grid");
            // addProduct appends the new row at the end, so the last row is the one just added.
            DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
            row.Cells[4].Value = (double)qty;
            // The row is recalculated before the document totals, since recalc sums the rows.
            Ui.Call(li, "recalcRow", row, true);
            Ui.Call(li, "recalc");
        }

        /// <summary>A quote of the account with 3 x product and a 10% total discount, made from the account's view.</summary>
        long NewQuote(string name, string account, string product)
        {
            // Opening the account first makes the new quote belong to it, which the quote test
            // checks through AccountId.
            Open("btnAccounts_Click", account);
            // This handler is registered before the quote's, because showDiscount, run inside the
            // quote handler on the form's thread, opens frmTotalDiscount as a further modal dialog
            // that the watcher answers.
            Dialogs.On<frmTotalDiscount>(d =>
            {
                Ui.Get<RadioButton>(d, "rdoPercentageOfPrice").Checked = true;
                Ui.Text(d, "txtPercentageOfPrice", "10");
                Ui.Click(d, "btnCalculate_Click");
            });
            // After Save the quote form is closed if still open, so a refused save returns control
            // here instead of leaving a modal open.
            Dialogs.On<frmQuote>(f =>
            {
                Ui.Text(f, "txtSubject", name);
                AddLine(f, product, 3);
                Ui.Call(Ui.Get<object>(f, "lineItems"), "showDiscount");
                Ui.Click(f, "btnSave_Click");
                if (f.Visible) f.Close();
            });
            // Returns only after the quote dialog closes; the quote number is then found by its
            // unique subject, or 0 if it was never saved.
            Ui.Call(crm, "linkNewQuote_LinkClicked", null, null);
            return Long("select QuoteNumber from Quote where Subject = @p", name);
        }

        /// <summary>Record Payment on the invoice in view; a refusal leaves the form open with its message, kept in refused.</summary>
        readonly List<string> refused = new List<string>();
        /// <summary>
        /// Each refused attempt adds one entry to refused, the text of lblValidationError, which is
        /// empty when the form stayed open with no validation message. The list belongs to this
        /// instance, so it starts empty for each test.
        /// </summary>
        void Payment(string amount, bool thankYou = false)
        {
            Dialogs.On<frmPayment>(f =>
            {
                // The reference is "R-" plus the amount, which the receipt PDF is later checked
                // for, as R-30.
                Ui.Text(f, "txtAmountReceived", amount);
                Ui.Text(f, "txtRefNumber", "R-" + amount);
                Ui.Get<CheckBox>(f, "chkSendThankYou").Checked = thankYou;
                // Text set in code raises no focus-driven Validating, so the validation handler is
                // called by hand before the record button.
                Ui.Call(f, "txtAmountReceived_Validating", f, new CancelEventArgs());
                Ui.Click(f, "btnRecordPayment_Click");
                if (f.Visible) { refused.Add(Ui.Get<Control>(f, "lblValidationError").Text); f.Close(); }
            });
            // Acts on the invoice currently in the main window's view.
            Ui.Click(crm, "btnRecordPayment_Click");
        }

        void Cell(string grid, string handler, int row, int col)
        {
            // DataGridViewCellEventArgs takes the column first, so the row and column order is
            // swapped here; Cell(grid, handler, 0, 2) clicks row 0, column 2.
            Ui.Call(crm, handler, Ui.Get<DataGridView>(crm, grid), new DataGridViewCellEventArgs(col, row));
        }

        static string PdfText(string file)
        {
            // Checking the file first gives a failure naming the missing path, rather than empty
            // text from pdftotext.
            Assert.True(File.Exists(file), file);
            // "-layout" keeps the page's line layout and "-" sends the text to standard output;
            // the path is quoted so spaces in it survive.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read to the end before WaitForExit, so a full pipe buffer cannot
            // stall both processes.
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        static string MailTo(string address)
        {
            // Reads every delivered message in the mailbox's new folder and returns the first one
            // that names the address in any case, or null. Mail from earlier tests stays there, so
            // unique addresses keep the matches apart.
            return Directory.GetFiles("/tmp/crm-mail/Maildir/new").Select(File.ReadAllText).FirstOrDefault(m => m.IndexOf(address, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        [Fact]
        public void QuoteFromAccountWithLinesAndTotalDiscount()
        {
            string account = Uniq("QAcc"), product = Product(), name = Uniq("Quote");
            long accountId = Account(account);
            long quote = NewQuote(name, account, product);

            // 3 x 20.00 = 60.00, 10% discount 6.00, tax 10% of 60.00 = 6.00: 60.00.
            Assert.Equal(accountId, Long("select AccountId from Quote where QuoteNumber = @p", quote));
            // MySQL's concat renders the decimal columns with four places, so all four totals
            // compare in one string.
            Assert.Equal("60.0000|6.0000|6.0000|60.0000", Str("select concat(SubTotal, '|', Discount, '|', Tax, '|', GrandTotal) from Quote where QuoteNumber = @p", quote));
            Assert.Equal(3L, Long("select Quantity from QuoteLineItem where QuoteNumber = @p", quote));
            DataGridView quotes = Ui.Get<DataGridView>(crm, "dgvQuotes");
            // The account's quote grid lists the new quote by its subject.
            Assert.Contains(quotes.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => name.Equals(c.Value)));

            // The carrier edits inline in the quote's view, leaving the stage as it was.
            string stage = Str("select concat(ifnull(QuoteStageId, ''), '|') from Quote where QuoteNumber = @p", quote);
            Open("btnQuotes_Click", name);
            // fieldValueControls holds the view's inline-edit controls; the carrier's control is
            // the one whose key reports the field name Carrier.
            Controls.FieldValueEditableControl2 carrier = Ui.Get<System.Collections.Hashtable>(crm, "fieldValueControls").Values.OfType<Controls.FieldValueEditableControl2>()
                .First(c => (string)Ui.Call(Ui.Call(c, "getKey"), "getFieldName") == "Carrier");
            Ui.Call(carrier, "linkEdit_LinkClicked", null, null);
            carrier.setFieldValueCombo("UPS");
            Ui.Call(carrier, "linkSave_LinkClicked", null, null);
            // The join through CarrierId checks that the chosen carrier was saved by name and that
            // the stage still reads as before.
            Assert.Equal(stage + "UPS", Str("select concat(ifnull(q.QuoteStageId, ''), '|', c.Carrier) from Quote q join Carrier c on c.Id = q.CarrierId where QuoteNumber = @p", quote));
        }

        [Fact]
        public void QuoteConvertsToSalesOrderThenInvoiceWithItsLines()
        {
            string account = Uniq("CAcc"), product = Product(), name = Uniq("Conv");
            Account(account);
            long quote = NewQuote(name, account, product);

            Open("btnQuotes_Click", name);
            // The PO number typed on the sales order is checked later on the invoice, so it must
            // carry through the second conversion.
            Dialogs.On<frmSalesOrder>(f => { Ui.Text(f, "txtPurchaseOrder", "PO-" + quote); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Click(crm, "convertToSalesOrderToolStripMenuItem_Click");
            long so = Long("select SONumber from SalesOrder where QuoteNumber = @p", quote);
            // WORKPLACE_STATE shows that the main window moved to the new sales order's view.
            Assert.Equal("SalesOrder", Ui.Get<string>(crm, "WORKPLACE_STATE"));
            Assert.Equal("60.0000", Str("select GrandTotal from SalesOrder where SONumber = @p", so));
            Assert.Equal(3L, Long("select Quantity from SalesOrderLineItem where SONumber = @p", so));

            Open("btnSalesOrder_Click", name);
            Dialogs.On<frmInvoice>(f => { Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Click(crm, "convertToInvoiceToolStripMenuItem_Click");
            long invoice = Long("select InvoiceNumber from Invoice where SONumber = @p", so);
            Assert.Equal("Invoice", Ui.Get<string>(crm, "WORKPLACE_STATE"));
            // The invoice takes the quote's 60.00 as both grand total and unpaid balance, and
            // keeps the sales order's PO number.
            Assert.Equal("60.0000|60.0000|PO-" + quote, Str("select concat(GrandTotal, '|', BalanceDue, '|', PurchaseOrder) from Invoice where InvoiceNumber = @p", invoice));
            // All three quoted units start available for refund.
            Assert.Equal(3L, Long("select QuantityAvailableForRefund from InvoiceLineItem where InvoiceNumber = @p", invoice));
        }

        [Fact]
        public void PurchaseOrderFromVendorWithLines()
        {
            string vendor = Uniq("Vend"), product = Product(), name = Uniq("PO");
            // Own gives the vendor the owner and dates the vendor view joins on, so Open can find
            // and show it.
            long vendorId = Own("Vendor", "VendorOwnerId", "VendorId", Insert("insert into Vendor (VendorName) values (@p)", vendor));
            Open("btnVendors_Click", vendor);
            Dialogs.On<frmPurchaseOrder>(f => { Ui.Text(f, "txtSubject", name); AddLine(f, product, 2); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkNewPurchaseOrder_LinkClicked", null, null);

            long po = Long("select PurchaseOrderId from PurchaseOrder where Subject = @p", name);
            Assert.Equal(vendorId, Long("select VendorId from PurchaseOrder where PurchaseOrderId = @p", po));
            // Two at 20.00 give 40.00; the product's 10% tax adds 4.00 for 44.00.
            Assert.Equal("40.0000|44.0000", Str("select concat(SubTotal, '|', GrandTotal) from PurchaseOrder where PurchaseOrderId = @p", po));
            Assert.Equal(2L, Long("select Quantity from PurchaseOrderLineItem where PurchaseOrderId = @p", po));
            Assert.Contains(Ui.Get<DataGridView>(crm, "dgvPurchaseOrders").Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => name.Equals(c.Value)));
        }

        /// <summary>Each document's PDF from More Actions ▸ Export to PDF holds its number, lines, totals and the company logo.</summary>
        [Fact]
        public void ExportToPdfWritesQuoteSalesOrderInvoiceAndPurchaseOrderWithLogo()
        {
            // A blank 40 by 20 PNG in the temp folder is enough to be the company logo.
            string logo = Path.Combine(Path.GetTempPath(), Uniq("logo") + ".png");
            using (Bitmap b = new Bitmap(40, 20)) b.Save(logo, ImageFormat.Png);
            // The logo is set and saved through the company profile, which the customer
            // information menu item opens.
            Dialogs.On<frmCompanyProfile>(f => { ((frmCompanyProfile)f).setLogoFile(logo); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Click(crm, "customerInformationFileToolStripMenuItem_Click");

            string product = Product(), name = Uniq("Pdf");
            long account = Account(name);
            long quote = NewQuote(name, name, product);
            // The sales order copies the quote's figures, 60 subtotal, 6 discount, 6 tax and 60
            // total, and links back to it by QuoteNumber.
            long so = Own("SalesOrder", "SalesOrderOwnerId", "SONumber", Insert("insert into SalesOrder (Subject, AccountId, QuoteNumber, SubTotal, Discount, Tax, Adjustment, GrandTotal) values (@p, " + account + ", " + quote + ", 60, 6, 6, 0, 60)", name));
            client.Scalar("insert into SalesOrderLineItem (SONumber, ProductId, Quantity, ListPrice, LineTotal, Discount, TotalAfterDiscount, Tax, NetTotal) select " + so + ", ProductId, 3, 20, 60, 0, 60, 6, 66 from Product where ProductName = @p", P(product));
            long invoice = Invoice(name, account);
            InvoiceLine(invoice, product);
            // The vendor is created inline with the same unique name; PONumber also takes the
            // name, since both use @p.
            long po = Own("PurchaseOrder", "PurchaseOrderOwnerId", "PurchaseOrderId", Insert("insert into PurchaseOrder (Subject, PONumber, VendorId, SubTotal, Discount, Tax, Adjustment, GrandTotal) values (@p, @p, " + Own("Vendor", "VendorOwnerId", "VendorId", Insert("insert into Vendor (VendorName) values (@p)", name)) + ", 40, 0, 4, 0, 44)", name));
            client.Scalar("insert into PurchaseOrderLineItem (PurchaseOrderId, ProductId, Quantity, ListPrice, LineTotal, Discount, TotalAfterDiscount, Tax, NetTotal) select " + po + ", ProductId, 2, 20, 40, 0, 40, 4, 44 from Product where ProductName = @p", P(product));

            // The export asks whether to open each PDF; No keeps the files from being opened.
            Dialogs.Answer = DialogResult.No;   // "Do you want to open it?"
            // Each file path is the settings folder for that document type plus type prefix and
            // record number. The purchase order is checked only for its label, while the others
            // also carry their number. The invoice total is the Invoice helper's 100.00.
            var docs = new[] {
                new { List = "btnQuotes_Click", Path = Properties.Settings.Default.QuotePath + "Quote_" + quote, Number = "Quote Number: " + quote, Total = "$ 60.00" },
                new { List = "btnSalesOrder_Click", Path = Properties.Settings.Default.SalesOrderPath + "SalesOrder_" + so, Number = "Sales Order Number: " + so, Total = "$ 60.00" },
                new { List = "btnInvoices_Click", Path = Properties.Settings.Default.InvoicePath + "Invoice_" + invoice, Number = "Invoice Number: " + invoice, Total = "$ 100.00" },
                new { List = "btnPurchaseOrder_Click", Path = Properties.Settings.Default.PurchaseOrderPath + "PurchaseOrder_" + po, Number = "Purchase Order Number:", Total = "$ 44.00" } };
            foreach (var d in docs)
            {
                Open(d.List, name);
                Ui.Click(crm, "menuExportToPDF_Click");
                string text = PdfText(d.Path + ".pdf");
                Assert.Contains(d.Number, text);
                Assert.Contains(product, text);
                Assert.Contains(d.Total, text);
                Assert.DoesNotContain("not found", text);   // the company logo is drawn, not MigraDoc's missing-image note
                // Springfield comes from the company address the fixture entered on registration.
                Assert.Contains("Springfield", text);
            }
            // The "open it?" question must have been asked for at least one export.
            Assert.Contains(Dialogs.Take(), m => m.Contains("Do you want to open it?"));
        }

        [Fact]
        public void InvoiceOpenedFromItsAccountTakesThePaymentAndTheNote()
        {
            string name = Uniq("Drill");
            long account = Account(name), invoice = Invoice(name, account);
            Open("btnAccounts_Click", name);
            // Clicking column 3, row 0 of the account's invoice grid opens the only invoice,
            // switching the view to it.
            Cell("dgvInvoices", "dgvInvoices_CellContentClick", 0, 3);
            Payment("40");
            Assert.Empty(refused);
            // Paying 40 on 100 leaves a balance of 60.
            Assert.Equal(60m, Dec("select BalanceDue from Invoice where InvoiceNumber = @p", invoice));
            Ui.Text(crm, "txtNoteContent", "Paid in part");
            Ui.Click(crm, "btnSave_Click");
            // The note is stored against the invoice and none against the account, showing that
            // the view really moved to the invoice.
            Assert.Equal(1L, Long("select count(*) from InvoiceNote where InvoiceNumber = @p", invoice));
            Assert.Equal(0L, Long("select count(*) from AccountNote where AccountId = @p", account));
        }

        [Fact]
        public void RecordPaymentsChangeBalanceAndStatusLogActivityAndMailThanks()
        {
            string name = Uniq("Pay");
            long invoice = Invoice(name, Account(name));
            Open("btnInvoices_Click", name);

            // 40 of 100 leaves 60 and a partly paid status, and logs one activity naming the $40.
            Payment("40");
            Assert.Equal(60m, Dec("select BalanceDue from Invoice where InvoiceNumber = @p", invoice));
            Assert.Equal("Partially Paid", Str("select s.Status from Invoice i join InvoiceStatus s on s.Id = i.StatusId where InvoiceNumber = @p", invoice));
            Assert.Equal(1L, Long("select count(*) from InvoiceActivities where Details like 'Payment of amount $40 received%' and InvoiceNumber = @p", invoice));

            // The remaining 60 clears the balance; the thank-you box makes the program mail the
            // invoice's contact.
            Payment("60", true);
            Assert.Equal("Paid", Str("select s.Status from Invoice i join InvoiceStatus s on s.Id = i.StatusId where InvoiceNumber = @p", invoice));
            Assert.Equal("0", Ui.Get<Control>(crm, "txtBalanceDue").Text);
            // Both payments are listed in the view's payment grid.
            Assert.Equal(2, Ui.Get<DataGridView>(crm, "dgvPaymentReceived").Rows.Count);
            string mail = MailTo(name + "@x.test");
            Assert.NotNull(mail);
            Assert.Contains("Payment received - Thanks", mail);
        }

        [Fact]
        public void WrongOrEmptyAmountIsRefusedAndOverpaymentNeedsYes()
        {
            string name = Uniq("Bad");
            long invoice = Invoice(name, Account(name));
            Open("btnInvoices_Click", name);

            // A malformed and an empty amount are both refused by validation, adding two matching
            // entries to refused.
            Payment("12x");
            Payment("");
            // 150 against a balance of 100 asks for confirmation naming $150 and the $50 excess;
            // answering No saves nothing.
            Dialogs.Answer = DialogResult.No;
            Payment("150");
            List<string> m = Dialogs.Take();
            Assert.Equal(2, refused.Count(x => x == "Please fix the validation errors before saving"));
            Assert.Contains(m, x => x.Contains("$150") && x.Contains("$50"));
            Assert.Equal(0L, Long("select count(*) from Payments where InvoiceNumber = @p", invoice));

            // A payment the database fails to store leaves the form open with what was entered.
            client.Scalar("rename table Payments to PaymentsAway");
            try { Payment("30"); }
            finally { client.Scalar("rename table PaymentsAway to Payments"); }
            // The failed store adds a third, empty entry, since the form stays open with no
            // validation message.
            Assert.Equal(new[] { "" }, refused.Skip(2));
            Assert.Contains(Dialogs.Take(), x => x.Contains("payments"));

            // Answered Yes, the excess becomes the account's credits and the invoice is overpaid.
            Dialogs.Answer = DialogResult.Yes;
            // Answered Yes, 100 clears the invoice and the 50 excess becomes the account's
            // credits.
            Payment("150");
            Assert.Equal("Overpaid", Str("select s.Status from Invoice i join InvoiceStatus s on s.Id = i.StatusId where InvoiceNumber = @p", invoice));
            Assert.Equal(50m, Dec("select a.Credits from Invoice i join Account a on a.AccountId = i.AccountId where InvoiceNumber = @p", invoice));
        }

        [Fact]
        public void PaymentsGridEditsPrintsReceiptAndCancels()
        {
            string name = Uniq("Grid");
            long invoice = Invoice(name, Account(name));
            Open("btnInvoices_Click", name);
            // Paying 30 first gives the payment grid one row for the edit, receipt and cancel
            // clicks.
            Payment("30");
            long payment = Long("select PaymentId from Payments where InvoiceNumber = @p", invoice);

            // An edit past the balance answered No is not saved and logs no change.
            Dialogs.Answer = DialogResult.No;
            // This handler does not close the form; the edit to 500 exceeds the balance and the No
            // answer refuses it.
            Dialogs.On<frmPayment>(f => { Ui.Text(f, "txtAmountReceived", "500"); Ui.Click(f, "btnRecordPayment_Click"); });
            // Column 0 of the payment row opens the edit dialog.
            Cell("dgvPaymentReceived", "dgvPaymentReceived_CellContentClick", 0, 0);
            Dialogs.Answer = DialogResult.Yes;
            Assert.Equal(30m, Dec("select AmountReceived from Payments where PaymentId = @p", payment));
            Assert.Equal(0L, Long("select count(*) from InvoiceActivities where Details like '%to $500%' and InvoiceNumber = @p", invoice));

            Dialogs.On<frmPayment>(f => { Ui.Text(f, "txtAmountReceived", "45"); Ui.Click(f, "btnRecordPayment_Click"); });
            Cell("dgvPaymentReceived", "dgvPaymentReceived_CellContentClick", 0, 0);
            Assert.Equal(45m, Dec("select AmountReceived from Payments where PaymentId = @p", payment));
            // Editing 30 to 45 leaves 100 minus 45, a balance of 55, and logs the change from $30
            // to $45.
            Assert.Equal(55m, Dec("select BalanceDue from Invoice where InvoiceNumber = @p", invoice));
            Assert.Equal(1L, Long("select count(*) from InvoiceActivities where Details like '%changed from $30 to $45%' and InvoiceNumber = @p", invoice));

            // Column 2 prints the receipt, written under the invoice folder with the payment id in
            // its name.
            Cell("dgvPaymentReceived", "dgvPaymentReceived_CellContentClick", 0, 2);
            string receipt = PdfText(Properties.Settings.Default.InvoicePath + "PaymentReceipt_" + payment + ".pdf");
            Assert.Contains("PAYMENT RECEIPT", receipt);
            Assert.Contains("R-30", receipt);
            // The receipt shows the edited amount, 45.00, with the reference typed for the first
            // payment.
            Assert.Contains("45.00", receipt);

            // Column 1 cancels the payment: the row is deleted, the balance returns to 100 and the
            // cancelled 45 is added to the account's credits.
            Cell("dgvPaymentReceived", "dgvPaymentReceived_CellContentClick", 0, 1);
            Assert.Equal(0L, Long("select count(*) from Payments where InvoiceNumber = @p", invoice));
            Assert.Equal(100m, Dec("select BalanceDue from Invoice where InvoiceNumber = @p", invoice));
            Assert.Equal(45m, Dec("select a.Credits from Invoice i join Account a on a.AccountId = i.AccountId where InvoiceNumber = @p", invoice));
            Assert.Equal(0, Ui.Get<DataGridView>(crm, "dgvPaymentReceived").Rows.Count);
        }

        [Fact]
        public void AddCommentsLogsAnInvoiceActivity()
        {
            string name = Uniq("Com");
            long invoice = Invoice(name, Account(name));
            Open("btnInvoices_Click", name);
            // The comment text includes the unique name, so the activity query finds exactly this
            // row.
            Dialogs.On<frmAddComments>(f => { Ui.Text(f, "txtComments", "Called " + name); Ui.Click(f, "btnSave_Click"); });
            Ui.Click(crm, "btnAddComments_Click");
            Assert.Equal(invoice, Long("select InvoiceNumber from InvoiceActivities where Details = @p", "Called " + name));
        }

        [Fact]
        public void RefundOfAPaidInvoiceLineIsIssuedListedAndPrinted()
        {
            string name = Uniq("Ref"), product = Product();
            long invoice = Invoice(name, Account(name));
            InvoiceLine(invoice, product);
            Open("btnInvoices_Click", name);
            // The invoice is paid in full, as the assertions that follow expect before the refund.
            Payment("100");

            // Handlers are keyed by type name, so this answers the modal forms whose type is plain
            // Form, each with OK: first the line to refund, then the method.
            Dialogs.On<Form>(f => f.DialogResult = DialogResult.OK);   // the line to refund, then the method (Cash)
            Ui.Call(crm, "linkIssueRefundAmount_LinkClicked", null, null);
            // All five units at 20 are refunded, 100 in total, leaving none refundable.
            Assert.Equal(100m, Dec("select RefundAmount from RefundHistory where InvoiceNumber = @p", invoice));
            Assert.Equal(0L, Long("select QuantityAvailableForRefund from InvoiceLineItem where InvoiceNumber = @p", invoice));
            Assert.Equal(1L, Long("select count(*) from InvoiceActivities where Details like 'The refund of amount $100 has been issued as Cash%' and InvoiceNumber = @p", invoice));

            // Nothing is left to refund.
            Ui.Call(crm, "linkIssueRefundAmount_LinkClicked", null, null);
            Assert.Contains("There are no refund items to issue for this invoice.", Dialogs.Take());
            Assert.Equal(1L, Long("select count(*) from RefundHistory where InvoiceNumber = @p", invoice));

            Assert.Equal(1, Ui.Get<DataGridView>(crm, "dgvRefundHistory").Rows.Count);
            // Column 0 of the refund row prints its receipt, named by RefundNumber.
            Cell("dgvRefundHistory", "dgvRefundHistory_CellContentClick", 0, 0);
            string receipt = PdfText(Properties.Settings.Default.InvoicePath + "RefundReceipt_" + Long("select RefundNumber from RefundHistory where InvoiceNumber = @p", invoice) + ".pdf");
            Assert.Contains(product, receipt);
            Assert.Contains("100.00", receipt);
        }

        [Fact]
        public void IssuedCreditsOfAnAccountApplyToItsInvoice()
        {
            string name = Uniq("Cred");
            long account = Account(name);
            long invoice = Invoice(name, account);
            Open("btnAccounts_Click", name);
            // The handler is registered again for each amount; each iteration captures its own
            // amount, so "abc" is refused with a message and "30" issues credits.
            foreach (string amount in new[] { "abc", "30" })
            {
                // A refused dialog is closed here, so the next iteration can open a new one.
                Dialogs.On<frmIssueCredit>(f => { Ui.Text(f, "txtAmount", amount); Ui.Click(f, "btnIssue_Click"); if (f.Visible) f.Close(); });
                Ui.Click(crm, "btnIssueCredits_Click");
            }
            Assert.Contains("Please enter a valid amount.", Dialogs.Take());
            Assert.Equal(30m, Dec("select Credits from Account where AccountId = @p", account));

            // Apply Credits on the invoice offers the credits of the invoice's account.
            Open("btnInvoices_Click", name);
            string accountShown = null;
            // The label shows which account's credits are offered; applying 20 of the 30 leaves
            // balance 80 and credits 10.
            Dialogs.On<frmCredits>(f => { accountShown = Ui.Get<Control>(f, "lblAccountName").Text; Ui.Text(f, "txtAmount", "20"); Ui.Click(f, "btnApply_Click"); if (f.Visible) f.Close(); });
            Ui.Click(crm, "applyCreditsToolStripMenuItem_Click");
            Assert.Equal(name, accountShown);
            Assert.Equal(80m, Dec("select BalanceDue from Invoice where InvoiceNumber = @p", invoice));
            Assert.Equal(10m, Dec("select Credits from Account where AccountId = @p", account));
        }

        [Fact]
        public void EmailingAnInvoiceAttachesItsPdfAndMarksItSent()
        {
            string name = Uniq("Mail");
            long account = Insert("insert into Account (AccountName) values (@p)", name);
            // The first contact gets a "first" prefix in its address; the second, inserted later,
            // has the higher id and so becomes the invoice's contact.
            client.Scalar("insert into Contact (LastName, Email, AccountId) values (@p, concat('first', @p, '@x.test'), " + account + ")", P(name));
            client.Scalar("insert into Contact (LastName, Email, AccountId) values (@p, concat(@p, '@x.test'), " + account + ")", P(name));
            long invoice = Invoice(name, account);   // its contact is the account's second one
            Open("btnInvoices_Click", name);
            // An attachment whose file is gone by Send shows the error, keeps the form open and sends nothing.
            bool stayed = false;
            Exception thrown = null;
            Dialogs.On<frmEmail>(f =>
            {
                // Deleting the generated attachments makes Send fail on a missing file.
                foreach (Controls.AttachmentControl a in Ui.Get<List<Controls.AttachmentControl>>(f, "attachmentControls")) File.Delete(a.getFilePath());
                // Any exception from Send is caught and checked later, so this handler always
                // reaches Close and never leaves the dialog open.
                try { Ui.Click(f, "btnSend_Click"); } catch (Exception e) { thrown = e; }
                stayed = f.Visible;
                f.Close();
            });
            Ui.Click(crm, "menuSendEmail_Click");
            Assert.Null(thrown);
            Assert.True(stayed);
            Assert.Contains(Dialogs.Take(), m => m.Contains("Invoice_" + invoice + ".pdf"));
            // A failed send stores no e-mail row for the invoice.
            Assert.Equal(0L, Long("select count(*) from InvoiceEmail where InvoiceNumber = @p", invoice));

            // Opening the e-mail again regenerates the PDF attachment, so this send succeeds.
            Dialogs.On<frmEmail>(f => Ui.Click(f, "btnSend_Click"));
            Ui.Click(crm, "menuSendEmail_Click");

            Assert.Equal("Sent", Str("select s.Status from Invoice i join InvoiceStatus s on s.Id = i.StatusId where InvoiceNumber = @p", invoice));
            Assert.Equal(1L, Long("select count(*) from InvoiceEmail where InvoiceNumber = @p", invoice));
            Assert.Equal(1L, Long("select count(*) from InvoiceActivities where Details like '%sent%' and InvoiceNumber = @p", invoice));
            string mail = MailTo(name + "@x.test");
            Assert.NotNull(mail);
            Assert.Contains("Invoice_" + invoice + ".pdf", mail);
            // Only the invoice's contact receives the mail; the account's other contact gets
            // nothing.
            Assert.Null(MailTo("first" + name + "@x.test"));
        }

        [Fact]
        public void PurchaseOrderIsMailedToItsVendorWithItsPdf()
        {
            string name = Uniq("POMail");
            // The vendor gets an address built from its name with a second test domain, which
            // MailTo finds later.
            long vendor = Own("Vendor", "VendorOwnerId", "VendorId", Insert("insert into Vendor (VendorName, Email) values (@p, concat(@p, '@v.test'))", name));
            long po = Own("PurchaseOrder", "PurchaseOrderOwnerId", "PurchaseOrderId", Insert("insert into PurchaseOrder (Subject, PONumber, VendorId, SubTotal, Discount, Tax, Adjustment, GrandTotal) values (@p, @p, " + vendor + ", 40, 0, 4, 0, 44)", name));
            Open("btnPurchaseOrder_Click", name);
            // The To Vendor item must be offered on the purchase order's view before it is
            // clicked.
            Assert.True(Ui.Get<ToolStripMenuItem>(crm, "submenuToVendor").Available);
            Dialogs.On<frmEmail>(f => Ui.Click(f, "btnSend_Click"));
            Ui.Click(crm, "submenuToVendor_Click");
            string mail = MailTo(name + "@v.test");
            Assert.NotNull(mail);
            Assert.Contains("PurchaseOrder_" + po + ".pdf", mail);
        }
    }
}
