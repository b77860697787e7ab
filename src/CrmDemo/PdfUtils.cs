/*
 * Builds one-page PDF quotes, invoices, sales orders, purchase orders, payment receipts and refund
 * receipts from string values handed in through setters. Each generate method calls a
 * Create...Document builder, which starts a fresh MigraDoc document and runs print steps that
 * store text frames and tables in instance fields. The generate method then lays out that document
 * and draws each stored object onto a PDFsharp page at centimetre positions kept in the layout
 * fields. The page is saved under a folder from application settings and, on request, offered for
 * opening. Setters, builders and drawing all share these fields, so the setters must run before
 * the matching generate call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.Collections.Generic;
using CrmDemo.DataModel;

namespace CrmDemo
{
    partial class PdfUtils
    {

        /// <summary>
        /// Frame origins in centimetres. The generate methods turn them into page coordinates with
        /// XUnit.FromCentimeter, measuring x from the left edge and y from the top edge. For
        /// example, TITLE_FRAME_X of 15 places the title about 425 points from the left (15 ×
        /// 28.35). These are ordinary instance fields, and TERMS_AND_CONDITIONS_FRAME_Y is the only
        /// one the code below changes.
        /// </summary>
        double LOGO_FRAME_X = 1;
        double LOGO_FRAME_Y = 0.25;
        double TITLE_FRAME_X = 15;
        double TITLE_FRAME_Y = 1.75;
        double FROM_ADDRESS_FRAME_X = 1;
        double FROM_ADDRESS_FRAME_Y = 5;
        double DATE_FRAME_X = 15;
        double DATE_FRAME_Y = 4;
        /// <summary>
        /// Bill-to and ship-to share a y of 7.3 cm, so they sit side by side. Bill-to starts at 1
        /// cm and ship-to at 14 cm, and each is drawn with an 8 cm width, which leaves 5 cm between
        /// the end of the first and the start of the second.
        /// </summary>
        double BILLTO_ADDRESS_FRAME_X = 1;
        double BILLTO_ADDRESS_FRAME_Y = 7.3;
        double SHIPTO_ADDRESS_FRAME_X = 14;
        double SHIPTO_ADDRESS_FRAME_Y = 7.3;
        /// <summary>
        /// The account-details table is drawn at 10.5 cm and the line-item table at 12 cm, so the
        /// two-row account table has 1.5 cm before the item table begins. The refund receipt also
        /// draws its refunded-items table at the TABLE2 position.
        /// </summary>
        double TABLE1_X = 1;
        double TABLE1_Y = 10.5;
        double TABLE2_X = 1;
        double TABLE2_Y = 12;
        /// <summary>
        /// Starting y of the terms block and of the gray line drawn above it. Every line-item print
        /// method adds TAC_INCREMENTER to it for each item row, and nothing resets it, so the value
        /// keeps growing across documents built by one instance. For example, four item rows move
        /// the first document's block from 17 to 21 cm, and the next document counts on from 21.
        /// </summary>
        double TERMS_AND_CONDITIONS_FRAME_X = 1;
        double TERMS_AND_CONDITIONS_FRAME_Y = 17;
        /// <summary>
        /// Every generate method draws the footer frame at 8 cm across and 27 cm down, with a 10 cm
        /// render width.
        /// </summary>
        double FOOTER_FRAME_X = 8;
        double FOOTER_FRAME_Y = 27;

        //For Payment Receipt.
        double TITLE_HEADER_FRAME_X = 7;
        /// <summary>
        /// Receipt positions. The title header is at 7 cm across and 7 cm down, and the details
        /// block is at 8 cm. The heading frame is at 13 cm and the payment table at 14.5 cm. This
        /// gives the details block 5 cm before the heading and leaves 1.5 cm for the heading above
        /// the table.
        /// </summary>
        double TITLE_HEADER_FRAME_Y = 7;
        double PAYMENT_FRAME_X = 1;
        double PAYMENT_FRAME_Y = 8;
        double PAYMENT_FOR_FRAME_X = 1;
        double PAYMENT_FOR_FRAME_Y = 13;
        double TABLE3_X = 1;
        double TABLE3_Y = 14.5;

        /// <summary>
        /// Multiplier that turns TERMS_AND_CONDITIONS_FRAME_Y into a point coordinate for the
        /// separator line. With the starting value 17, the line is drawn at 28 × 17 − 10 = 466
        /// points, while the terms frame is drawn at 17 cm, about 482 points, so the line lands
        /// about 16 points above the block. At 21 the line is at 578 points against a frame at
        /// about 595, a gap of about 17.
        /// </summary>
        int LINE_OFFSET = 28;

        /// <summary>
        /// The MigraDoc document currently being built. Each Create...Document method replaces it.
        /// DefineStyles and printLogo both read it, so they work only after that assignment.
        /// </summary>
        MigraDoc.DocumentObjectModel.Document doc;
        /// <summary>
        /// Section that every print step adds its frames and tables to. It starts as a standalone
        /// Section that belongs to no document. printLogo replaces it with a section added to doc,
        /// so printLogo has to come before the other print steps of a page. initParagraph runs
        /// earlier in each page builder and therefore writes into the section held before that
        /// replacement.
        /// </summary>
        MigraDoc.DocumentObjectModel.Section section2 = new MigraDoc.DocumentObjectModel.Section();
        /// <summary>
        /// Frames filled by the print methods and read back by the generate methods, which pass
        /// each one to RenderFrame with its position. A field keeps the object from the last
        /// document that built it. Each generate method draws only frames that its own page builder
        /// has just filled, so no stale frame reaches a page.
        /// </summary>
        TextFrame logoFrame;
        TextFrame companyAddressFrame;
        TextFrame titleFrame;
        TextFrame dateFrame;
        TextFrame billToAddressFrame;
        TextFrame shipToAddressFrame;
        /// <summary>
        /// table1 holds the account-details row and table2 the line items, or the refunded items on
        /// refund receipts. table3 holds the payment row. Each layout helper replaces its field
        /// with a new table before any rows are added.
        /// </summary>
        Table table1;
        Table table2;
        TextFrame termsAndConditionsFrame;
        TextFrame footerFrame;
        /// <summary>
        /// Scratch reference reused by every print method to style the paragraph it has just added.
        /// After a method returns, it points at the last paragraph created.
        /// </summary>
        Paragraph paragraph2 = null;

        //For Payment Receipt.
        TextFrame titleHeaderFrame;
        /// <summary>
        /// On payment receipts, paymentFrame holds the payment details and paymentForFrame the
        /// 'Payment For:' heading. On refund receipts the same two fields carry the refund details
        /// and the 'Refunded Line Items:' heading. This is why the refund generator draws them
        /// under the payment names.
        /// </summary>
        TextFrame paymentFrame;
        TextFrame paymentForFrame;
        Table table3;

        /// <summary>
        /// Centimetres added to TERMS_AND_CONDITIONS_FRAME_Y per item row. The step is the same for
        /// every row, however tall the row becomes once its text wraps.
        /// </summary>
        int TAC_INCREMENTER = 1;

        /// <summary>
        /// Plain field stores with no checks. A value never set stays null and reaches the print
        /// methods as null; there, header and address text passes through StringUtils helpers
        /// before concatenation.
        /// </summary>
        public void setLogoFileName(String value) { logoFileName = value; }
        public void setCompanyName(String value) { companyName = value; }
        public void setCompanyStreet(String value) { companyStreet = value; }
        public void setCompanyCity(String value) { companyCity = value; }
        public void setCompanyState(String value) { companyState = value; }
        public void setCompanyZip(String value) { companyZip = value; }
        public void setCompanyPhone(String value) { companyPhone = value; }
        public void setCompanyFax(String value) { companyFax = value; }
        public void setCompanyCounty(String value) { companyCountry = value; }

        /// <summary>
        /// All four 32-point title printers read this one field, so the caller sets the heading
        /// text for whichever document kind is generated next.
        /// </summary>
        public void setTitle(String value) { title = value; }
        public void setValidTill(String value) { validTill = value; }
        public void setQuoteNumber(String value) { quoteNumber = value; }

        /// <summary>
        /// The getters return whatever the matching setter stored, or null if the setter was never
        /// called.
        /// </summary>
        public void setSalesOrderDate(String value) { salesOrderDate = value; }
        public String getSalesOrderDate() { return salesOrderDate; }

        public void setSalesOrderAmount(String value) { salesOrderAmount = value; }
        public String getSalesOrderAmount() { return salesOrderAmount; }

        /// <summary>
        /// Printed after 'Sales Order Number: ' in the sales order header.
        /// </summary>
        public void setSONumber(String value) { soNumber = value; }

        /// <summary>
        /// invoiceNumber appears in the invoice header, the payment table and the refund details;
        /// invoiceDate appears in the first two. Values persist on the instance, so a receipt built
        /// after an invoice shows the invoice's values unless they are set again.
        /// </summary>
        public void setInvoiceDate(String value) { invoiceDate = value; }
        public String getInvoiceDate() { return invoiceDate; }
        public void setInvoiceNumber(String value) { invoiceNumber = value; }

        /// <summary>
        /// Printed after 'PO Date:' in the purchase order header, with no space between label and
        /// value.
        /// </summary>
        public void setPODate(String value) { poDate = value; }
        public String getPODate() { return poDate; }

        public String getPurchaseOrderAmount() { return purchaseOrderAmount; }
        public void setPurchaseOrderAmount(String value) { purchaseOrderAmount = value; }

        /// <summary>
        /// Printed on the second line of the purchase order header.
        /// </summary>
        public void setPONumber(String value) { poNumber = value; }

        /// <summary>
        /// Bill-to and ship-to values feed printBillToAddress and printShipToAddress. Whether the
        /// city is empty also decides, through getCommaOrNot_BillToCity or
        /// getCommaOrNot_ShipToCity, if a comma follows it.
        /// </summary>
        public void setBillToCompany(String value) { billToCompany = value; }
        public void setBillToStreet(String value) { billToStreet = value; }
        public void setBillToCity(String value) { billToCity = value; }
        public void setBillToState(String value) { billToState = value; }
        public void setBillToZip(String value) { billToZip = value; }
        public void setBillToCountry(String value) { billToCountry = value; }
        public void setBillToPhone(String value) { billToPhone = value; }

        public void setShipToCompany(String value) { shipToCompany = value; }
        public void setShipToStreet(String value) { shipToStreet = value; }
        public void setShipToCity(String value) { shipToCity = value; }
        public void setShipToState(String value) { shipToState = value; }
        public void setShipToZip(String value) { shipToZip = value; }
        public void setShipToCountry(String value) { shipToCountry = value; }
        public void setShipToPhone(String value) { shipToPhone = value; }

        /// <summary>
        /// These fields fill the second row of the account-details table, and each document kind
        /// prints its own subset. dueDate also appears in the sales order header and the purchase
        /// order table.
        /// </summary>
        public void setAccountName(String value) { accountName = value; }
        public void setDueDate(String value) { dueDate = value; }
        public void setStatus(String value) { status = value; }
        public void setSalesOrder(String value) { salesOrder = value; }
        public void setQuoteName(String value) { quoteName = value; }
        public void setVendorName(String value) { vendorName = value; }
        public void setContactName(String value) { contactName = value; }
        public void setQuoteStage(String value) { quoteStage = value; }

        /// <summary>
        /// Stores the caller's list reference, so later changes to that list show up in the next
        /// PDF. printLineItems and printInvoiceLineItems iterate it with foreach, so it must be
        /// non-null before any quote, order or invoice is generated; an empty list adds no item
        /// rows.
        /// </summary>
        public void setLineItems(List<LineItemForPrint> lineItems) { this.lineItems = lineItems; }
        /// <summary>
        /// Read by printInvoiceLineItems, which lists these rows after the ordinary items. An
        /// invoice cannot be generated while it is null, but an empty list simply adds no rows.
        /// </summary>
        public void setRefundLineItems(List<RefundLineItemForPrint> refundLineItems) { this.refundLineItems = refundLineItems; }
        /// <summary>
        /// Totals are printed exactly as given, after a '$' and four spaces, in the summary rows
        /// under the line items. No arithmetic is done on them here.
        /// </summary>
        public void setSubTotal(String value) { subTotal = value; }
        public void setDiscount(String value) { discount = value; }
        public void setTax(String value) { tax = value; }
        public void setAdjustment(String value) { adjustment = value; }
        public void setGrandTotal(String value) { grandTotal = value; }
        public String getGrandTotal() { return grandTotal; }
        /// <summary>
        /// Printed below the 'Terms and Conditions:' heading and a blank paragraph.
        /// </summary>
        public void setTermsAndConditions(String value) { termsAndConditions = value; }

        /// <summary>
        /// Rewrites exactly "0" as "0.00", so a zero balance shows two decimals. "0.0", "00" and
        /// any other text are kept as given. Passing null throws NullReferenceException, because
        /// Equals is called on the value itself.
        /// </summary>
        public void setBalanceDue(String value) { if (value.Equals("0")) value = "0.00"; balanceDue = value; }
        public void setPaymentTerm(String value) { paymentTerm = value; }
        /// <summary>
        /// lastPaymentAmount and totalPaymentsAmount appear in the invoice summary rows after a
        /// '(-)   $ ' prefix.
        /// </summary>
        public void setLastPaymentAmount(String value) { lastPaymentAmount = value; }
        public void setTotalPaymentsAmount(String value) { totalPaymentsAmount = value; }
        /// <summary>
        /// Appends ".00" to any value that has no decimal point. "15" becomes "15.00", while "15.5"
        /// and "15.50" are kept. "1,200" becomes "1,200.00". Passing null throws
        /// NullReferenceException from Contains.
        /// </summary>
        public void setRefundAmount(String value) { if (!value.Contains(".")) value = value + ".00"; refundAmount = value; }

        /// <summary>
        /// The four values from setPaymentDate through setPaymentMode feed the details block built
        /// by printPayment. amountReceived goes into the last cell of the payment table instead.
        /// </summary>
        public void setPaymentDate(String date) { paymentDate = date; }
        public void setReferenceNumber(String refNum) { referenceNumber = refNum; }
        public void setReceivedFrom(String receivedFrom) { this.receivedFrom = receivedFrom; }
        public void setPaymentMode(String paymentMode) { this.paymentMode = paymentMode; }
        public void setAmountReceived(String amountReceived) { this.amountReceived = amountReceived; }
        /// <summary>
        /// invoiceAmount is shown in the payment table's 'Invoice Amount' cell and as 'Invoice
        /// Total' in the refund details.
        /// </summary>
        public void setInvoiceAmount(String invoiceAmount) { this.invoiceAmount = invoiceAmount; }
        public String getInvoiceAmount() { return invoiceAmount; }
        public String getQuoteDate() { return quoteDate; }
        public void setQuoteDate(String quoteDate) { this.quoteDate = quoteDate; }
        public void setQuoteAmount(String quoteAmount) { this.quoteAmount = quoteAmount; }
        public String getQuoteAmount() { return quoteAmount; }

        //Setters for specified refund receipt
        public void setSpecifiedRefundDate(String refundDate) { this.specifiedRefundDate = refundDate; }
        /// <summary>
        /// Values for the refund receipt. printRefundInfo prints the date, amount, issuer and
        /// method. printSpecifiedRefundedLineItems iterates the line-item list with foreach, so
        /// that list must be non-null.
        /// </summary>
        public void setSpecifiedRefundAmount(String refundedAmount) { this.specifiedRefundedAmount = refundedAmount; }
        public void setSpecifiedRefundIssuedBy(String refundIssuedBy) { this.specifiedRefundIssuedBy = refundIssuedBy; }
        public void setSpecifiedRefundPaymentMethod(String refundPaymentMethod) { this.specifiedRefundPaymentMethod = refundPaymentMethod; }
        public void setSpecifiedRefundLineItems(List<RefundLineItemForPrint> specifiedRefundLineItems) { this.specifiedRefundLineItems = specifiedRefundLineItems; }

        /// <summary>
        /// Builds and saves the refund receipt. The document is built first so the frame and table
        /// fields hold refund content; the renderer is prepared, then each stored object is drawn
        /// at its own position. The file is saved before the dialog, so it exists by the time the
        /// user chooses to open it.
        /// </summary>
        public void generateSpecifiedRefundReceipt(String refundReceiptFilename, bool showMessage)
        {
            // Plain string concatenation, so the InvoicePath setting has to end with a path
            // separator. A setting of out\ and a name of R-5 give out\R-5.pdf, whereas out would
            // give outR-5.pdf. Refund receipts share the invoice folder.
            String filename = Properties.Settings.Default.InvoicePath + refundReceiptFilename + ".pdf";

            // Creates the folder and any missing parent folders. It does nothing when the folder
            // already exists, so calling it on every run costs nothing.
            Directory.CreateDirectory(Properties.Settings.Default.InvoicePath);

            DateTime start = DateTime.Now;
            // Create a new PDF document
            PdfDocument pdfDocument = new PdfDocument();
            // These properties are written into the saved file's document information. Every
            // generate method sets the same four values, whatever the document kind.
            pdfDocument.Info.Title = "PDFsharp XGraphic Sample";
            pdfDocument.Info.Author = "Jordan Blake";
            pdfDocument.Info.Subject = "Created with code snippets that show the use of graphical functions";
            pdfDocument.Info.Keywords = "PDFsharp, XGraphics";

            // Create an empty page
            PdfPage page = pdfDocument.AddPage();

            // Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);


            // Create a font
            XFont font = new XFont("Verdana", 13, XFontStyleEx.Bold);

            // Create a new document
            MigraDoc.DocumentObjectModel.Document document = CreateRefundReceiptDocument();

            // Create a renderer and prepare (=layout) the document
            MigraDoc.Rendering.DocumentRenderer docRenderer = new MigraDoc.Rendering.DocumentRenderer(document);
            // Lays out the MigraDoc document built just above; DocumentRenderer needs this step
            // before RenderObject can draw any object from it. Below, the logo, title header,
            // company block, refund details (held in paymentFrame), heading (held in
            // paymentForFrame), refunded-items table2 and footer are drawn in that order.
            docRenderer.PrepareDocument();


            //To set logo path
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(LOGO_FRAME_X), XUnit.FromCentimeter(LOGO_FRAME_Y), "7cm", logoFrame); 

            // Gray rule from x 25 to 590 points at y 195 points, about 6.9 cm down. This is just
            // above the title header, which is drawn at 7 cm, about 198 points.
            gfx.DrawLine(XPens.Gray, 25, 195, 590, 195);

            // To set title
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(TITLE_HEADER_FRAME_X), XUnit.FromCentimeter(TITLE_HEADER_FRAME_Y), "7cm", titleHeaderFrame);

            // To set Company address
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(FROM_ADDRESS_FRAME_X), XUnit.FromCentimeter(FROM_ADDRESS_FRAME_Y), "7cm", companyAddressFrame);

            //To set Payment
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(PAYMENT_FRAME_X), XUnit.FromCentimeter(PAYMENT_FRAME_Y), "7cm", paymentFrame);
            //To set payment For
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(PAYMENT_FOR_FRAME_X), XUnit.FromCentimeter(PAYMENT_FOR_FRAME_Y), "7cm", paymentForFrame);

            // To set refunded line items
            docRenderer.RenderObject(gfx, XUnit.FromCentimeter(TABLE2_X), XUnit.FromCentimeter(TABLE2_Y), "26cm", table2);

            // To set footer
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(FOOTER_FRAME_X), XUnit.FromCentimeter(FOOTER_FRAME_Y), "10cm", footerFrame);

            // Writes the single page to disk. Everything drawn through gfx is in the file from
            // this point on.
            pdfDocument.Save(filename);

            // With showMessage false, the method returns right after saving and shows no dialog.
            if (showMessage)
            {

                // The message box is modal, so the method does not return until the user answers
                // Yes or No.
                DialogResult dialogResult = MessageBox.Show("The refund receipt has been saved at location: " + filename + ". Do you want to open it", "Refund Receipt Printing", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    // Opens the file that was just saved, using the full path built at the top of
                    // the method.
                    this.openRefundReceiptPdf(filename);
                }
            }


        }

        /// <summary>
        /// Builds and saves the payment receipt with the same steps as the refund receipt. It calls
        /// a different builder, draws the payment row from table3 at 14.5 cm instead of table2 at
        /// 12 cm, and uses its own dialog text and open method.
        /// </summary>
        public void generatePaymentReceipt(String paymentReceiptFilename, bool showMessage)
        {
            // Payment receipts are saved to the invoice folder as well, so the same separator rule
            // applies, and a receipt and an invoice given the same name map to the same path.
            String filename = Properties.Settings.Default.InvoicePath + paymentReceiptFilename + ".pdf";

            // Ensures the target folder exists before Save runs, which would otherwise fail on a
            // missing directory.
            Directory.CreateDirectory(Properties.Settings.Default.InvoicePath);

            DateTime start = DateTime.Now;
            // Create a new PDF document
            PdfDocument pdfDocument = new PdfDocument();
            // Same fixed document information as the other generate methods.
            pdfDocument.Info.Title = "PDFsharp XGraphic Sample";
            pdfDocument.Info.Author = "Jordan Blake";
            pdfDocument.Info.Subject = "Created with code snippets that show the use of graphical functions";
            pdfDocument.Info.Keywords = "PDFsharp, XGraphics";

            // Create an empty page
            PdfPage page = pdfDocument.AddPage();

            // Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);


            // Create a font
            XFont font = new XFont("Verdana", 13, XFontStyleEx.Bold);

            // Create a new document
            MigraDoc.DocumentObjectModel.Document document = CreatePaymentReceiptDocument();

            // Create a renderer and prepare (=layout) the document
            MigraDoc.Rendering.DocumentRenderer docRenderer = new MigraDoc.Rendering.DocumentRenderer(document);
            // By this point CreatePaymentReceiptDocument has stored the payment details in
            // paymentFrame, the 'Payment For:' heading in paymentForFrame and the invoice and
            // payment row in table3. The calls below draw them in that order after the logo, rule,
            // title header and company block.
            docRenderer.PrepareDocument();


            //To set logo path
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(LOGO_FRAME_X), XUnit.FromCentimeter(LOGO_FRAME_Y), "7cm", logoFrame); 

            // Same rule at 195 points as on the refund receipt, just above the title header at 7
            // cm.
            gfx.DrawLine(XPens.Gray, 25, 195, 590, 195);

            // To set title
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(TITLE_HEADER_FRAME_X), XUnit.FromCentimeter(TITLE_HEADER_FRAME_Y), "7cm", titleHeaderFrame);

            // To set Company address
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(FROM_ADDRESS_FRAME_X), XUnit.FromCentimeter(FROM_ADDRESS_FRAME_Y), "7cm", companyAddressFrame);

            //To set Payment
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(PAYMENT_FRAME_X), XUnit.FromCentimeter(PAYMENT_FRAME_Y), "7cm", paymentFrame);
            //To set payment For
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(PAYMENT_FOR_FRAME_X), XUnit.FromCentimeter(PAYMENT_FOR_FRAME_Y), "7cm", paymentForFrame);

            // To set payment table
            docRenderer.RenderObject(gfx, XUnit.FromCentimeter(TABLE3_X), XUnit.FromCentimeter(TABLE3_Y), "26cm", table3);

            // To set footer
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(FOOTER_FRAME_X), XUnit.FromCentimeter(FOOTER_FRAME_Y), "10cm", footerFrame);

            // Saved before the dialog appears, so the path in the message already names an
            // existing file.
            pdfDocument.Save(filename);

            // Without showMessage, no dialog is shown and the file is left unopened.
            if (showMessage)
            {
 
                // Yes/No question that blocks until answered; only Yes leads to opening.
                DialogResult dialogResult = MessageBox.Show("The payment receipt has been saved at location: " + filename + ". Do you want to open it", "Payment Receipt Printing", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    // Hands the saved path to openPaymentReceiptPdf.
                    this.openPaymentReceiptPdf(filename);
                }
            }


        }

        /// <summary>
        /// Builds and saves an invoice: ten objects drawn in a fixed order, plus a separator line.
        /// The line and the terms block are placed from TERMS_AND_CONDITIONS_FRAME_Y, which
        /// building the line-item table has already moved down by one centimetre per item row.
        /// </summary>
        public void generateInvoice(String invoiceFilename, bool showMessage)
        {
            // InvoicePath followed directly by the name and ".pdf". The setting must end with a
            // separator for the file to land inside that folder.
            String filename = Properties.Settings.Default.InvoicePath + invoiceFilename + ".pdf";

            // Creating the folder first lets Save succeed on the first run in a new location.
            Directory.CreateDirectory(Properties.Settings.Default.InvoicePath);

            DateTime start = DateTime.Now;
            // Create a new PDF document
            PdfDocument pdfDocument = new PdfDocument();
            // Document information shared by every generate method.
            pdfDocument.Info.Title = "PDFsharp XGraphic Sample";
            pdfDocument.Info.Author = "Jordan Blake";
            pdfDocument.Info.Subject = "Created with code snippets that show the use of graphical functions";
            pdfDocument.Info.Keywords = "PDFsharp, XGraphics";

            // Create an empty page
            PdfPage page = pdfDocument.AddPage();

            // Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);


            // Create a font
            XFont font = new XFont("Verdana", 13, XFontStyleEx.Bold);

            // Create a new document
            MigraDoc.DocumentObjectModel.Document document = CreateInvoiceDocument();

            // Create a renderer and prepare (=layout) the document
            MigraDoc.Rendering.DocumentRenderer docRenderer = new MigraDoc.Rendering.DocumentRenderer(document);
            // After layout, the page is drawn in this order: the header frames, the account table
            // at 10.5 cm, the item table at 12 cm, then a gray line and the terms frame. The
            // line's y is 28 × TERMS_AND_CONDITIONS_FRAME_Y − 10 points. On a fresh instance, two
            // items and one refund row raise the value from 17 to 20, which puts the line at 550
            // points and the terms frame at 20 cm, about 567 points.
            docRenderer.PrepareDocument();


            //To set logo path
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(LOGO_FRAME_X), XUnit.FromCentimeter(LOGO_FRAME_Y), "7cm", logoFrame);  

            // To set title
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(TITLE_FRAME_X), XUnit.FromCentimeter(TITLE_FRAME_Y), "7cm", titleFrame);

            // To set Company address
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(FROM_ADDRESS_FRAME_X), XUnit.FromCentimeter(FROM_ADDRESS_FRAME_Y), "7cm", companyAddressFrame);

            // To set Dates
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(DATE_FRAME_X), XUnit.FromCentimeter(DATE_FRAME_Y), "7cm", dateFrame);

            // To set BillTo Information
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(BILLTO_ADDRESS_FRAME_X), XUnit.FromCentimeter(BILLTO_ADDRESS_FRAME_Y), "8cm", billToAddressFrame);

            // To set ShipTo Information
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(SHIPTO_ADDRESS_FRAME_X), XUnit.FromCentimeter(SHIPTO_ADDRESS_FRAME_Y), "8cm", shipToAddressFrame);

            // To set account details
            docRenderer.RenderObject(gfx, XUnit.FromCentimeter(TABLE1_X), XUnit.FromCentimeter(TABLE1_Y), "26cm", table1);

            // To set line items
            docRenderer.RenderObject(gfx, XUnit.FromCentimeter(TABLE2_X), XUnit.FromCentimeter(TABLE2_Y), "26cm", table2);


            // To set line
            gfx.DrawLine(XPens.Gray, 25, LINE_OFFSET * TERMS_AND_CONDITIONS_FRAME_Y - 10, 590, LINE_OFFSET * TERMS_AND_CONDITIONS_FRAME_Y - 10);

            // To set terms and conditions
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(TERMS_AND_CONDITIONS_FRAME_X), XUnit.FromCentimeter(TERMS_AND_CONDITIONS_FRAME_Y), "26cm", termsAndConditionsFrame);

            // To set footer
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(FOOTER_FRAME_X), XUnit.FromCentimeter(FOOTER_FRAME_Y), "10cm", footerFrame);

            // The saved file holds only what was drawn through gfx on its one page.
            pdfDocument.Save(filename);

            // Skipping the dialog leaves the saved invoice in place without opening it.
            if (showMessage)
            {

                // Modal Yes/No prompt that includes the full saved path.
                DialogResult dialogResult = MessageBox.Show("The invoice has been saved at location: " + filename + ". Do you want to open it?", "Invoice Printing", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    // Opens the invoice only on Yes.
                    this.openInvoicePdf(filename);
                }
            }
        }

        /// <summary>
        /// Same page as the invoice, built by CreateQuoteDocument and saved under QuotePath. Its
        /// item table comes from printLineItems, so it ends at the grand total, with no refund or
        /// payment rows.
        /// </summary>
        public void generateQuote(String quoteFilename, bool showMessage)
        {
            // Quotes use their own folder setting, concatenated as is, so that setting also needs
            // a trailing separator.
            String filename = Properties.Settings.Default.QuotePath + quoteFilename + ".pdf";

            // Makes sure the quote folder exists before saving.
            Directory.CreateDirectory(Properties.Settings.Default.QuotePath);

            DateTime start = DateTime.Now;
            // Create a new PDF document
            PdfDocument pdfDocument = new PdfDocument();
            // Fixed document information, identical across the generate methods.
            pdfDocument.Info.Title = "PDFsharp XGraphic Sample";
            pdfDocument.Info.Author = "Jordan Blake";
            pdfDocument.Info.Subject = "Created with code snippets that show the use of graphical functions";
            pdfDocument.Info.Keywords = "PDFsharp, XGraphics";

            // Create an empty page
            PdfPage page = pdfDocument.AddPage();

            // Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);


            // Create a font
            XFont font = new XFont("Verdana", 13, XFontStyleEx.Bold);

            // Create a new document
            MigraDoc.DocumentObjectModel.Document document = CreateQuoteDocument();

            // Create a renderer and prepare (=layout) the document
            MigraDoc.Rendering.DocumentRenderer docRenderer = new MigraDoc.Rendering.DocumentRenderer(document);
            // Layout happens after CreateQuoteDocument has filled the fields. Drawing then follows
            // the invoice's order, with the line and terms block placed from the value the quote's
            // item rows left in TERMS_AND_CONDITIONS_FRAME_Y.
            docRenderer.PrepareDocument();


            //To set logo path
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(LOGO_FRAME_X), XUnit.FromCentimeter(LOGO_FRAME_Y), "7cm", logoFrame); 
            

            // To set title
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(TITLE_FRAME_X), XUnit.FromCentimeter(TITLE_FRAME_Y), "7cm", titleFrame);

            // To set Company address
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(FROM_ADDRESS_FRAME_X), XUnit.FromCentimeter(FROM_ADDRESS_FRAME_Y), "7cm", companyAddressFrame);

            // To set Dates
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(DATE_FRAME_X), XUnit.FromCentimeter(DATE_FRAME_Y), "7cm", dateFrame);

            // To set BillTo Information
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(BILLTO_ADDRESS_FRAME_X), XUnit.FromCentimeter(BILLTO_ADDRESS_FRAME_Y), "8cm", billToAddressFrame);

            // To set ShipTo Information
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(SHIPTO_ADDRESS_FRAME_X), XUnit.FromCentimeter(SHIPTO_ADDRESS_FRAME_Y), "8cm", shipToAddressFrame);

            // To set account details
            docRenderer.RenderObject(gfx, XUnit.FromCentimeter(TABLE1_X), XUnit.FromCentimeter(TABLE1_Y), "26cm", table1);

            // To set line items
            docRenderer.RenderObject(gfx, XUnit.FromCentimeter(TABLE2_X), XUnit.FromCentimeter(TABLE2_Y), "26cm", table2);

            // To set line
            gfx.DrawLine(XPens.Gray, 25, LINE_OFFSET * TERMS_AND_CONDITIONS_FRAME_Y - 10, 590, LINE_OFFSET * TERMS_AND_CONDITIONS_FRAME_Y - 10);

            // To set terms and conditions
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(TERMS_AND_CONDITIONS_FRAME_X), XUnit.FromCentimeter(TERMS_AND_CONDITIONS_FRAME_Y), "26cm", termsAndConditionsFrame);

            // To set footer
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(FOOTER_FRAME_X), XUnit.FromCentimeter(FOOTER_FRAME_Y), "10cm", footerFrame);

            // Writes the quote; the dialog below only reports and opens it.
            pdfDocument.Save(filename);

            // With showMessage false the quote is saved silently.
            if (showMessage)
            {

                // Modal prompt naming the saved path.
                DialogResult dialogResult = MessageBox.Show("The quote has been saved at location: " + filename + ". Do you want to open it?", "Quote Printing", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    // Opens the quote only when the user answers Yes.
                    this.openQuotePdf(filename);
                }
            }
        }

        /// <summary>
        /// Sets the start info to the PDF's own path with UseShellExecute on. Shell execution opens
        /// a document with its associated program instead of running it as an executable. Starting
        /// the process is left to ShellOpen.Start.
        /// </summary>
        public void openInvoicePdf(string filename)
        {
            Process process = new Process();
            process.StartInfo.FileName = filename;
            process.StartInfo.UseShellExecute = true;
            ShellOpen.Start(process);
        }

        /// <summary>
        /// Same steps as openInvoicePdf, for quotes.
        /// </summary>
        public void openQuotePdf(string filename)
        {
            Process process = new Process();
            process.StartInfo.FileName = filename;
            process.StartInfo.UseShellExecute = true;
            ShellOpen.Start(process);
        }

        /// <summary>
        /// Same steps as openInvoicePdf, used after a sales order is saved.
        /// </summary>
        public void openSalesOrderPdf(string filename)
        {
            Process process = new Process();
            process.StartInfo.FileName = filename;
            process.StartInfo.UseShellExecute = true;
            ShellOpen.Start(process);
        }

        /// <summary>
        /// Same steps as openInvoicePdf, used after a purchase order is saved.
        /// </summary>
        public void openPurchaseOrderPdf(string filename)
        {
            Process process = new Process();
            process.StartInfo.FileName = filename;
            process.StartInfo.UseShellExecute = true;
            ShellOpen.Start(process);
        }

        /// <summary>
        /// Same steps as openInvoicePdf, used after a payment receipt is saved.
        /// </summary>
        public void openPaymentReceiptPdf(string filename)
        {
            Process process = new Process();
            process.StartInfo.FileName = filename;
            process.StartInfo.UseShellExecute = true;
            ShellOpen.Start(process);
        }

        /// <summary>
        /// Same steps as openInvoicePdf, used after a refund receipt is saved.
        /// </summary>
        public void openRefundReceiptPdf(string filename)
        {
            Process process = new Process();
            process.StartInfo.FileName = filename;
            process.StartInfo.UseShellExecute = true;
            ShellOpen.Start(process);
        }

        /// <summary>
        /// Sales order version of the invoice page, built by CreateSalesOrderDocument and saved
        /// under SalesOrderPath. The items come from printLineItems, and the account table's fourth
        /// column shows the quote name.
        /// </summary>
        public void generateSalesOrder(String salesOrderFilename, bool showMessage)
        {
            // SalesOrderPath plus name plus ".pdf", joined with no separator of its own.
            String filename = Properties.Settings.Default.SalesOrderPath + salesOrderFilename + ".pdf";

            // Creates the sales order folder if it is missing.
            Directory.CreateDirectory(Properties.Settings.Default.SalesOrderPath);

            DateTime start = DateTime.Now;
            // Create a new PDF document
            PdfDocument pdfDocument = new PdfDocument();
            // Same document information as every other generate method.
            pdfDocument.Info.Title = "PDFsharp XGraphic Sample";
            pdfDocument.Info.Author = "Jordan Blake";
            pdfDocument.Info.Subject = "Created with code snippets that show the use of graphical functions";
            pdfDocument.Info.Keywords = "PDFsharp, XGraphics";

            // Create an empty page
            PdfPage page = pdfDocument.AddPage();

            // Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);


            // Create a font
            XFont font = new XFont("Verdana", 13, XFontStyleEx.Bold);

            // Create a new document
            MigraDoc.DocumentObjectModel.Document document = CreateSalesOrderDocument();

            // Create a renderer and prepare (=layout) the document
            MigraDoc.Rendering.DocumentRenderer docRenderer = new MigraDoc.Rendering.DocumentRenderer(document);
            // Layout of the sales order document, which must exist before any frame or table is
            // drawn. The separator line and terms block below take their y from
            // TERMS_AND_CONDITIONS_FRAME_Y as the item rows left it.
            docRenderer.PrepareDocument();


            //To set logo path
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(LOGO_FRAME_X), XUnit.FromCentimeter(LOGO_FRAME_Y), "7cm", logoFrame);  


            // To set title
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(TITLE_FRAME_X), XUnit.FromCentimeter(TITLE_FRAME_Y), "7cm", titleFrame);

            // To set Company address
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(FROM_ADDRESS_FRAME_X), XUnit.FromCentimeter(FROM_ADDRESS_FRAME_Y), "7cm", companyAddressFrame);

            // To set Dates
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(DATE_FRAME_X), XUnit.FromCentimeter(DATE_FRAME_Y), "7cm", dateFrame);
 
            // To set BillTo Information
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(BILLTO_ADDRESS_FRAME_X), XUnit.FromCentimeter(BILLTO_ADDRESS_FRAME_Y), "8cm", billToAddressFrame);

            // To set ShipTo Information
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(SHIPTO_ADDRESS_FRAME_X), XUnit.FromCentimeter(SHIPTO_ADDRESS_FRAME_Y), "8cm", shipToAddressFrame);

            // To set account details
            docRenderer.RenderObject(gfx, XUnit.FromCentimeter(TABLE1_X), XUnit.FromCentimeter(TABLE1_Y), "26cm", table1);

            // To set line items
            docRenderer.RenderObject(gfx, XUnit.FromCentimeter(TABLE2_X), XUnit.FromCentimeter(TABLE2_Y), "26cm", table2);

            // To set line
            gfx.DrawLine(XPens.Gray, 25, LINE_OFFSET * TERMS_AND_CONDITIONS_FRAME_Y - 10, 590, LINE_OFFSET * TERMS_AND_CONDITIONS_FRAME_Y-10);

            // To set terms and conditions
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(TERMS_AND_CONDITIONS_FRAME_X), XUnit.FromCentimeter(TERMS_AND_CONDITIONS_FRAME_Y), "26cm", termsAndConditionsFrame);

            // To set footer
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(FOOTER_FRAME_X), XUnit.FromCentimeter(FOOTER_FRAME_Y), "10cm", footerFrame);

            // Saving precedes the dialog, so the opened file is complete.
            pdfDocument.Save(filename);

            // showMessage false saves without any prompt.
            if (showMessage)
            {

                // Modal prompt with the saved path.
                DialogResult dialogResult = MessageBox.Show("The sales order has been saved at location: " + filename + ". Do you want to open it?", "Sales Order Printing", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    // Opens the sales order on Yes.
                    this.openSalesOrderPdf(filename);
                }
            }


        }

        /// <summary>
        /// Purchase order version of the invoice page, built by CreatePurchaseOrderDocument and
        /// saved under PurchaseOrderPath. Its account table shows vendor, contact and due date, and
        /// its items come from printLineItems.
        /// </summary>
        public void generatePurchaseOrder(String purchaseOrderFilename, bool showMessage)
        {
            // Folder setting and name are joined as is, so the setting needs a trailing separator.
            String filename = Properties.Settings.Default.PurchaseOrderPath + purchaseOrderFilename + ".pdf";

            // Creates the purchase order folder when absent.
            Directory.CreateDirectory(Properties.Settings.Default.PurchaseOrderPath);

            DateTime start = DateTime.Now;
            // Create a new PDF document
            PdfDocument pdfDocument = new PdfDocument();
            // Fixed document information, shared with the other generate methods.
            pdfDocument.Info.Title = "PDFsharp XGraphic Sample";
            pdfDocument.Info.Author = "Jordan Blake";
            pdfDocument.Info.Subject = "Created with code snippets that show the use of graphical functions";
            pdfDocument.Info.Keywords = "PDFsharp, XGraphics";

            // Create an empty page
            PdfPage page = pdfDocument.AddPage();

            // Get an XGraphics object for drawing
            XGraphics gfx = XGraphics.FromPdfPage(page);


            // Create a font
            XFont font = new XFont("Verdana", 13, XFontStyleEx.Bold);

            // Create a new document
            MigraDoc.DocumentObjectModel.Document document = CreatePurchaseOrderDocument();

            // Create a renderer and prepare (=layout) the document
            MigraDoc.Rendering.DocumentRenderer docRenderer = new MigraDoc.Rendering.DocumentRenderer(document);
            // Lays out the purchase order document so the stored frames and tables can be drawn
            // below in the invoice order.
            docRenderer.PrepareDocument();


            //To set logo path
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(LOGO_FRAME_X), XUnit.FromCentimeter(LOGO_FRAME_Y), "7cm", logoFrame);  


            // To set title
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(TITLE_FRAME_X), XUnit.FromCentimeter(TITLE_FRAME_Y), "7cm", titleFrame);

            // To set Company address
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(FROM_ADDRESS_FRAME_X), XUnit.FromCentimeter(FROM_ADDRESS_FRAME_Y), "7cm", companyAddressFrame);

            // To set Dates
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(DATE_FRAME_X), XUnit.FromCentimeter(DATE_FRAME_Y), "7cm", dateFrame);

            // To set BillTo Information
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(BILLTO_ADDRESS_FRAME_X), XUnit.FromCentimeter(BILLTO_ADDRESS_FRAME_Y), "8cm", billToAddressFrame);

            // To set ShipTo Information
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(SHIPTO_ADDRESS_FRAME_X), XUnit.FromCentimeter(SHIPTO_ADDRESS_FRAME_Y), "8cm", shipToAddressFrame);

            // To set account details
            docRenderer.RenderObject(gfx, XUnit.FromCentimeter(TABLE1_X), XUnit.FromCentimeter(TABLE1_Y), "26cm", table1);

            // To set line items
            docRenderer.RenderObject(gfx, XUnit.FromCentimeter(TABLE2_X), XUnit.FromCentimeter(TABLE2_Y), "26cm", table2);

            // To set line
            gfx.DrawLine(XPens.Gray, 25, LINE_OFFSET * TERMS_AND_CONDITIONS_FRAME_Y - 10, 590, LINE_OFFSET * TERMS_AND_CONDITIONS_FRAME_Y - 10);

            // To set terms and conditions
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(TERMS_AND_CONDITIONS_FRAME_X), XUnit.FromCentimeter(TERMS_AND_CONDITIONS_FRAME_Y), "26cm", termsAndConditionsFrame);

            // To set footer
            RenderFrame(docRenderer, gfx, XUnit.FromCentimeter(FOOTER_FRAME_X), XUnit.FromCentimeter(FOOTER_FRAME_Y), "10cm", footerFrame);

            // Writes the purchase order file before any prompt.
            pdfDocument.Save(filename);

            // Without showMessage the method ends after saving.
            if (showMessage)
            {

                // Modal prompt that blocks until answered.
                DialogResult dialogResult = MessageBox.Show("The purchase order has been saved at location: " + filename + ". Do you want to open it?", "Purchase Order Printing", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    // Opens the purchase order on Yes.
                    this.openPurchaseOrderPdf(filename);
                }
            }
        }

        /// <summary>
        /// Starts a new MigraDoc document in doc and fills it as a refund receipt. Styles come
        /// first, because the table layout helpers assign the 'Table' style, which exists only
        /// after DefineStyles has added it to this document.
        /// </summary>
        private Document CreateRefundReceiptDocument()
        {
            // Create a MigraDoc document
            doc = new Document();
            // Information of the MigraDoc document only. The saved file gets its properties from
            // the PDFsharp document in the generate method.
            doc.Info.Title = "A sample payment receipt";
            doc.Info.Subject = "Demonstrates how to create a payment receipt.";
            doc.Info.Author = "Casey Morgan";

            // Must follow the assignment of doc, since DefineStyles reads and extends doc.Styles.
            DefineStyles();

            // Fills the frame and table fields that generateSpecifiedRefundReceipt draws.
            CreateRefundReceiptPage();

            // Returned for the DocumentRenderer; the same object also stays in doc.
            return doc;
        }

        /// <summary>
        /// Payment receipt builder: new document, styles, then the payment page.
        /// </summary>
        private Document CreatePaymentReceiptDocument()
        {
            // Create a MigraDoc document
            doc = new Document();
            doc.Info.Title = "A sample payment receipt";
            doc.Info.Subject = "Demonstrates how to create a payment receipt.";
            doc.Info.Author = "Casey Morgan";

            // Defines the styles before any table uses 'Table'.
            DefineStyles();

            CreatePaymentReceiptPage();

            return doc;
        }

        /// <summary>
        /// Invoice builder, the only one whose page adds refund rows and payment summary rows to
        /// the item table.
        /// </summary>
        private Document CreateInvoiceDocument()
        {
            // Create a MigraDoc document
            doc = new Document();
            doc.Info.Title = "A sample invoice";
            doc.Info.Subject = "Demonstrates how to create an invoice.";
            doc.Info.Author = "Casey Morgan";

            // Styles first, for the same reason as in the other builders.
            DefineStyles();

            CreateInvoicePage();

            return doc;
        }

        /// <summary>
        /// Quote builder: new document, styles, then CreateQuotePage.
        /// </summary>
        private Document CreateQuoteDocument()
        {
            // Create a MigraDoc document
            doc = new Document();
            doc.Info.Title = "A sample quote";
            doc.Info.Subject = "Demonstrates how to create an quote.";
            doc.Info.Author = "Casey Morgan";

            // Styles must exist before CreateQuotePage adds styled tables.
            DefineStyles();

            CreateQuotePage();

            return doc;
        }

        /// <summary>
        /// Sales order builder: new document, styles, then CreateSalesOrderPage.
        /// </summary>
        private Document CreateSalesOrderDocument()
        {
            // Create a MigraDoc document
            doc = new Document();
            doc.Info.Title = "A sample sales order";
            doc.Info.Subject = "Demonstrates how to create an sales order.";
            doc.Info.Author = "Casey Morgan";

            // DefineStyles before the page, because the page's tables use the 'Table' style.
            DefineStyles();
            CreateSalesOrderPage();

            return doc;
        }

        /// <summary>
        /// Purchase order builder: new document, styles, then CreatePurchaseOrderPage.
        /// </summary>
        private Document CreatePurchaseOrderDocument()
        {
            // Create a MigraDoc document
            doc = new Document();
            doc.Info.Title = "A sample purchase order";
            doc.Info.Subject = "Demonstrates how to create an purchase order.";
            doc.Info.Author = "Casey Morgan";

            // Same ordering rule: styles before the page's tables.
            DefineStyles();
            CreatePurchaseOrderPage();

            return doc;
        }

        /// <summary>
        /// Sets up the styles of a freshly created document. AddStyle adds the 'Table' and
        /// 'Reference' styles to doc, so this runs once per new Document, and each builder calls it
        /// straight after creating one.
        /// </summary>
        void DefineStyles()
        {
            // Get the predefined style Normal.
            Style style = doc.Styles["Normal"];
            // Because all styles are derived from Normal, the next line changes the 
            // font of the whole document. Or, more exactly, it changes the font of
            // all styles and paragraphs that do not redefine the font.
            style.Font.Name = "Verdana";

            // A new Unit is set to 16 cm and used as a right-aligned tab stop for the Header
            // style.
            style = doc.Styles["Header"];
            Unit unit = new Unit();
            unit.Centimeter = 16;
            style.ParagraphFormat.AddTabStop(unit, MigraDoc.DocumentObjectModel.TabAlignment.Right);

            // Paragraphs in a section footer take the Footer style, so initParagraph's footer line
            // inherits this centred tab stop at 8 cm.
            style = doc.Styles["Footer"];
            style.ParagraphFormat.AddTabStop("8cm", MigraDoc.DocumentObjectModel.TabAlignment.Center);

            // Create a new style called Table based on style Normal
            style = doc.Styles.AddStyle("Table", "Normal");
            style.Font.Name = "Verdana";
            style.Font.Name = "Times New Roman";
            // Every table built here is given this style, so 9-point text is the default in the
            // account, line-item and payment cells.
            style.Font.Size = 9;

            // Create a new style called Reference based on style Normal
            style = doc.Styles.AddStyle("Reference", "Normal");
            style.ParagraphFormat.SpaceBefore = "5mm";
            style.ParagraphFormat.SpaceAfter = "5mm";
            style.ParagraphFormat.TabStops.AddTabStop("16cm", MigraDoc.DocumentObjectModel.TabAlignment.Right);
        }


        /// <summary>
        /// Adds a centred 9-point line of fixed text to the primary footer of section2. Each page
        /// builder calls this before printLogo, so section2 is still the section from before the
        /// new document: the field's initial standalone Section on first use, and the previous
        /// document's section afterwards.
        /// </summary>
        private void initParagraph()
        {
            paragraph2 = section2.Footers.Primary.AddParagraph();

            paragraph2.AddText("PowerBooks Inc · Sample Street 42 · 56789 Cologne · Germany");

            paragraph2.Format.Font.Size = 9;
            paragraph2.Format.Alignment = ParagraphAlignment.Center;
        }

        public void CreateQuotePage()
        {
            // The call order gives the page its structure. printLogo must come before the other
            // print steps because it creates the section they add to.
            initParagraph();
            printLogo();
            printCompanyAddress();
            printQuoteTitle();
            printQuoteDate();
            printBillToAddress();
            printShipToAddress();
            printAccountDetails_Quote();
            printLineItems();
            printTermsAndConditions();
            printFooter();
        }

        /// <summary>
        /// Payment receipt page. The address block includes the company name, followed by the title
        /// header, the payment details, the 'Payment For:' heading and the one-row payment table.
        /// There are no bill-to, ship-to or terms parts.
        /// </summary>
        public void CreatePaymentReceiptPage()
        {
            initParagraph();
            printLogo();
            printCompanyNameAndAddress();
            printTitleHeader();
            printPayment();
            printPaymentFor();
            printPaymentFromTable();
            printFooter();
        }

        /// <summary>
        /// Refund receipt page, shaped like the payment receipt. Here the details block, heading
        /// and table describe the specified refund, and the refunded items go into table2 instead
        /// of table3.
        /// </summary>
        public void CreateRefundReceiptPage()
        {
            initParagraph();
            printLogo();
            printCompanyNameAndAddress();
            printRefundTitleHeader();
            printRefundInfo();
            printRefundLineItemLabel();
            printSpecifiedRefundedLineItems();
            printFooter();
        }

        /// <summary>
        /// Invoice page. It differs from the quote and order pages by using
        /// printAccountDetails_Invoice and printInvoiceLineItems, which adds refund rows and
        /// payment summary rows.
        /// </summary>
        public void CreateInvoicePage()
        {
            initParagraph();
            printLogo();
            printCompanyAddress();
            printInvoiceTitle();
            printInvoiceDate();
            printBillToAddress();
            printShipToAddress();
            printAccountDetails_Invoice();
            printInvoiceLineItems();
            printTermsAndConditions();
            printFooter();
        }

        /// <summary>
        /// Sales order page: the quote layout with the sales order title, header and account table.
        /// </summary>
        public void CreateSalesOrderPage()
        {
            initParagraph();
            printLogo();
            printCompanyAddress();
            printSalesOrderTitle();
            printSalesOrderDate();
            printBillToAddress();
            printShipToAddress();
            printAccountDetails_SalesOrder();
            printLineItems();
            printTermsAndConditions();
            printFooter();
        }

        /// <summary>
        /// Purchase order page: the quote layout with the purchase order title, header and
        /// vendor-based account table.
        /// </summary>
        public void CreatePurchaseOrderPage()
        {
            initParagraph();
            printLogo();
            printCompanyAddress();
            printPurchaseOrderTitle();
            printPurchaseOrderDate();
            printBillToAddress();
            printShipToAddress();
            printAccountDetails_PurchaseOrder();
            printLineItems();
            printTermsAndConditions();
            printFooter();
        }

        /// <summary>
        /// Adds an empty 7 × 3 cm text frame to section2 and stores it in titleFrame. Top and left
        /// are the frame's own layout settings; the generate methods pass the position where it is
        /// drawn. The next two helpers repeat these settings for their own fields.
        /// </summary>
        private void setTitleLayout()
        {
            titleFrame = section2.AddTextFrame();
            titleFrame.Height = "3.0cm";
            titleFrame.Width = "7.0cm";
            titleFrame.Left = ShapePosition.Left;
            titleFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            titleFrame.Top = "5.0cm";
            titleFrame.RelativeVertical = RelativeVertical.Page;
        }
        
        /// <summary>
        /// Same frame settings, stored in titleHeaderFrame for the receipt headings.
        /// </summary>
        private void setTitleHeaderLayout()
        {
            titleHeaderFrame = section2.AddTextFrame();
            titleHeaderFrame.Height = "3.0cm";
            titleHeaderFrame.Width = "7.0cm";
            titleHeaderFrame.Left = ShapePosition.Left;
            titleHeaderFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            titleHeaderFrame.Top = "5.0cm";
            titleHeaderFrame.RelativeVertical = RelativeVertical.Page;
        }

        /// <summary>
        /// Same frame settings, stored in dateFrame for the number-and-date block of quotes, orders
        /// and invoices.
        /// </summary>
        private void setDateLayout()
        {
            dateFrame = section2.AddTextFrame();
            dateFrame.Height = "3.0cm";
            dateFrame.Width = "7.0cm";
            dateFrame.Left = ShapePosition.Left;
            dateFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            dateFrame.Top = "5.0cm";
            dateFrame.RelativeVertical = RelativeVertical.Page;
        }

        /// <summary>
        /// Shared by both receipt headings. Whichever print step runs creates a new frame here and
        /// replaces paymentForFrame with it.
        /// </summary>
        private void sePaymentForLayout()
        {
            paymentForFrame = section2.AddTextFrame();
            paymentForFrame.Height = "3.0cm";
            paymentForFrame.Width = "7.0cm";
            paymentForFrame.Left = ShapePosition.Left;
            paymentForFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            paymentForFrame.Top = "5.0cm";
            paymentForFrame.RelativeVertical = RelativeVertical.Page;
        }

        /// <summary>
        /// Adds the 14-point bold italic 'Payment For:' heading. It is drawn at 13 cm, just above
        /// the payment table at 14.5 cm.
        /// </summary>
        public void printPaymentFor()
        {
            sePaymentForLayout();
            paragraph2 = paymentForFrame.AddParagraph(StringUtils.emptyStringIfNull("Payment For:"));
            paragraph2.Format.Font.Name = "PalatinoLinotype-Italic";
            paragraph2.Format.Font.Size = 14;
            paragraph2.Format.Font.Italic = true;
            paragraph2.Format.Font.Bold = true;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Same heading style for the refund receipt, written into paymentForFrame so the refund
        /// generator finds it under that field.
        /// </summary>
        public void printRefundLineItemLabel()
        {
            sePaymentForLayout();
            paragraph2 = paymentForFrame.AddParagraph(StringUtils.emptyStringIfNull("Refunded Line Items:"));
            paragraph2.Format.Font.Name = "PalatinoLinotype-Italic";
            paragraph2.Format.Font.Size = 14;
            paragraph2.Format.Font.Italic = true;
            paragraph2.Format.Font.Bold = true;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Values set through the setters. Each is null until its setter runs, and all of them keep
        /// their values on the instance between documents.
        /// </summary>
        private String invoiceDate;
        private String invoiceNumber;
        private String logoFileName, companyName, companyStreet, companyCity, companyState, companyZip, companyCountry, companyPhone, companyFax;
        private String title;
        private String validTill, quoteNumber;
        private String salesOrderDate, soNumber;
        private String poDate, poNumber;
        private String billToCompany, billToStreet, billToCity, billToState, billToZip, billToCountry, billToPhone;
        private String shipToCompany, shipToStreet, shipToCity, shipToState, shipToZip, shipToCountry, shipToPhone;
        private String accountName, dueDate, status, salesOrder, quoteName, vendorName, contactName, quoteStage;
        /// <summary>
        /// Lists are held by reference and read with foreach by the line-item printers.
        /// </summary>
        private List<LineItemForPrint> lineItems;
        private List<RefundLineItemForPrint> refundLineItems;
        private String subTotal, discount, tax, adjustment, grandTotal;
        private String termsAndConditions;

        //for payment
        private String paymentDate, referenceNumber, receivedFrom, paymentMode, amountReceived;
        /// <summary>
        /// Payment and amount fields, of which several are printed in receipt blocks and the
        /// invoice summary rows.
        /// </summary>
        private String invoiceAmount, salesOrderAmount, purchaseOrderAmount, balanceDue, paymentTerm, lastPaymentAmount, totalPaymentsAmount;
        private String refundAmount;
        private String quoteDate;
        private String quoteAmount;
        /// <summary>
        /// Values for the refund receipt, kept apart from the general refund fields used by the
        /// invoice.
        /// </summary>
        private String specifiedRefundDate, specifiedRefundedAmount, specifiedRefundIssuedBy, specifiedRefundPaymentMethod;
        private List<RefundLineItemForPrint> specifiedRefundLineItems;

        /// <summary>
        /// Starts the page: adds a new section to doc and makes it section2, then puts the logo
        /// image in a 7 × 3 cm frame. Every page builder calls this before any step that adds to
        /// section2.
        /// </summary>
        public void printLogo()
        {
            this.section2 = doc.AddSection();
            logoFrame = section2.AddTextFrame();
            // The image path is LogoPath followed directly by Constants.LOGO, so the LogoPath
            // setting must end with a separator.
            logoFrame.AddImage(Properties.Settings.Default.LogoPath + Constants.LOGO);
            logoFrame.Height = "3.0cm";
            logoFrame.Width = "7.0cm";
            logoFrame.Left = ShapePosition.Left;
            logoFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            logoFrame.Top = "5.0cm";
            logoFrame.RelativeVertical = RelativeVertical.Page;
        }


        /// <summary>
        /// Builds the 9 × 7 cm payment details block as one paragraph of four label-and-value
        /// entries separated by double newlines. 'Reference Number:' is followed by one tab and the
        /// other labels by two.
        /// </summary>
        public void printPayment()
        {
            paymentFrame = section2.AddTextFrame();
            paymentFrame.Height = "7.0cm";

            paymentFrame.Width = "9.0cm";
            paymentFrame.Left = ShapePosition.Left;
            paymentFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            paymentFrame.Top = "5.0cm";
            paymentFrame.RelativeVertical = RelativeVertical.Page;

            // Each value passes through StringUtils.emptyStringIfNull before concatenation. The
            // order is payment date, reference number, received from, payment mode.
            paragraph2 = paymentFrame.AddParagraph("Payment Date: \t\t" + StringUtils.emptyStringIfNull(paymentDate) + "\n\nReference Number: \t" + StringUtils.emptyStringIfNull(referenceNumber) + "\n\nReceived From: \t\t" + StringUtils.emptyStringIfNull(receivedFrom) + "\n\nPayment Mode: \t\t" + StringUtils.emptyStringIfNull(paymentMode));
            paragraph2.Format.Font.Name = "Times New Roman";
            paragraph2.Format.Font.Size = 10;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Refund counterpart of printPayment. It writes six entries into the same paymentFrame
        /// field, and the last two come from invoiceNumber and invoiceAmount, which the invoice
        /// setters fill, not the specified-refund setters.
        /// </summary>
        public void printRefundInfo()
        {
            paymentFrame = section2.AddTextFrame();
            paymentFrame.Height = "7.0cm";
            paymentFrame.Width = "9.0cm";
            paymentFrame.Left = ShapePosition.Left;
            paymentFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            paymentFrame.Top = "5.0cm";
            paymentFrame.RelativeVertical = RelativeVertical.Page;

            // Entries in order: refund date, refunded amount, issued by, payment method, invoice
            // number, invoice total, separated by double newlines.
            paragraph2 = paymentFrame.AddParagraph("Refund Date: \t\t" + StringUtils.emptyStringIfNull(specifiedRefundDate) + "\n\nRefunded Amount: \t" + StringUtils.emptyStringIfNull(specifiedRefundedAmount) + "\n\nIssued By: \t\t" + StringUtils.emptyStringIfNull(specifiedRefundIssuedBy) + "\n\nPayment Method: \t\t" + StringUtils.emptyStringIfNull(specifiedRefundPaymentMethod) + "\n\nInvoice #: \t\t" + StringUtils.emptyStringIfNull(invoiceNumber) + "\n\nInvoice Total: \t\t" + StringUtils.emptyStringIfNull(invoiceAmount));
            paragraph2.Format.Font.Name = "Times New Roman";
            paragraph2.Format.Font.Size = 10;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Picks the text between city and state. A null or empty city gives a single space,
        /// anything else gives a comma and space. With city C, state S and zip Z the line reads 'C,
        /// S Z'; without a city it reads ' S Z'.
        /// </summary>
        private String getCommaOrNot_CompanyCity()
        {
            if (companyCity == null || companyCity.Equals(""))
                return " ";
            else
                return ", ";
        }

        /// <summary>
        /// Same choice for the bill-to city line.
        /// </summary>
        private String getCommaOrNot_BillToCity()
        {
            if (billToCity == null || billToCity.Equals(""))
                return " ";
            else
                return ", ";
        }

        /// <summary>
        /// Same choice for the ship-to city line.
        /// </summary>
        private String getCommaOrNot_ShipToCity()
        {
            if (shipToCity == null || shipToCity.Equals(""))
                return " ";
            else
                return ", ";
        }

        

        /// <summary>
        /// Four-line company block for quotes, orders and invoices: street, city line, phone after
        /// 'T: ' and fax after 'F: '. The company name is not included. The receipt version,
        /// printCompanyNameAndAddress, adds the name and drops the fax.
        /// </summary>
        public void printCompanyAddress()
        {
            companyAddressFrame = section2.AddTextFrame(); //company address;
            companyAddressFrame.Height = "3.0cm";
            companyAddressFrame.Width = "7.0cm";
            companyAddressFrame.Left = ShapePosition.Left;
            companyAddressFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            companyAddressFrame.Top = "5.0cm";
            companyAddressFrame.RelativeVertical = RelativeVertical.Page;
            // The second line is city, the comma or space from getCommaOrNot_CompanyCity, then
            // state, a space and the zip code.
            paragraph2 = companyAddressFrame.AddParagraph(StringUtils.emptyStringIfNull(companyStreet) +
                                                          "\n" + StringUtils.emptyStringIfNull(companyCity) + getCommaOrNot_CompanyCity() + StringUtils.emptyStringIfNull(companyState) + " " + StringUtils.emptyStringIfNull(companyZip) + 
                                                          "\nT: " + StringUtils.emptyStringIfNull(companyPhone) +
                                                          "\nF: " + StringUtils.emptyStringIfNull(companyFax));
            paragraph2.Format.Font.Name = "Times New Roman";
            paragraph2.Format.Font.Size = 10;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Receipt version of the company block: name, street, city line and phone, with no fax
        /// line.
        /// </summary>
        public void printCompanyNameAndAddress()
        {
            companyAddressFrame = section2.AddTextFrame(); //company address;
            companyAddressFrame.Height = "3.0cm";
            companyAddressFrame.Width = "7.0cm";
            companyAddressFrame.Left = ShapePosition.Left;
            companyAddressFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            companyAddressFrame.Top = "5.0cm";
            companyAddressFrame.RelativeVertical = RelativeVertical.Page;
            // Same city-line rule as printCompanyAddress, with the company name as the first line.
            paragraph2 = companyAddressFrame.AddParagraph(StringUtils.emptyStringIfNull(companyName) +
                                                          "\n"+ StringUtils.emptyStringIfNull(companyStreet) +
                                                          "\n" + StringUtils.emptyStringIfNull(companyCity) + getCommaOrNot_CompanyCity() + StringUtils.emptyStringIfNull(companyState) + " " + StringUtils.emptyStringIfNull(companyZip) + 
                                                          "\nT: " + StringUtils.emptyStringIfNull(companyPhone) );
            paragraph2.Format.Font.Name = "Times New Roman";
            paragraph2.Format.Font.Size = 10;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Adds a large 32-point bold italic heading from the title field. The sales order, invoice
        /// and purchase order title printers have identical bodies, so the text shown depends only
        /// on the last value given to setTitle.
        /// </summary>
        public void printQuoteTitle()
        {
            setTitleLayout();
            paragraph2 = titleFrame.AddParagraph(StringUtils.emptyStringIfNull(title));
            paragraph2.Format.Font.Name = "PalatinoLinotype-Italic";
            paragraph2.Format.Font.Size = 32;
            paragraph2.Format.Font.Italic = true;
            paragraph2.Format.Font.Bold = true;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Identical to printQuoteTitle.
        /// </summary>
        public void printSalesOrderTitle()
        {
            setTitleLayout();
            paragraph2 = titleFrame.AddParagraph(StringUtils.emptyStringIfNull(title));
            paragraph2.Format.Font.Name = "PalatinoLinotype-Italic";
            paragraph2.Format.Font.Size = 32;
            paragraph2.Format.Font.Italic = true;
            paragraph2.Format.Font.Bold = true;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Identical to printQuoteTitle.
        /// </summary>
        public void printInvoiceTitle()
        {
            setTitleLayout();
            paragraph2 = titleFrame.AddParagraph(StringUtils.emptyStringIfNull(title));
            paragraph2.Format.Font.Name = "PalatinoLinotype-Italic";
            paragraph2.Format.Font.Size = 32;
            paragraph2.Format.Font.Italic = true;
            paragraph2.Format.Font.Bold = true;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Fixed 16-point underlined heading for payment receipts, stored in titleHeaderFrame.
        /// printRefundTitleHeader writes into the same field with its own text.
        /// </summary>
        public void printTitleHeader()
        {
            setTitleHeaderLayout();
            paragraph2 = titleHeaderFrame.AddParagraph(StringUtils.emptyStringIfNull("PAYMENT RECEIPT"));
            paragraph2.Format.Font.Name = "PalatinoLinotype-Italic";
            paragraph2.Format.Font.Size = 16;
            paragraph2.Format.Font.Italic = true;
            paragraph2.Format.Font.Bold = true;
            paragraph2.Format.Font.Underline = Underline.Single;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Refund receipt heading, using the same style and frame field as the payment one.
        /// </summary>
        public void printRefundTitleHeader()
        {
            setTitleHeaderLayout();
            paragraph2 = titleHeaderFrame.AddParagraph(StringUtils.emptyStringIfNull("REFUND RECEIPT"));
            paragraph2.Format.Font.Name = "PalatinoLinotype-Italic";
            paragraph2.Format.Font.Size = 16;
            paragraph2.Format.Font.Italic = true;
            paragraph2.Format.Font.Bold = true;
            paragraph2.Format.Font.Underline = Underline.Single;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Identical to printQuoteTitle.
        /// </summary>
        public void printPurchaseOrderTitle()
        {
            setTitleLayout();
            paragraph2 = titleFrame.AddParagraph(StringUtils.emptyStringIfNull(title));
            paragraph2.Format.Font.Name = "PalatinoLinotype-Italic";
            paragraph2.Format.Font.Size = 32;
            paragraph2.Format.Font.Italic = true;
            paragraph2.Format.Font.Bold = true;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Two-line quote header. 'Valid Till:' has no space before its value, while the second
        /// label ends in a space.
        /// </summary>
        public void printQuoteDate()
        {
            setDateLayout();
            paragraph2 = dateFrame.AddParagraph("Valid Till:" + StringUtils.emptyStringIfNull(validTill) + 
                                                "\nQuote Number: " + StringUtils.emptyStringIfNull(quoteNumber));
            paragraph2.Format.Font.Name = "Times New Roman";
            paragraph2.Format.Font.Size = 12;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// The sales order header shows dueDate, the same field the account tables print, and
        /// soNumber.
        /// </summary>
        public void printSalesOrderDate()
        {
            setDateLayout();
            paragraph2 = dateFrame.AddParagraph("Due Date:" + StringUtils.emptyStringIfNull(dueDate) + 
                                                "\nSales Order Number: " + StringUtils.emptyStringIfNull(soNumber));
            paragraph2.Format.Font.Name = "Times New Roman";
            paragraph2.Format.Font.Size = 12;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// The invoice header has three lines, and only this header includes paymentTerm.
        /// </summary>
        public void printInvoiceDate()
        {
            setDateLayout();
            paragraph2 = dateFrame.AddParagraph("Invoice Date:" + StringUtils.emptyStringIfNull(invoiceDate) + 
                                                "\nInvoice Number: " + StringUtils.emptyStringIfNull(invoiceNumber) + 
                                                "\nPayment Term: "+ StringUtils.emptyStringIfNull(paymentTerm));
            paragraph2.Format.Font.Name = "Times New Roman";
            paragraph2.Format.Font.Size = 12;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Purchase order header: poDate, then poNumber on the second line.
        /// </summary>
        public void printPurchaseOrderDate()
        {
            setDateLayout();
            paragraph2 = dateFrame.AddParagraph("PO Date:" + StringUtils.emptyStringIfNull(poDate) + 
                                                "\nPurchase Order Number: " + StringUtils.emptyStringIfNull(poNumber));
            paragraph2.Format.Font.Name = "Times New Roman";
            paragraph2.Format.Font.Size = 12;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Adds a 7 × 3 cm frame for the billing address, which the generate methods draw with an 8
        /// cm width at 7.3 cm down.
        /// </summary>
        public void printBillToAddress()
        {
            billToAddressFrame = section2.AddTextFrame();
            billToAddressFrame.Height = "3.0cm";
            billToAddressFrame.Width = "7.0cm";
            billToAddressFrame.Left = ShapePosition.Left;
            billToAddressFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            billToAddressFrame.Top = "5.0cm";
            billToAddressFrame.RelativeVertical = RelativeVertical.Page;

            // Only this piece starts without a newline, so the company name shares the first line
            // with 'BILL TO:' after a tab. The street, city line and phone each start a new line
            // with a leading tab.
            String company = "\t" + StringUtils.emptyStringIfNull(billToCompany);
            String street = "\n\t" + StringUtils.emptyStringIfNull(billToStreet);
            // City, then the comma or space from getCommaOrNot_BillToCity, then state, a space and
            // zip; for example 'C, S Z'.
            String address = "\n\t" + StringUtils.emptyStringIfNull(billToCity) + getCommaOrNot_BillToCity() + 
                                      StringUtils.emptyStringIfNull(billToState) + " " + StringUtils.emptyStringIfNull(billToZip);
            String phone = "\n\t" + StringUtils.emptyStringIfNull(billToPhone);
            // Label and four pieces go into one paragraph, set in 12-point Times New Roman.
            paragraph2 = billToAddressFrame.AddParagraph("BILL TO:" + company + street + address + phone); 
            paragraph2.Format.Font.Name = "Times New Roman";
            paragraph2.Format.Font.Size = 12;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Mirror of printBillToAddress that reads the ship-to fields and uses the 'SHIP TO:'
        /// label.
        /// </summary>
        public void printShipToAddress()
        {
            shipToAddressFrame = section2.AddTextFrame();
            shipToAddressFrame.Height = "3.0cm";
            shipToAddressFrame.Width = "7.0cm";
            shipToAddressFrame.Left = ShapePosition.Left;
            shipToAddressFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            shipToAddressFrame.Top = "5.0cm";
            shipToAddressFrame.RelativeVertical = RelativeVertical.Page;

            String company = "\t" + StringUtils.emptyStringIfNull(shipToCompany);
            String street = "\n\t" + StringUtils.emptyStringIfNull(shipToStreet);
            // Uses getCommaOrNot_ShipToCity for the separator, so an empty ship-to city leaves a
            // single leading space before the state.
            String address = "\n\t" + StringUtils.emptyStringIfNull(shipToCity) + getCommaOrNot_ShipToCity() +
                                      StringUtils.emptyStringIfNull(shipToState) + " " + StringUtils.emptyStringIfNull(shipToZip);
            String phone = "\n\t" + StringUtils.emptyStringIfNull(shipToPhone);
            paragraph2 = shipToAddressFrame.AddParagraph("SHIP TO:" + company + street + address + phone);
            paragraph2.Format.Font.Name = "Times New Roman";
            paragraph2.Format.Font.Size = 12;
            paragraph2.Format.SpaceAfter = 3;
        }

        /// <summary>
        /// Adds table1 to section2 with the 'Table' style, so DefineStyles must already have run
        /// for this document. All four account-details callers replace the 0.25 border width with
        /// 0.75. Columns must be added before any row.
        /// </summary>
        private void setAccountDetailsLayout()
        {
            table1 = section2.AddTable();
            table1.Style = "Table";
            table1.Borders.Color = Colors.Black;
            table1.Borders.Width = 0.25;
            table1.Borders.Left.Width = 0.5;
            table1.Borders.Right.Width = 0.5;
            table1.Rows.LeftIndent = 0;
            // Before you can add a row, you must define the columns
        }
        
        /// <summary>
        /// Same setup for table2, shared by both line-item printers and the refunded-items printer.
        /// Each call puts a new table in the current section and replaces the field.
        /// </summary>
        private void setLineItemsLayout()
        {
            table2 = section2.AddTable();
            table2.Style = "Table";
            table2.Borders.Color = Colors.Black;
            table2.Borders.Width = 0.25;
            table2.Borders.Left.Width = 0.5;
            table2.Borders.Right.Width = 0.5;
            table2.Rows.LeftIndent = 0;
            // Before you can add a row, you must define the columns
        }


        /// <summary>
        /// Same setup for table3, which only the payment receipt uses.
        /// </summary>
        private void setTable3Layout()
        {
            table3 = section2.AddTable();
            table3.Style = "Table";
            table3.Borders.Color = Colors.Black;
            table3.Borders.Width = 0.25;
            table3.Borders.Left.Width = 0.5;
            table3.Borders.Right.Width = 0.5;
            table3.Rows.LeftIndent = 0;
            // Before you can add a row, you must define the columns
        }

        /// <summary>
        /// Builds the quote's two-row account table: a gray header with white text, then a row of
        /// account name, contact name and quote stage.
        /// </summary>
        public void printAccountDetails_Quote()
        {
            this.setAccountDetailsLayout();


            table1.Borders.Width = 0.75;

            // The AddColumn widths (6 + 4 + 4 + 8 = 22 cm) are replaced below through
            // cell.Column.Width with 160, 125, 125 and 150 points, 560 points in all, about 19.8
            // cm.
            Column column = table1.AddColumn("6cm");
            column.Format.Alignment = ParagraphAlignment.Center;

            column = table1.AddColumn("4cm");
            column = table1.AddColumn("4cm");
            column = table1.AddColumn("8cm");

            // Create the header of the table
            Row row = table1.AddRow();
            row.Shading.Color = Colors.Gray;
            row.Format.Font.Color = Colors.White;
            Cell cell = row.Cells[0];
            cell.Column.Width = 160;
            cell.AddParagraph("Account Name");
            cell = row.Cells[1];
            cell.Column.Width = 125;
            cell.AddParagraph("Contact Name");
            cell = row.Cells[2];
            cell.Column.Width = 125;
            cell.AddParagraph("Quote Stage");
            cell = row.Cells[3];
            cell.AddParagraph("");
            cell.Column.Width = 150;

            // Data row. The fourth cell stays empty, under the blank fourth header.
            Row row1 = table1.AddRow();

            Cell cell1 = row1.Cells[0];
            cell1 = row1.Cells[0];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(accountName));

            cell1 = row1.Cells[1];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(contactName));

            cell1 = row1.Cells[2];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(quoteStage));
        }
        

        /// <summary>
        /// Invoice version of the account table: account name, due date, status and sales order,
        /// with all four data cells filled.
        /// </summary>
        public void printAccountDetails_Invoice()
        {
            this.setAccountDetailsLayout();
            table1.Borders.Width = 0.75;

            // Before you can add a row, you must define the columns
            Column column = table1.AddColumn("6cm");
            column.Format.Alignment = ParagraphAlignment.Center;

            column = table1.AddColumn("4cm");
            column = table1.AddColumn("4cm");
            column = table1.AddColumn("8cm");

            // Create the header of the table
            Row row = table1.AddRow();
            // Gray header row; the header widths again total 560 points.
            row.Shading.Color = Colors.Gray;
            row.Format.Font.Color = Colors.White;
            Cell cell = row.Cells[0];
            cell.Column.Width = 160;
            cell.AddParagraph("Account Name");
            cell = row.Cells[1];
            cell.Column.Width = 125;
            cell.AddParagraph("Due Date");
            cell = row.Cells[2];
            cell.Column.Width = 125;
            cell.AddParagraph("Status");
            cell = row.Cells[3];
            cell.AddParagraph("Sales Order");
            cell.Column.Width = 150;

            // Data row in header order.
            Row row1 = table1.AddRow();

            Cell cell1 = row1.Cells[0];
            cell1 = row1.Cells[0];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(accountName));

            cell1 = row1.Cells[1];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(dueDate));

            cell1 = row1.Cells[2];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(status));

            cell1 = row1.Cells[3];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(salesOrder));
        }

        /// <summary>
        /// Sales order version: the same header as the invoice except for a 'Quote Name' fourth
        /// column filled from quoteName.
        /// </summary>
        public void printAccountDetails_SalesOrder()
        {
            this.setAccountDetailsLayout();
            table1.Borders.Width = 0.75;

            // Before you can add a row, you must define the columns
            Column column = table1.AddColumn("6cm");
            column.Format.Alignment = ParagraphAlignment.Center;

            column = table1.AddColumn("4cm");
            column = table1.AddColumn("4cm");
            column = table1.AddColumn("8cm");

            // Create the header of the table
            Row row = table1.AddRow();
            row.Shading.Color = Colors.Gray;
            row.Format.Font.Color = Colors.White;
            Cell cell = row.Cells[0];
            cell.Column.Width = 160;
            cell.AddParagraph("Account Name");
            cell = row.Cells[1];
            cell.Column.Width = 125;
            cell.AddParagraph("Due Date");
            cell = row.Cells[2];
            cell.Column.Width = 125;
            cell.AddParagraph("Status");
            cell = row.Cells[3];
            cell.AddParagraph("Quote Name");
            cell.Column.Width = 150;

            // Data row matching the four headers.
            Row row1 = table1.AddRow();

            Cell cell1 = row1.Cells[0];
            cell1 = row1.Cells[0];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(accountName));

            cell1 = row1.Cells[1];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(dueDate));

            cell1 = row1.Cells[2];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(status));

            cell1 = row1.Cells[3];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(quoteName));
        }

        /// <summary>
        /// Purchase order version: vendor name, contact name and due date, with a blank fourth
        /// header and an empty fourth data cell.
        /// </summary>
        public void printAccountDetails_PurchaseOrder()
        {
            // Before you can add a row, you must define the columns
            this.setAccountDetailsLayout();
            table1.Borders.Width = 0.75;

            Column column = table1.AddColumn("6cm");
            column.Format.Alignment = ParagraphAlignment.Center;

            column = table1.AddColumn("4cm");
            column = table1.AddColumn("4cm");
            column = table1.AddColumn("8cm");

            // Create the header of the table
            Row row = table1.AddRow();
            row.Shading.Color = Colors.Gray;
            row.Format.Font.Color = Colors.White;
            Cell cell = row.Cells[0];
            cell.Column.Width = 160;
            cell.AddParagraph("Vendor Name");
            cell = row.Cells[1];
            cell.Column.Width = 125;
            cell.AddParagraph("Contact Name");
            cell = row.Cells[2];
            cell.Column.Width = 125;
            cell.AddParagraph("Due Date");
            cell = row.Cells[3];
            cell.AddParagraph("");
            cell.Column.Width = 150;

            // Data row; vendorName takes the first column that the other documents give to
            // accountName.
            Row row1 = table1.AddRow();

            Cell cell1 = row1.Cells[0];
            cell1 = row1.Cells[0];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(vendorName));

            cell1 = row1.Cells[1];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(contactName));

            cell1 = row1.Cells[2];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(dueDate));
        }

        /// <summary>
        /// Builds the payment receipt's one data row under a gray header: invoice number, invoice
        /// date, invoice amount and the amount received.
        /// </summary>
        public void printPaymentFromTable()
        {
            this.setTable3Layout();

            table3.Borders.Width = 0.75;

            // Before you can add a row, you must define the columns
            Column column = table3.AddColumn("6cm");
            column.Format.Alignment = ParagraphAlignment.Center;

            column = table3.AddColumn("4cm");
            column = table3.AddColumn("4cm");
            column = table3.AddColumn("8cm");

            // Create the header of the table
            Row row = table3.AddRow();
            row.Shading.Color = Colors.Gray;
            row.Format.Font.Color = Colors.White;
            Cell cell = row.Cells[0];
            cell.Column.Width = 160;
            cell.AddParagraph("Invoice Number");
            cell = row.Cells[1];
            cell.Column.Width = 125;
            cell.AddParagraph("Invoice Date");
            cell = row.Cells[2];
            cell.Column.Width = 125;
            cell.AddParagraph("Invoice Amount");
            cell = row.Cells[3];
            cell.AddParagraph("Payment Amount");
            cell.Column.Width = 150;

            // The values come from the invoice fields and amountReceived, in header order.
            Row row1 = table3.AddRow();

            Cell cell1 = row1.Cells[0];
            cell1 = row1.Cells[0];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(invoiceNumber));

            cell1 = row1.Cells[1];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(invoiceDate));

            cell1 = row1.Cells[2];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(invoiceAmount));

            cell1 = row1.Cells[3];
            cell1.AddParagraph(StringUtils.emptyStringIfNull(amountReceived));
        }

        /// <summary>
        /// Builds the invoice's item table in table2. A black header comes first, then one row per
        /// ordinary item, then one bold row per refund item, then nine summary rows. The first five
        /// summary rows match printLineItems; the rest add payments, refund and balance.
        /// </summary>
        public void printInvoiceLineItems()
        {
            this.setLineItemsLayout();
            table2.Borders.Width = 0.75;

            // Before you can add a row, you must define the columns
            Column column = table2.AddColumn("2cm");
            column.Format.Alignment = ParagraphAlignment.Center;

            column = table2.AddColumn("5cm");

            column = table2.AddColumn("5cm");
            column = table2.AddColumn("5cm");
            column = table2.AddColumn("5cm");

            // Create the header of the table
            Row row = table2.AddRow();
            // Header row: black shading, with white text set on each cell. Each cell also sets its
            // column's width, 45 + 45 + 325 + 65 + 80 = 560 points, which replaces the 2 + 5 × 4 =
            // 22 cm given to AddColumn.
            row.Shading.Color = Colors.Black;
            Cell cell = row.Cells[0];
            cell.Format.Font.Color = Colors.White;

            cell.Column.Width = 45;
            cell.Format.Font.Color = Colors.White;
            cell.AddParagraph("S/No");

            cell = row.Cells[1];
            cell.Column.Width = 45;
            cell.Format.Font.Color = Colors.White;
            cell.AddParagraph("Quantity");

            cell = row.Cells[2];
            cell.Column.Width = 325;
            cell.Format.Font.Color = Colors.White;
            cell.AddParagraph("Description");

            cell = row.Cells[3];
            cell.Column.Width = 65;
            cell.Format.Font.Color = Colors.White;
            cell.Format.Alignment = ParagraphAlignment.Center;
            cell.AddParagraph("List Price");

            cell = row.Cells[4];
            cell.Column.Width = 80;
            cell.Format.Font.Color = Colors.White;
            cell.Format.Alignment = ParagraphAlignment.Center;
            cell.AddParagraph("Line Total");
            cell.Format.Font.Color = Colors.White;

            // A single counter serves both loops, so refund rows continue the numbering.
            int srNo = 1;

            // foreach throws on a null list; an empty list skips straight to the refund rows.
            foreach (LineItemForPrint lineItem in lineItems)
            {
                row = table2.AddRow();
                row.Format.Font.Color = Colors.Black;

                Cell cell1 = row.Cells[0];
                cell1.AddParagraph(srNo.ToString());

                cell1 = row.Cells[1];
                cell1.AddParagraph(lineItem.getQty());

                cell1 = row.Cells[2];
                cell1.AddParagraph(lineItem.getProductDescription());

                cell1 = row.Cells[3];
                cell1.Format.Alignment = ParagraphAlignment.Center;
                // Price and total are the getters' text after a bare '$'.
                cell1.AddParagraph("$" + lineItem.getListPrice());

                cell1 = row.Cells[4];
                cell1.Format.Alignment = ParagraphAlignment.Center;
                cell1.AddParagraph("$" + lineItem.getLineTotlal());

                // Each item row moves the separator line and the terms block down by one
                // centimetre.
                TERMS_AND_CONDITIONS_FRAME_Y = TERMS_AND_CONDITIONS_FRAME_Y + TAC_INCREMENTER;

                srNo = srNo + 1;
            }

            // Refund rows are bold and numbered on from the items. With three items and two
            // refunds they are numbered 4 and 5, and TERMS_AND_CONDITIONS_FRAME_Y rises by 5 in
            // total.
            foreach (RefundLineItemForPrint lineItemToRefund in refundLineItems)
            {
                row = table2.AddRow();
                row.Format.Font.Color = Colors.Black;
                row.Format.Font.Bold = true;

                Cell cell1 = row.Cells[0];
                cell1.AddParagraph(srNo.ToString());

                cell1 = row.Cells[1];
                cell1.AddParagraph(lineItemToRefund.getQtyToRefund());

                cell1 = row.Cells[2];
                cell1.AddParagraph(lineItemToRefund.getProductName());

                cell1 = row.Cells[3];
                cell1.Format.Alignment = ParagraphAlignment.Center;
                cell1.AddParagraph("$" + lineItemToRefund.getListPrice());

                cell1 = row.Cells[4];
                cell1.Format.Alignment = ParagraphAlignment.Center;
                cell1.AddParagraph("$" + lineItemToRefund.getLineTotlal());

                // Refund rows move the terms block too, one centimetre each.
                TERMS_AND_CONDITIONS_FRAME_Y = TERMS_AND_CONDITIONS_FRAME_Y + TAC_INCREMENTER;

                srNo = srNo + 1;
            }

            // Summary rows: the first three cells get white borders so only the label and value
            // show. The label cell keeps a black right border so the value box is closed on its
            // left.
            row = table2.AddRow();
            row.Format.Font.Color = Colors.Black;

            Cell cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Sub Total");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            // The label cell's borders are all set white first, then its right edge alone is
            // turned black.
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            cell2.AddParagraph("$    " + StringUtils.emptyStringIfNull(subTotal));
            // The value cell keeps black borders on all sides.
            cell2.Borders.Color = Colors.Black;

            row = table2.AddRow();

            cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Discount");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            cell2.AddParagraph("$    " + StringUtils.emptyStringIfNull(discount));
            cell2.Borders.Color = Colors.Black;

            row = table2.AddRow();

            cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Tax");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            cell2.AddParagraph("$    " + StringUtils.emptyStringIfNull(tax));
            cell2.Borders.Color = Colors.Black;

            row = table2.AddRow();

            cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Adjustment");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            cell2.AddParagraph("$    " + StringUtils.emptyStringIfNull(adjustment));
            cell2.Borders.Color = Colors.Black;

            row = table2.AddRow();

            cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Grand Total");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            cell2.AddParagraph("$    " + StringUtils.emptyStringIfNull(grandTotal));
            cell2.Borders.Color = Colors.Black;

            row = table2.AddRow();
            // This row alone has red text. Its colour is set on the row, and the next row sets
            // black again.
            row.Format.Font.Color = Colors.Red;

            cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Last Payment Made");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            // Deduction rows use a '(-)   $ ' prefix and pass the value through
            // StringUtils.zeroIfNullOrEmpty, unlike the totals above, which use emptyStringIfNull.
            cell2.AddParagraph("(-)   $ " + StringUtils.zeroIfNullOrEmpty(lastPaymentAmount));
            cell2.Borders.Color = Colors.Black;

            row = table2.AddRow();
            row.Format.Font.Color = Colors.Black;

            cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Total Payments Made");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            // Same prefix and helper for the total of payments made.
            cell2.AddParagraph("(-)   $ " + StringUtils.zeroIfNullOrEmpty(totalPaymentsAmount));
            cell2.Borders.Color = Colors.Black;

            row = table2.AddRow();
            row.Format.Font.Color = Colors.Black;

            cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Last Refund Amount");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            // refundAmount here is the value stored by setRefundAmount, already given two decimals
            // if it had none.
            cell2.AddParagraph("(-)   $ " + StringUtils.zeroIfNullOrEmpty(refundAmount));
            cell2.Borders.Color = Colors.Black;

            row = table2.AddRow();

            cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Balance Due");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            // balanceDue is the value stored by setBalanceDue, so a plain "0" prints as 0.00.
            cell2.AddParagraph("$    " + StringUtils.zeroIfNullOrEmpty(balanceDue));
            cell2.Borders.Color = Colors.Black;
        }

        /// <summary>
        /// Builds the refund receipt's item table in table2: the same header layout as the other
        /// item tables, with refund-specific labels, then one bold row per specified refund item
        /// and no summary rows.
        /// </summary>
        public void printSpecifiedRefundedLineItems()
        {
            this.setLineItemsLayout();

            table2.Borders.Width = 0.75;

            // Before you can add a row, you must define the columns
            Column column = table2.AddColumn("2cm");
            column.Format.Alignment = ParagraphAlignment.Center;

            column = table2.AddColumn("5cm");

            column = table2.AddColumn("5cm");
            column = table2.AddColumn("5cm");
            column = table2.AddColumn("5cm");

            // Create the header of the table
            Row row = table2.AddRow();
            row.Shading.Color = Colors.Black;
            Cell cell = row.Cells[0];
            cell.Format.Font.Color = Colors.White;

            cell.Column.Width = 45;
            cell.Format.Font.Color = Colors.White;
            cell.AddParagraph("S/No");

            cell = row.Cells[1];
            cell.Column.Width = 45;
            cell.Format.Font.Color = Colors.White;
            cell.AddParagraph("Quantity Refunded");

            cell = row.Cells[2];
            cell.Column.Width = 325;
            cell.Format.Font.Color = Colors.White;
            cell.AddParagraph("Product Name");

            cell = row.Cells[3];
            cell.Column.Width = 65;
            cell.Format.Font.Color = Colors.White;
            cell.Format.Alignment = ParagraphAlignment.Center;
            cell.AddParagraph("List Price");

            cell = row.Cells[4];
            cell.Column.Width = 80;
            cell.Format.Font.Color = Colors.White;
            cell.Format.Alignment = ParagraphAlignment.Center;
            cell.AddParagraph("Line Total");
            cell.Format.Font.Color = Colors.White;

            int srNo = 1;

            // foreach throws if setSpecifiedRefundLineItems was never called or was given null.
            foreach (RefundLineItemForPrint lineItemToRefund in specifiedRefundLineItems)
            {
                row = table2.AddRow();
                row.Format.Font.Color = Colors.Black;
                row.Format.Font.Bold = true;

                Cell cell1 = row.Cells[0];
                cell1.AddParagraph(srNo.ToString());

                cell1 = row.Cells[1];
                cell1.AddParagraph(lineItemToRefund.getQtyToRefund());

                cell1 = row.Cells[2];
                cell1.AddParagraph(lineItemToRefund.getProductName());

                cell1 = row.Cells[3];
                cell1.Format.Alignment = ParagraphAlignment.Center;
                cell1.AddParagraph("$" + lineItemToRefund.getListPrice());

                cell1 = row.Cells[4];
                cell1.Format.Alignment = ParagraphAlignment.Center;
                cell1.AddParagraph("$" + lineItemToRefund.getLineTotlal());

                // Raises TERMS_AND_CONDITIONS_FRAME_Y even though the refund receipt draws no
                // terms block. A quote, order or invoice built later by the same instance
                // therefore places its terms lower.
                TERMS_AND_CONDITIONS_FRAME_Y = TERMS_AND_CONDITIONS_FRAME_Y + TAC_INCREMENTER;

                srNo = srNo + 1;
            }
        }

        /// <summary>
        /// Builds the item table for quotes, sales orders and purchase orders. The header and item
        /// rows match printInvoiceLineItems, and the five summary rows run from sub total to grand
        /// total.
        /// </summary>
        public void printLineItems()
        {
            this.setLineItemsLayout();
            table2.Borders.Width = 0.75;

            // Before you can add a row, you must define the columns
            Column column = table2.AddColumn("2cm");
            column.Format.Alignment = ParagraphAlignment.Center;

            column = table2.AddColumn("5cm");

            column = table2.AddColumn("5cm");
            column = table2.AddColumn("5cm");
            column = table2.AddColumn("5cm");

            // Create the header of the table
            Row row = table2.AddRow();
            row.Shading.Color = Colors.Black;
            Cell cell = row.Cells[0];
            cell.Format.Font.Color = Colors.White;

            cell.Column.Width = 45;
            cell.Format.Font.Color = Colors.White;
            cell.AddParagraph("S/No");

            cell = row.Cells[1];
            cell.Column.Width = 45;
            cell.Format.Font.Color = Colors.White;
            cell.AddParagraph("Quantity");

            cell = row.Cells[2];
            cell.Column.Width = 325;
            cell.Format.Font.Color = Colors.White;
            cell.AddParagraph("Description");

            cell = row.Cells[3];
            cell.Column.Width = 65;
            cell.Format.Font.Color = Colors.White;
            cell.Format.Alignment = ParagraphAlignment.Center;
            cell.AddParagraph("List Price");

            cell = row.Cells[4];
            cell.Column.Width = 80;
            cell.Format.Font.Color = Colors.White;
            cell.Format.Alignment = ParagraphAlignment.Center;
            cell.AddParagraph("Line Total");
            cell.Format.Font.Color = Colors.White;

            int srNo = 1;

            // foreach requires lineItems to be non-null; an empty list leaves only the header and
            // summary rows.
            foreach (LineItemForPrint lineItem in lineItems)
            {
                row = table2.AddRow();
                row.Format.Font.Color = Colors.Black;

                Cell cell1 = row.Cells[0];
                cell1.AddParagraph(srNo.ToString());

                cell1 = row.Cells[1];
                cell1.AddParagraph(lineItem.getQty());

                cell1 = row.Cells[2];
                cell1.AddParagraph(lineItem.getProductDescription());

                cell1 = row.Cells[3];
                cell1.Format.Alignment = ParagraphAlignment.Center;
                cell1.AddParagraph("$" + lineItem.getListPrice());

                cell1 = row.Cells[4];
                cell1.Format.Alignment = ParagraphAlignment.Center;
                cell1.AddParagraph("$" + lineItem.getLineTotlal());

                // One centimetre further down for the separator and terms block per item row.
                TERMS_AND_CONDITIONS_FRAME_Y = TERMS_AND_CONDITIONS_FRAME_Y + TAC_INCREMENTER;

                srNo = srNo + 1;
            }

            // Summary rows follow the same border scheme as in printInvoiceLineItems: blank first
            // three cells, a label with a black right edge, and a boxed value.
            row = table2.AddRow();
            row.Format.Font.Color = Colors.Black;

            Cell cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Sub Total");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            cell2.AddParagraph("$    " + StringUtils.emptyStringIfNull(subTotal));
            cell2.Borders.Color = Colors.Black;

            row = table2.AddRow();

            cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Discount");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            cell2.AddParagraph("$    " + StringUtils.emptyStringIfNull(discount));
            cell2.Borders.Color = Colors.Black;

            row = table2.AddRow();

            cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Tax");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            cell2.AddParagraph("$    " + StringUtils.emptyStringIfNull(tax));
            cell2.Borders.Color = Colors.Black;

            row = table2.AddRow();

            cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Adjustment");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            cell2.AddParagraph("$    " + StringUtils.emptyStringIfNull(adjustment));
            cell2.Borders.Color = Colors.Black;

            row = table2.AddRow();

            cell2 = row.Cells[0];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[1];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[2];
            cell2.Borders.Color = Colors.White;

            cell2 = row.Cells[3];
            cell2.AddParagraph("Grand Total");
            cell2.Format.Alignment = ParagraphAlignment.Right;
            cell2.Borders.Style = MigraDoc.DocumentObjectModel.BorderStyle.Single;
            cell2.Borders.Color = Colors.White;
            cell2.Borders.Right.Color = Colors.Black;

            cell2 = row.Cells[4];
            cell2.Format.Alignment = ParagraphAlignment.Center;
            cell2.AddParagraph("$    " + StringUtils.emptyStringIfNull(grandTotal));
            cell2.Borders.Color = Colors.Black;
        }



        /// <summary>
        /// Adds a 20 × 4 cm frame that the generate methods draw with a 26 cm width at
        /// TERMS_AND_CONDITIONS_FRAME_Y, after the line-item rows have moved that value down.
        /// </summary>
        public void printTermsAndConditions()
        {
            termsAndConditionsFrame = section2.AddTextFrame();
            termsAndConditionsFrame.Height = "4.0cm";
            termsAndConditionsFrame.Width = "20.0cm";
            termsAndConditionsFrame.Left = ShapePosition.Left;
            termsAndConditionsFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            termsAndConditionsFrame.Top = "5.0cm";
            termsAndConditionsFrame.RelativeVertical = RelativeVertical.Page;
            // Three paragraphs: the fixed heading, an empty paragraph that leaves a blank line,
            // then the stored terms text.
            paragraph2 = termsAndConditionsFrame.AddParagraph("Terms and Conditions:"); 
            paragraph2 = termsAndConditionsFrame.AddParagraph(); 
            paragraph2 = termsAndConditionsFrame.AddParagraph(StringUtils.emptyStringIfNull(termsAndConditions));
        }

        /// <summary>
        /// Adds the closing 'Thank you' frame; every page builder calls this last.
        /// </summary>
        public void printFooter()
        {
            footerFrame = section2.AddTextFrame();
            footerFrame.Height = "3.0cm";
            footerFrame.Width = "7.0cm";
            footerFrame.Left = ShapePosition.Left;
            footerFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            footerFrame.Top = "5.0cm";
            footerFrame.RelativeVertical = RelativeVertical.Page;
            paragraph2 = footerFrame.AddParagraph("Thank you for your business!");           
        }
    }
}
