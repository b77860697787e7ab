/*
 * Loads one invoice by its number and builds the invoice detail view from it. A single joined
 * query supplies the header values; each one becomes a label control paired with a value control,
 * the value control is stored in fieldValueControls, and many of the same values are also handed
 * to a new PdfUtils for printing. Two more queries fill the line-item and refund flow panels and
 * the matching print lists, and EditTableUtils lookups supply the payment, refund and balance
 * figures for the footer. The main reader stays open until the footer columns have been read from
 * it. At the end, the controls are placed into the layout panels, their events are wired, and the
 * module panels are enabled or disabled according to refund eligibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using MigraDoc.DocumentObjectModel.Shapes;
using CrmDemo.Controls;
using CrmDemo.DataModel;
using PayPal;
namespace CrmDemo
{
    #region CRM
    public partial class frmCRM : System.Windows.Forms.Form
    {
        #region invoice helper
        /// <summary>
        /// Fills the invoice view for invoice number id. The same id is used in all three queries,
        /// in every FieldValueKey, and in the EditTableUtils payment lookups. If the invoice query
        /// returns no row, the method returns before touching the panels, fieldValueControls or the
        /// form's pdf, so whatever was shown before stays on screen.
        /// </summary>
        private void populateInvoiceFields(Int64 id)
        {
            // Same SELECT text as the query passed to sqlDataReader below, with the invoice number
            // appended after the where clause.
            string invoiceQuery = "select inv.InvoiceNumber, ua.FirstName + ' ' + ua.LastName As FullName, inv.Subject, inv.SONumber, inv.PurchaseOrder," +
                "inv.InvoiceDate, inv.DueDate, inv.ExciseDuty, ins.Status, inv.SalesCommission, c.ContactId," +
                "c.FirstName + ' ' + c.LastName As ContactName, a.AccountId, a.AccountName, " +
                "   inv.BillingStreet, inv.BillingCity, inv.BillingState," +
                "inv.BillingZip, inv.BillingCountry, inv.ShippingStreet, inv.ShippingCity, inv.ShippingState, " +
                " inv.ShippingZip,  inv.ShippingCountry, inv.SubTotal, inv.Discount,inv.Tax,inv.AdjustmentPlusOrMinus, inv.Adjustment," +
                "inv.GrandTotal,  inv.TermsAndConditions, inv.Description, inv.Created,  inv.Modified, " +
                "c.Email, c.Fax,  ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, inv.BalanceDue, pt.Term As PaymentTerm, a.Credits , ua.UserId, ua2.UserId" +
                " from Invoice inv " +
                " inner join UserAccount ua on inv.InvoiceOwnerId = ua.UserId " +
                " left outer join SalesOrder so on inv.SONumber = so.SONumber  " +
                " left outer join Contact c on inv.ContactId = c.ContactId    " +
                " left outer join Account a on inv.AccountId = a.AccountId    " +
                "left outer join InvoiceStatus ins on inv.StatusId = ins.Id   " +
                " left outer join UserAccount ua2 on inv.ModifiedBy = ua2.UserId " +
                " left outer join PaymentTerm pt on inv.PaymentTermId = pt.Id" +
                " where inv.InvoiceNumber =  " + id;

            // Sets the form's conn field before any reader is opened. All three readers in this
            // method are obtained through sqlDataReader after this assignment.
            conn = CrmDatabase.GetConnection();
            // Column ordinals used by every read below: 0 InvoiceNumber, 1 owner name, 2 Subject,
            // 3 SONumber, 4 PurchaseOrder, 5 InvoiceDate, 6 DueDate, 7 ExciseDuty, 8 Status, 9
            // SalesCommission, 10 ContactId, 11 contact name, 12 AccountId, 13 AccountName, 14–18
            // billing street to country, 19–23 shipping street to country, 24 SubTotal, 25
            // Discount, 26 Tax, 27 AdjustmentPlusOrMinus, 28 Adjustment, 29 GrandTotal, 30 Terms,
            // 31 Description, 32 Created, 33 Modified, 34 Email, 35 Fax, 36 modifier name, 37
            // BalanceDue, 38 PaymentTerm, 39 Credits, 40 owner UserId, 41 modifier UserId.
            // Inserting or reordering a column shifts every later index.
            SqlDataReader reader = sqlDataReader(
            #region Query
                "select inv.InvoiceNumber, ua.FirstName + ' ' + ua.LastName As FullName, inv.Subject, inv.SONumber, inv.PurchaseOrder," +
                "inv.InvoiceDate, inv.DueDate, inv.ExciseDuty, ins.Status, inv.SalesCommission, c.ContactId," +
                "c.FirstName + ' ' + c.LastName As ContactName, a.AccountId, a.AccountName, " +
                "   inv.BillingStreet, inv.BillingCity, inv.BillingState," +
                "inv.BillingZip, inv.BillingCountry, inv.ShippingStreet, inv.ShippingCity, inv.ShippingState, " +
                " inv.ShippingZip,  inv.ShippingCountry, inv.SubTotal, inv.Discount,inv.Tax,inv.AdjustmentPlusOrMinus, inv.Adjustment," +
                "inv.GrandTotal,  inv.TermsAndConditions, inv.Description, inv.Created,  inv.Modified, " +
                "c.Email, c.Fax,  ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, inv.BalanceDue, pt.Term As PaymentTerm, a.Credits , ua.UserId, ua2.UserId" +
                " from Invoice inv " +
                " inner join UserAccount ua on inv.InvoiceOwnerId = ua.UserId " +
                " left outer join SalesOrder so on inv.SONumber = so.SONumber  " +
                " left outer join Contact c on inv.ContactId = c.ContactId    " +
                " left outer join Account a on inv.AccountId = a.AccountId    " +
                "left outer join InvoiceStatus ins on inv.StatusId = ins.Id   " +
                " left outer join UserAccount ua2 on inv.ModifiedBy = ua2.UserId " +
                " left outer join PaymentTerm pt on inv.PaymentTermId = pt.Id" +
                " where inv.InvoiceNumber =  ", id
            #endregion
            );
            // The reads below assume exactly this one row is current. A row only comes back if the
            // invoice number exists and its InvoiceOwnerId matches a UserAccount, because that
            // join is inner. The contact is joined on the invoice's ContactId, so contact name, id,
            // email and fax all come from the invoice's own contact.
            if (!reader.Read())
            {
                // Closes the reader before the early return, because nothing later in the method
                // runs to close it on this path.
                reader.Close();
                return;
            }
            
            // Numbering for the field-name labels only. Each new FieldNameLabelControl takes the
            // next value, so Invoice Number gets 0 and Last Payment Amount gets 34. The value
            // controls use the separate counter key2.
            int key = 0;

            //contact email & fax
            //populate before building pdf
            contact_email = DataReaderUtils.GetStringOrNull(reader, 34);
            // Email (34) and fax (35) come from the left-joined Contact row, so they have no data
            // when the invoice has no matching contact. They are stored in form fields rather than
            // in value controls.
            contact_fax = DataReaderUtils.GetStringOrNull(reader, 35);

            //INVOICE FIELDS:
            FieldNameLabelControl Invoice_lblInvoiceNumber_Key = new FieldNameLabelControl(key++);
            // The labels are built first and used only at placement time. The first six labels
            // belong to the header panel. The rest belong to the module-info, address, terms and
            // description panels, in the order they are added there.
            Invoice_lblInvoiceNumber_Key.setFieldNameLabel("Invoice Number");

            FieldNameLabelControl Invoice_lblInvoiceDate_Key = new FieldNameLabelControl(key++);
            Invoice_lblInvoiceDate_Key.setFieldNameLabel("Invoice Date");

            FieldNameLabelControl Invoice_lblDueDate_Key = new FieldNameLabelControl(key++);
            Invoice_lblDueDate_Key.setFieldNameLabel("Due Date");

            FieldNameLabelControl Invoice_lblGrandTotal_Key = new FieldNameLabelControl(key++);
            Invoice_lblGrandTotal_Key.setFieldNameLabel("Grand Total");
            
            FieldNameLabelControl Invoice_lblAccountName_Key = new FieldNameLabelControl(key++);
            // The asterisk is part of the label text, while setRequired marks the control itself.
            // The Subject label and the second Account Name label set both in the same way.
            Invoice_lblAccountName_Key.setFieldNameLabel("*Account Name");
            Invoice_lblAccountName_Key.setRequired(true);

            FieldNameLabelControl Invoice_lblBalanceDue_Key = new FieldNameLabelControl(key++);
            Invoice_lblBalanceDue_Key.setFieldNameLabel("Balance Due");

            FieldNameLabelControl Invoice_lblInvoiceOwner_Key = new FieldNameLabelControl(key++);
            Invoice_lblInvoiceOwner_Key.setFieldNameLabel("Invoice Owner");

            // A second Invoice Number label is needed because the field appears in both tlpHeader
            // and tlpModuleInfo. A WinForms control has only one parent, and adding it to another
            // container's Controls moves it out of the first. The same reasoning applies to the
            // other "2" controls.
            FieldNameLabelControl Invoice_lblInvoiceNumber_Key2 = new FieldNameLabelControl(key++);
            Invoice_lblInvoiceNumber_Key2.setFieldNameLabel("Invoice Number");

            FieldNameLabelControl Invoice_lblSubject_Key = new FieldNameLabelControl(key++);
            Invoice_lblSubject_Key.setFieldNameLabel("*Subject");
            Invoice_lblSubject_Key.setRequired(true);

            FieldNameLabelControl Invoice_lblSalesOrder_Key = new FieldNameLabelControl(key++);
            Invoice_lblSalesOrder_Key.setFieldNameLabel("Sales Order");
            
            // Second Invoice Date label, for the module-info panel. The first one is placed in the
            // header.
            FieldNameLabelControl Invoice_lblInvoiceDate_Key2 = new FieldNameLabelControl(key++);
            Invoice_lblInvoiceDate_Key2.setFieldNameLabel("Invoice Date");

            FieldNameLabelControl Invoice_lblPurchaseOrder_Key = new FieldNameLabelControl(key++);
            Invoice_lblPurchaseOrder_Key.setFieldNameLabel("Purchase Order");

            FieldNameLabelControl Invoice_lblDueDate_Key2 = new FieldNameLabelControl(key++);
            Invoice_lblDueDate_Key2.setFieldNameLabel("Due Date");

            FieldNameLabelControl Invoice_lblExciseDuty_Key = new FieldNameLabelControl(key++);
            Invoice_lblExciseDuty_Key.setFieldNameLabel("Excise Duty");

            FieldNameLabelControl Invoice_lblSalesCommission_Key = new FieldNameLabelControl(key++);
            Invoice_lblSalesCommission_Key.setFieldNameLabel("Sales Commission");
            
            FieldNameLabelControl Invoice_lblStatus_Key = new FieldNameLabelControl(key++);
            Invoice_lblStatus_Key.setFieldNameLabel("Status");

            // Second required Account Name label, for the module-info panel, where it sits beside
            // the account link control instead of the header's plain label.
            FieldNameLabelControl Invoice_lblAccountName_Key2 = new FieldNameLabelControl(key++);
            Invoice_lblAccountName_Key2.setFieldNameLabel("*Account Name");
            Invoice_lblAccountName_Key2.setRequired(true);

            // Label text is "Created By". Its value control shows the owner's name as a link and
            // the Created timestamp as a label.
            FieldNameLabelControl Invoice_lblCreated_Key = new FieldNameLabelControl(key++);
            Invoice_lblCreated_Key.setFieldNameLabel("Created By");

            FieldNameLabelControl Invoice_lblContactName_Key = new FieldNameLabelControl(key++);
            Invoice_lblContactName_Key.setFieldNameLabel("Contact Name");
            
            FieldNameLabelControl Invoice_lblModified_Key = new FieldNameLabelControl(key++);
            Invoice_lblModified_Key.setFieldNameLabel("Modified By");

            // The address labels alternate billing and shipping (Street, City, State, Zip,
            // Country). They are added to tlpAddressInfo in exactly this interleaved order.
            FieldNameLabelControl Invoice_lblBillingStreet_Key = new FieldNameLabelControl(key++);
            Invoice_lblBillingStreet_Key.setFieldNameLabel("Billing Street");

            FieldNameLabelControl Invoice_lblShippingStreet_Key = new FieldNameLabelControl(key++);
            Invoice_lblShippingStreet_Key.setFieldNameLabel("Shipping Street");

            FieldNameLabelControl Invoice_lblBillingCity_Key = new FieldNameLabelControl(key++);
            Invoice_lblBillingCity_Key.setFieldNameLabel("Billing City");

            FieldNameLabelControl Invoice_lblShippingCity_Key = new FieldNameLabelControl(key++);
            Invoice_lblShippingCity_Key.setFieldNameLabel("Shipping City");

            FieldNameLabelControl Invoice_lblBillingState_Key = new FieldNameLabelControl(key++);
            Invoice_lblBillingState_Key.setFieldNameLabel("Billing State");

            FieldNameLabelControl Invoice_lblShippingState_Key = new FieldNameLabelControl(key++);
            Invoice_lblShippingState_Key.setFieldNameLabel("Shipping State");

            FieldNameLabelControl Invoice_lblBillingZip__Key = new FieldNameLabelControl(key++);
            Invoice_lblBillingZip__Key.setFieldNameLabel("Billing Zip");

            FieldNameLabelControl Invoice_lblShippingZip_Key = new FieldNameLabelControl(key++);
            Invoice_lblShippingZip_Key.setFieldNameLabel("Shipping Zip");

            FieldNameLabelControl Invoice_lblBillingCountry_Key = new FieldNameLabelControl(key++);
            Invoice_lblBillingCountry_Key.setFieldNameLabel("Billing Country");

            FieldNameLabelControl Invoice_lblShippingCountry_Key = new FieldNameLabelControl(key++);
            Invoice_lblShippingCountry_Key.setFieldNameLabel("Shipping Country");
            
            // The Description label is built before the Terms label, but the two go into different
            // panels (tlpDescriptionInfo and tlpTermsAndConditions), so their relative order here
            // does not affect placement.
            FieldNameLabelControl Invoice_lblDescription_Key = new FieldNameLabelControl(key++);
            Invoice_lblDescription_Key.setFieldNameLabel("Description");
            
            FieldNameLabelControl Invoice_lblTermsAndConditions_Key = new FieldNameLabelControl(key++);
            Invoice_lblTermsAndConditions_Key.setFieldNameLabel("Terms And Conditions");

            FieldNameLabelControl Invoice_lblBalanceDue_Key2 = new FieldNameLabelControl(key++);
            Invoice_lblBalanceDue_Key2.setFieldNameLabel("Balance Due");
            
            FieldNameLabelControl Invoice_lblPaymentTerm_Key = new FieldNameLabelControl(key++);
            Invoice_lblPaymentTerm_Key.setFieldNameLabel("Payment Term");

            
            // Paired with the value control that holds the result of
            // getLastPaymentByInvoiceNumber. That value does not come from the invoice query.
            FieldNameLabelControl Invoice_lblPaymentAmount_Key = new FieldNameLabelControl(key++);
            Invoice_lblPaymentAmount_Key.setFieldNameLabel("Last Payment Amount");

            // Counter passed as the first argument of each FieldValueKey, in construction order:
            // header controls take 0–5, module-info controls 6–22, address 23–32, terms 33 and
            // description 34. fieldValueControls is indexed by each key's getKey() result.
            int key2 = 0;
            // Module string passed, together with id, to every FieldValueKey built below.
            string moduleIdString = "Invoice";
            // Scratch string reused for every field. Each key and control receives whatever value
            // holds at the moment it is constructed, so the order of the reassignments matters.
            // This is most visible in the Created By and Modified By blocks, which change value
            // mid-block.
            String value;

            #region build pdf
            // A new PdfUtils replaces the form's pdf on every successful load, so print data from
            // a previously shown invoice is not carried over. The company details and logo come
            // from form fields, not from the query.
            pdf = new PdfUtils();
            pdf.setTitle("Invoice");
            pdf.setCompanyName(companyName);
            pdf.setCompanyStreet(companyStreet);
            pdf.setCompanyCity(companyCity);
            pdf.setCompanyState(companyState);
            pdf.setCompanyZip(companyZip);
            pdf.setCompanyPhone(companyPhone);
            pdf.setCompanyFax(companyFax);
            pdf.setLogoFileName(logoFileName);



            #endregion

            //Invoice Number
            value = DataReaderUtils.GetInt64OrNull(reader, 0).ToString();
            // The key bundles the sequence number, the invoice number, the module string, the
            // field name and the data type. The "" + concatenation turns each Invoice and
            // DataTypes member into its string form.
            FieldValueKey Invoice_fvc_InvoiceNumber_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.InvoiceNumber, value, "" + DataTypes.WholeNumber);
            FieldValueLabelControl Invoice_fvc_InvoiceNumber = new FieldValueLabelControl(Invoice_fvc_InvoiceNumber_Key);
            Invoice_fvc_InvoiceNumber.setFieldName("" + Invoice.InvoiceNumber); // important! used for updating
            Invoice_fvc_InvoiceNumber.setFieldValueLabel(value);
            // The slot in fieldValueControls is chosen by the key's getKey(), so every value
            // control built below occupies its own entry.
            fieldValueControls[Invoice_fvc_InvoiceNumber_Key.getKey()] = Invoice_fvc_InvoiceNumber;

            //Invoice Date
            value = DataReaderUtils.GetDateTimeOrNull(reader, 5);
            // Dates are read as strings through GetDateTimeOrNull and keyed as Alphanumeric.
            // FieldValueEditableControl5 is the control type used for all four date fields, and
            // those four are the ones registered with registerHeaderEditableEvents5.
            FieldValueKey Invoice_fvc_InvoiceDate_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.InvoiceDate, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl5 Invoice_fvc_InvoiceDate = new FieldValueEditableControl5(Invoice_fvc_InvoiceDate_Key);
            Invoice_fvc_InvoiceDate.setFieldName("" + Invoice.InvoiceDate);
            Invoice_fvc_InvoiceDate.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_InvoiceDate_Key.getKey()] = Invoice_fvc_InvoiceDate;
            

            //Due Date
            value = DataReaderUtils.GetDateTimeOrNull(reader, 6);
            FieldValueKey Invoice_fvc_DueDate_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.DueDate, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl5 Invoice_fvc_DueDate = new FieldValueEditableControl5(Invoice_fvc_DueDate_Key);
            Invoice_fvc_DueDate.setFieldName("" + Invoice.DueDate);
            Invoice_fvc_DueDate.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_DueDate_Key.getKey()] = Invoice_fvc_DueDate;

            //Grand Total
            value = DataReaderUtils.GetDecimalOrNull(reader, 29);
            // Grand Total is a read-only FieldValueLabelControl with Numeric type. Because it is a
            // label control, it is not passed to any register call at the end.
            FieldValueKey Invoice_fvc_GrandTotal_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.GrandTotal, value, "" + DataTypes.Numeric);
            FieldValueLabelControl Invoice_fvc_GrandTotal = new FieldValueLabelControl(Invoice_fvc_GrandTotal_Key);
            Invoice_fvc_GrandTotal.setFieldName("" + Invoice.GrandTotal); // important! used for updating
            Invoice_fvc_GrandTotal.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_GrandTotal_Key.getKey()] = Invoice_fvc_GrandTotal;

            //Account Name
            value = DataReaderUtils.GetStringOrNull(reader, 13);
            // The control displays the account name (column 13), but its key names the AccountId
            // field with WholeNumber type. The module-info account link uses the same pairing.
            FieldValueKey Invoice_fvc_AccountName_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.AccountId, value, "" + DataTypes.WholeNumber);
            FieldValueLabelControl Invoice_fvc_AccountName = new FieldValueLabelControl(Invoice_fvc_AccountName_Key);
            Invoice_fvc_AccountName.setFieldName("" + Invoice.AccountId); // important! used for updating
            Invoice_fvc_AccountName.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_AccountName_Key.getKey()] = Invoice_fvc_AccountName;

            //Balance Due
            value = DataReaderUtils.GetDecimalOrNull(reader, 37);
            // Header balance due is read from the stored BalanceDue column (37). The footer text
            // box instead shows the figure from getBalanceDueByInvoiceNumber.
            FieldValueKey Invoice_fvc_BalanceDue_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.BalanceDue, value, "" + DataTypes.Numeric);
            FieldValueLabelControl Invoice_fvc_BalanceDue = new FieldValueLabelControl(Invoice_fvc_BalanceDue_Key);
            Invoice_fvc_BalanceDue.setFieldName("" + Invoice.BalanceDue); // important! used for updating
            Invoice_fvc_BalanceDue.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_BalanceDue_Key.getKey()] = Invoice_fvc_BalanceDue;

            //Invoice Owner
            lblName.Text = DataReaderUtils.GetStringOrNull(reader, 2);
            // lblName takes column 2, the subject. The owner's name for the link below comes from
            // column 1.
            value = DataReaderUtils.GetStringOrNull(reader, 1);
            // Owner link: the text is the owner's full name, and the module id is column 40
            // (ua.UserId). Because UserAccount is inner-joined, both always come from an existing
            // user row.
            FieldValueKey Invoice_fvc_InvoiceOwner_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.InvoiceOwner, value, "" + DataTypes.Alphanumeric);
            FieldValueLinkControl Invoice_fvc_InvoiceOwner = new FieldValueLinkControl(Invoice_fvc_InvoiceOwner_Key);
            Invoice_fvc_InvoiceOwner.setFieldName("" + Invoice.InvoiceOwner);
            Invoice_fvc_InvoiceOwner.setFieldValueLink(value);
            Invoice_fvc_InvoiceOwner.setModule(ModuleLink.UserAccount.ToString());
            Invoice_fvc_InvoiceOwner.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 40));
            fieldValueControls[Invoice_fvc_InvoiceOwner_Key.getKey()] = Invoice_fvc_InvoiceOwner;


            //Invoice Number
            value = DataReaderUtils.GetInt64OrNull(reader, 0).ToString();
            // The module-info Invoice Number read is the value sent to the pdf. The header copy
            // above is used only for display.
            pdf.setInvoiceNumber(value);
            FieldValueKey Invoice_fvc_InvoiceNumber_Key2 = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.InvoiceNumber, value, "" + DataTypes.WholeNumber);
            FieldValueLabelControl Invoice_fvc_InvoiceNumber2 = new FieldValueLabelControl(Invoice_fvc_InvoiceNumber_Key2);
            Invoice_fvc_InvoiceNumber2.setFieldName("" + Invoice.InvoiceNumber); // important! used for updating
            Invoice_fvc_InvoiceNumber2.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_InvoiceNumber_Key2.getKey()] = Invoice_fvc_InvoiceNumber2;

            //Subject
            value = DataReaderUtils.GetStringOrNull(reader, 2);
            FieldValueKey Invoice_fvc_Subject_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.Subject, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_Subject = new FieldValueEditableControl(Invoice_fvc_Subject_Key);
            // Subject is the only value control marked required, and it is also multiline.
            Invoice_fvc_Subject.setRequired(true);
            Invoice_fvc_Subject.enableMultiline();
            Invoice_fvc_Subject.setFieldName("" + Invoice.Subject);
            Invoice_fvc_Subject.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_Subject_Key.getKey()] = Invoice_fvc_Subject;

            //Sales Order
            value = DataReaderUtils.GetInt64OrNull(reader, 3).ToString();
            pdf.setSalesOrder(value);
            FieldValueKey Invoice_fvc_SalesOrder_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.SONumber, value, "" + DataTypes.WholeNumber);
            FieldValueLinkControl Invoice_fvc_SalesOrder = new FieldValueLinkControl(Invoice_fvc_SalesOrder_Key);
            Invoice_fvc_SalesOrder.setFieldName("" + Invoice.SONumber);
            Invoice_fvc_SalesOrder.setFieldValueLink(value);
            Invoice_fvc_SalesOrder.setModule(ModuleLink.SalesOrder.ToString());
            // Link target is the same SONumber column, read again as Int64, with SalesOrder as the
            // module.
            Invoice_fvc_SalesOrder.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 3));
            fieldValueControls[Invoice_fvc_SalesOrder_Key.getKey()] = Invoice_fvc_SalesOrder;
 

            //Invoice Date
            value = DataReaderUtils.GetDateTimeOrNull(reader, 5);
            // Invoice date from column 5 goes to the pdf alongside the module-info date control.
            pdf.setInvoiceDate(value);
            FieldValueKey Invoice_fvc_InvoiceDate_Key2 = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.InvoiceDate, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl5 Invoice_fvc_InvoiceDate2 = new FieldValueEditableControl5(Invoice_fvc_InvoiceDate_Key2);
            Invoice_fvc_InvoiceDate2.setFieldName("" + Invoice.InvoiceDate);
            Invoice_fvc_InvoiceDate2.setFieldValueLabel(value);
            pdf.setInvoiceDate(value);
            fieldValueControls[Invoice_fvc_InvoiceDate_Key2.getKey()] = Invoice_fvc_InvoiceDate2;

            //Purchase Order
            value = DataReaderUtils.GetStringOrNull(reader, 4);
            FieldValueKey Invoice_fvc_PurchaseOrder_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.PurchaseOrder, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_PurchaseOrder = new FieldValueEditableControl(Invoice_fvc_PurchaseOrder_Key);
            Invoice_fvc_PurchaseOrder.setFieldName("" + Invoice.PurchaseOrder);
            Invoice_fvc_PurchaseOrder.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_PurchaseOrder_Key.getKey()] = Invoice_fvc_PurchaseOrder;

            //Due Date
            value = DataReaderUtils.GetDateTimeOrNull(reader, 6);
            // The pdf due date comes from the same column 6 read that feeds the module-info
            // due-date control.
            pdf.setDueDate(value);
            FieldValueKey Invoice_fvc_DueDate_Key2 = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.DueDate, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl5 Invoice_fvc_DueDate2 = new FieldValueEditableControl5(Invoice_fvc_DueDate_Key2);
            Invoice_fvc_DueDate2.setFieldName("" + Invoice.DueDate);
            Invoice_fvc_DueDate2.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_DueDate_Key2.getKey()] = Invoice_fvc_DueDate2;

            //Excise Duty
            value = DataReaderUtils.GetDecimalOrNull(reader, 7);
            // Excise Duty and Sales Commission (columns 7 and 9) are editable Numeric fields and
            // are not sent to the pdf.
            FieldValueKey Invoice_fvc_ExciseDuty_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.ExciseDuty, value, "" + DataTypes.Numeric);
            FieldValueEditableControl Invoice_fvc_ExciseDuty = new FieldValueEditableControl(Invoice_fvc_ExciseDuty_Key);
            Invoice_fvc_ExciseDuty.setFieldName("" + Invoice.ExciseDuty);
            Invoice_fvc_ExciseDuty.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_ExciseDuty_Key.getKey()] = Invoice_fvc_ExciseDuty;

            //Sales Commission
            value = DataReaderUtils.GetDecimalOrNull(reader, 9);
            FieldValueKey Invoice_fvc_SalesCommission_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.SalesCommission, value, "" + DataTypes.Numeric);
            FieldValueEditableControl Invoice_fvc_SalesCommission = new FieldValueEditableControl(Invoice_fvc_SalesCommission_Key);
            Invoice_fvc_SalesCommission.setFieldName("" + Invoice.SalesCommission);
            Invoice_fvc_SalesCommission.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_SalesCommission_Key.getKey()] = Invoice_fvc_SalesCommission;

            //Status
            value = DataReaderUtils.GetStringOrNull(reader, 8);
            // Status is the text from the left-joined InvoiceStatus row, so it has no data when
            // StatusId matches no status. It is also copied into currentInvoiceStatus.
            pdf.setStatus(value);
            string currentInvoiceStatus = value;
            // The key is typed WholeNumber while the displayed value is the status text. The combo
            // is filled from getInvoiceStatusItems before the current value is set on it.
            FieldValueKey Invoice_fvc_Status_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.Status, value, "" + DataTypes.WholeNumber);
            FieldValueEditableControl2 Invoice_fvc_Status = new FieldValueEditableControl2(Invoice_fvc_Status_Key);
            Invoice_fvc_Status.populateCombo(EditTableUtils.getInvoiceStatusItems());
            Invoice_fvc_Status.setFieldName("" + Invoice.Status);
            Invoice_fvc_Status.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_Status_Key.getKey()] = Invoice_fvc_Status;

            //Account Name
            value = DataReaderUtils.GetStringOrNull(reader, 13);
            pdf.setAccountName(value);
            
            //for setting the contact
            accountName = value;
            // accountId comes from a.AccountId on the left join. It therefore has no data when the
            // invoice's AccountId matches no account, even if the invoice column itself is set.
            accountId = DataReaderUtils.GetInt64OrNull(reader, 12);

            FieldValueKey Invoice_fvc_AccountName_Key2 = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.AccountId, value, "" + DataTypes.WholeNumber);
            FieldValueLinkControl Invoice_fvc_AccountName2 = new FieldValueLinkControl(Invoice_fvc_AccountName_Key2);
            Invoice_fvc_AccountName2.setFieldName("" + Invoice.AccountId);
            Invoice_fvc_AccountName2.setFieldValueLink(value);
            Invoice_fvc_AccountName2.setModule(ModuleLink.Account.ToString());
            // Account link target uses column 12, the same id just stored in accountId.
            Invoice_fvc_AccountName2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 12));
            fieldValueControls[Invoice_fvc_AccountName_Key2.getKey()] = Invoice_fvc_AccountName2;

            //Created By
            value = DataReaderUtils.GetStringOrNull(reader, 1);
            // Created By combines two columns. The link text is the owner's name (column 1) and is
            // captured into the key before value is reassigned. The label then gets the Created
            // timestamp (column 32).
            FieldValueKey Invoice_fvc_Created_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.Created, value, "" + DataTypes.Alphanumeric);
            FieldValueLinkAndLabelControl Invoice_fvc_Created = new FieldValueLinkAndLabelControl(Invoice_fvc_Created_Key);
            Invoice_fvc_Created.setFieldName("" + Invoice.Created);
            Invoice_fvc_Created.setFieldValueLink(value);
            value = DataReaderUtils.GetDateTimeOrNull(reader, 32);
            Invoice_fvc_Created.setFieldValueLabel(value);
            Invoice_fvc_Created.setModule(ModuleLink.UserAccount.ToString());
            // Module id is column 40, the owner's UserId, so the Created By link opens the owner's
            // user record.
            Invoice_fvc_Created.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 40));
            fieldValueControls[Invoice_fvc_Created_Key.getKey()] = Invoice_fvc_Created;

            //Contact Name
            value = DataReaderUtils.GetStringOrNull(reader, 11);
            // Contact name and id come from the invoice's own contact.
            FieldValueKey Invoice_fvc_ContactName_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.ContactId, value, "" + DataTypes.WholeNumber);
            FieldValueLinkControl Invoice_fvc_ContactName = new FieldValueLinkControl(Invoice_fvc_ContactName_Key);
            Invoice_fvc_ContactName.setFieldName("" + Invoice.ContactId);
            Invoice_fvc_ContactName.setFieldValueLink(value);
            Invoice_fvc_ContactName.setModule(ModuleLink.Contact.ToString());
            // Contact link target is column 10, c.ContactId. With the left join, this has no data
            // when the invoice has no matching contact.
            Invoice_fvc_ContactName.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 10));
            fieldValueControls[Invoice_fvc_ContactName_Key.getKey()] = Invoice_fvc_ContactName;
            
            //Modified By
            value = DataReaderUtils.GetStringOrNull(reader, 36);
            // Modified By uses the second UserAccount join (ua2). The name (36) and the link id
            // (41) have no data when inv.ModifiedBy matches no user. The label shows the Modified
            // timestamp (33).
            FieldValueKey Invoice_fvc_Modified_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.ModifiedBy, value, "" + DataTypes.Alphanumeric);
            FieldValueLinkAndLabelControl Invoice_fvc_Modified = new FieldValueLinkAndLabelControl(Invoice_fvc_Modified_Key);
            Invoice_fvc_Modified.setFieldName("" + Invoice.ModifiedBy);
            Invoice_fvc_Modified.setFieldValueLink(value);
            value = DataReaderUtils.GetDateTimeOrNull(reader, 33);
            Invoice_fvc_Modified.setFieldValueLabel(value);
            Invoice_fvc_Modified.setModule(ModuleLink.UserAccount.ToString());
            Invoice_fvc_Modified.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 41));
            fieldValueControls[Invoice_fvc_Modified_Key.getKey()] = Invoice_fvc_Modified;

            //Balance Due
            value = DataReaderUtils.GetDecimalOrNull(reader, 37);
            // The balance sent to the pdf here is the stored column 37. The footer later calls
            // setBalanceDue again with the value from getBalanceDueByInvoiceNumber.
            pdf.setBalanceDue(value);
            FieldValueKey Invoice_fvc_BalanceDue_Key2 = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.BalanceDue, value, "" + DataTypes.Numeric);
            FieldValueLabelControl Invoice_fvc_BalanceDue2 = new FieldValueLabelControl(Invoice_fvc_BalanceDue_Key2);
            Invoice_fvc_BalanceDue2.setFieldName("" + Invoice.BalanceDue); // important! used for updating
            Invoice_fvc_BalanceDue2.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_BalanceDue_Key2.getKey()] = Invoice_fvc_BalanceDue2;

            //Payment Term
            value = DataReaderUtils.GetStringOrNull(reader, 38);
            pdf.setPaymentTerm(value);
            // Payment term text comes from the left-joined PaymentTerm (column 38). It is shown in
            // a combo filled from getPaymentTermItems, with the key typed WholeNumber.
            FieldValueKey Invoice_fvc_PaymentTerm_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.PaymentTerm, value, "" + DataTypes.WholeNumber);
            FieldValueEditableControl2 Invoice_fvc_PaymentTerm = new FieldValueEditableControl2(Invoice_fvc_PaymentTerm_Key);
            Invoice_fvc_PaymentTerm.populateCombo(EditTableUtils.getPaymentTermItems());
            Invoice_fvc_PaymentTerm.setFieldName("" + Invoice.PaymentTerm);
            Invoice_fvc_PaymentTerm.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_PaymentTerm_Key.getKey()] = Invoice_fvc_PaymentTerm;

            //Last Payment Made
            value = EditTableUtils.getLastPaymentByInvoiceNumber(id);
            // The footer fetches the last payment again and passes it to setLastPaymentAmount a
            // second time.
            pdf.setLastPaymentAmount(value);
            // The field name is the literal "LastPaymentAmount" rather than an Invoice member,
            // because this value comes from a payment lookup and not from an invoice column.
            FieldValueKey Invoice_fvc_LastPaymentMade_Key = new FieldValueKey(key2++, id, moduleIdString, "LastPaymentAmount", value, "" + DataTypes.Numeric);
            FieldValueLabelControl Invoice_fvc_LastPaymentMade = new FieldValueLabelControl(Invoice_fvc_LastPaymentMade_Key);
            Invoice_fvc_LastPaymentMade.setFieldName("LastPaymentAmount");
            Invoice_fvc_LastPaymentMade.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_LastPaymentMade_Key.getKey()] = Invoice_fvc_LastPaymentMade;

            //Billing Street            
            value = DataReaderUtils.GetStringOrNull(reader, 14);
            // Billing columns are 14–18 and shipping columns 19–23, a fixed offset of 5. For
            // example, billing city is 15 and shipping city is 20. Each address part is sent to
            // the pdf as bill-to or ship-to.
            pdf.setBillToStreet(value);
            FieldValueKey Invoice_fvc_BillingStreet_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.BillingStreet, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_BillingStreet = new FieldValueEditableControl(Invoice_fvc_BillingStreet_Key);
            Invoice_fvc_BillingStreet.setFieldName("" + Invoice.BillingStreet);
            Invoice_fvc_BillingStreet.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_BillingStreet_Key.getKey()] = Invoice_fvc_BillingStreet;

            //Shipping Street
            value = DataReaderUtils.GetStringOrNull(reader, 19);
            pdf.setShipToStreet(value);
            FieldValueKey Invoice_fvc_ShippingStreet_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.ShippingStreet, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_ShippingStreet = new FieldValueEditableControl(Invoice_fvc_ShippingStreet_Key);
            Invoice_fvc_ShippingStreet.setFieldName("" + Invoice.ShippingStreet);
            Invoice_fvc_ShippingStreet.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_ShippingStreet_Key.getKey()] = Invoice_fvc_ShippingStreet;

            //Billing City         
            value = DataReaderUtils.GetStringOrNull(reader, 15);
            pdf.setBillToCity(value);
            FieldValueKey Invoice_fvc_BillingCity_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.BillingCity, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_BillingCity = new FieldValueEditableControl(Invoice_fvc_BillingCity_Key);
            Invoice_fvc_BillingCity.setFieldName("" + Invoice.BillingCity);
            Invoice_fvc_BillingCity.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_BillingCity_Key.getKey()] = Invoice_fvc_BillingCity;

            //Shipping City        
            value = DataReaderUtils.GetStringOrNull(reader, 20);
            pdf.setShipToCity(value);
            FieldValueKey Invoice_fvc_ShippingCity_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.ShippingCity, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_ShippingCity = new FieldValueEditableControl(Invoice_fvc_ShippingCity_Key);
            Invoice_fvc_ShippingCity.setFieldName("" + Invoice.ShippingCity);
            Invoice_fvc_ShippingCity.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_ShippingCity_Key.getKey()] = Invoice_fvc_ShippingCity;

            //Billing State
            value = DataReaderUtils.GetStringOrNull(reader, 16);
            pdf.setBillToState(value);
            FieldValueKey Invoice_fvc_BillingState_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.BillingState, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_BillingState = new FieldValueEditableControl(Invoice_fvc_BillingState_Key);
            Invoice_fvc_BillingState.setFieldName("" + Invoice.BillingState);
            Invoice_fvc_BillingState.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_BillingState_Key.getKey()] = Invoice_fvc_BillingState;

            //Shipping State       
            value = DataReaderUtils.GetStringOrNull(reader, 21);
            pdf.setShipToState(value);
            FieldValueKey Invoice_fvc_ShippingState_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.ShippingState, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_ShippingState = new FieldValueEditableControl(Invoice_fvc_ShippingState_Key);
            Invoice_fvc_ShippingState.setFieldName("" + Invoice.ShippingState);
            Invoice_fvc_ShippingState.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_ShippingState_Key.getKey()] = Invoice_fvc_ShippingState;

            //Billing Zip        
            value = DataReaderUtils.GetStringOrNull(reader, 17);
            pdf.setBillToZip(value);
            FieldValueKey Invoice_fvc_BillingZip_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.BillingZip, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_BillingZip = new FieldValueEditableControl(Invoice_fvc_BillingZip_Key);
            Invoice_fvc_BillingZip.setFieldName("" + Invoice.BillingZip);
            Invoice_fvc_BillingZip.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_BillingZip_Key.getKey()] = Invoice_fvc_BillingZip;

            //Shipping Zip        
            value = DataReaderUtils.GetStringOrNull(reader, 22);
            pdf.setShipToZip(value);
            FieldValueKey Invoice_fvc_ShippingZip_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.ShippingZip, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_ShippingZip = new FieldValueEditableControl(Invoice_fvc_ShippingZip_Key);
            Invoice_fvc_ShippingZip.setFieldName("" + Invoice.ShippingZip);
            Invoice_fvc_ShippingZip.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_ShippingZip_Key.getKey()] = Invoice_fvc_ShippingZip;

            //Billing Country       
            value = DataReaderUtils.GetStringOrNull(reader, 18);
            pdf.setBillToCountry(value);
            FieldValueKey Invoice_fvc_BillingCountry_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.BillingCountry, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_BillingCountry = new FieldValueEditableControl(Invoice_fvc_BillingCountry_Key);
            Invoice_fvc_BillingCountry.setFieldName("" + Invoice.BillingCountry);
            Invoice_fvc_BillingCountry.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_BillingCountry_Key.getKey()] = Invoice_fvc_BillingCountry;

            //Shipping Country   
            value = DataReaderUtils.GetStringOrNull(reader, 23);
            pdf.setShipToCountry(value);
            FieldValueKey Invoice_fvc_ShippingCountry_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.ShippingCountry, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_ShippingCountry = new FieldValueEditableControl(Invoice_fvc_ShippingCountry_Key);
            Invoice_fvc_ShippingCountry.setFieldName("" + Invoice.ShippingCountry);
            Invoice_fvc_ShippingCountry.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_ShippingCountry_Key.getKey()] = Invoice_fvc_ShippingCountry;

            //Terms And Conditions
            value = DataReaderUtils.GetStringOrNull(reader, 30);
            // Terms (column 30) go to the pdf. Description (column 31) below is display-only and
            // multiline.
            pdf.setTermsAndConditions(value);
            FieldValueKey Invoice_fvc_TermsAndConditions_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.TermsAndConditions, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_TermsAndConditions = new FieldValueEditableControl(Invoice_fvc_TermsAndConditions_Key);
            Invoice_fvc_TermsAndConditions.setFieldName("" + Invoice.TermsAndConditions);
            Invoice_fvc_TermsAndConditions.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_TermsAndConditions_Key.getKey()] = Invoice_fvc_TermsAndConditions;

            //Description
            value = DataReaderUtils.GetStringOrNull(reader, 31);
            FieldValueKey Invoice_fvc_Description_Key = new FieldValueKey(key2++, id, moduleIdString, "" + Invoice.Description, value, "" + DataTypes.Alphanumeric);
            FieldValueEditableControl Invoice_fvc_Description = new FieldValueEditableControl(Invoice_fvc_Description_Key);
            // Description and Subject are the only two value controls switched to multiline.
            Invoice_fvc_Description.enableMultiline();
            Invoice_fvc_Description.setFieldName("" + Invoice.Description);
            Invoice_fvc_Description.setFieldValueLabel(value);
            fieldValueControls[Invoice_fvc_Description_Key.getKey()] = Invoice_fvc_Description;

            //Line Items
            //contact email
            //populate before building pdf
            contact_email = DataReaderUtils.GetStringOrNull(reader, 34);
            #region LINE ITEM FIELDS

            // Line-item columns: 0 LineItemId, 1 ProductId, 2 ProductName, 3 QuantityInStock, 4
            // Quantity, 5 product UnitPrice, 6 line ListPrice, 7 product Description, 8 LineTotal,
            // 9 Discount, 10 TotalAfterDiscount, 11 Tax, 12 NetTotal, 13
            // QuantityAvailableForRefund. The inner join on Product drops line items whose product
            // row is missing. UnitPrice is the product's current price, not a value stored on the
            // line.
            SqlDataReader r = sqlDataReader("select ili.LineItemId, ili.ProductId, p.ProductName, p.QuantityInStock, ili.Quantity, p.UnitPrice, ili.ListPrice,p.Description, ili.LineTotal, ili.Discount, ili.TotalAfterDiscount, ili.Tax, ili.NetTotal, ili.QuantityAvailableForRefund " +
            " from InvoiceLineItem ili " +
            " inner join Product p on ili.ProductId = p.ProductId " +
            " where ili.InvoiceNumber = ", id);

            // Per-row counter passed to LineItemControl as text. It is incremented at the top of
            // the loop, so the first row gets "1".
            int key3 = 0;
            string productName, productId, productQuantity, listPrice, unitPrice, description,
            lineTotal, discount, totalAfterDiscount, tax, netTotal;
            List<LineItemForPrint> listOfLineItems = new List<LineItemForPrint>();
            // Clears the panel before the loop adds one LineItemControl per row. An invoice with
            // no line items therefore leaves it empty.
            this.clearProductDetailsFlowPanel();
            while (r.Read())
            {
                key3++;
                // The variables are filled by position: productId holds column 2 (ProductName),
                // and productName holds column 3 (QuantityInStock) as text. They are passed to
                // LineItemControl in that order.
                productId = DataReaderUtils.GetStringOrNull(r, 2);
                productName = DataReaderUtils.GetInt32OrNull(r, 3).ToString();
                productQuantity = DataReaderUtils.GetInt32OrNull(r, 4).ToString();
                unitPrice = DataReaderUtils.GetDecimalOrNull(r, 5);
                listPrice = DataReaderUtils.GetDecimalOrNull(r, 6);

                description = DataReaderUtils.GetStringOrNull(r, 7);

                lineTotal = DataReaderUtils.GetDecimalOrNull(r, 8);
                discount = DataReaderUtils.GetDecimalOrNull(r, 9);
                totalAfterDiscount = DataReaderUtils.GetDecimalOrNull(r, 10);
                tax = DataReaderUtils.GetDecimalOrNull(r, 11);
                netTotal = DataReaderUtils.GetDecimalOrNull(r, 12);

                LineItemControl lineItemControl = new LineItemControl(key3.ToString(), productId, productName,
                    productQuantity, unitPrice, listPrice, description,
                    lineTotal, discount, totalAfterDiscount, tax, netTotal);
                flpProductDetails.Controls.Add(lineItemControl);

                // The print row carries only a subset of the line: no discount, tax or net total.
                // The sixth argument repeats the column-2 value.
                listOfLineItems.Add(new LineItemForPrint(productId, productName, productQuantity, unitPrice, listPrice, productId, lineTotal));
            }
            // Set after the loop, so the pdf receives the full list, or an empty one when no rows
            // matched.
            pdf.setLineItems(listOfLineItems);
            // The line-item reader is closed before the refund reader is opened. The main invoice
            // reader is still open at this point.
            r.Close();
            #endregion

            #region REFUND LINE ITEM FIELDS

            // Refund columns: 0 LineItemId, 1 ProductId, 2 ProductName, 3 QuantityToRefund, 4
            // product UnitPrice, 5 ListPrice, 6 LineTotal, 7 Tax, 8 IsRefundIssued. As with line
            // items, refund rows without a matching Product are not returned.
            SqlDataReader r2 = sqlDataReader("select rli.LineItemId, rli.ProductId, rli.ProductName, " +
            " rli.QuantityToRefund, p.UnitPrice, rli.ListPrice, rli.LineTotal, rli.Tax, rli.IsRefundIssued " +
            " from RefundLineItem rli  " +
            " inner join Product p on rli.ProductId = p.ProductId " +
            " where rli.InvoiceNumber = ", id);

            // Starts at 1 and is incremented before use, so the first refund control is keyed "2"
            // and the next "3".
            int keyRf = 1;
            List<RefundLineItemForPrint> listOfrefundLineItems = new List<RefundLineItemForPrint>();
            this.clearRefundItemsFlowPanel();
            while (r2.Read())
            {
                keyRf++;
                productId = DataReaderUtils.GetStringOrNull(r2, 2);
                // productName here holds QuantityToRefund (column 3) as text, and productId holds
                // the refund row's ProductName (column 2).
                productName = DataReaderUtils.GetInt32OrNull(r2, 3).ToString();
                unitPrice = DataReaderUtils.GetDecimalOrNull(r2, 4);

                listPrice = DataReaderUtils.GetDecimalOrNull(r2, 5);
                lineTotal = DataReaderUtils.GetDecimalOrNull(r2, 6);
                tax = DataReaderUtils.GetDecimalOrNull(r2, 7);

                // Read with GetBoolean directly, not through a null-tolerant helper. A NULL
                // IsRefundIssued makes SqlDataReader throw, so the column must have a value on
                // every refund row.
                bool isRefundIssued = r2.GetBoolean(8);
                // register into a list
                if (!isRefundIssued)
                {
                    // Only rows whose refund has not been issued contribute their LineItemId to
                    // newlyRefundedLineItems. Issued rows are still shown and printed.
                    newlyRefundedLineItems.Add(DataReaderUtils.GetInt32OrNull(r2, 0));
                }

                RefundLineItemControl2 refundlineItemControl = new RefundLineItemControl2(keyRf.ToString(), productId, productName,
                        unitPrice, listPrice, tax, lineTotal, isRefundIssued);
                flpRefundItems.Controls.Add(refundlineItemControl);

                // The fifth constructor argument is passed as null. Tax and line total come from
                // columns 7 and 6.
                listOfrefundLineItems.Add(new RefundLineItemForPrint(productId, productName, unitPrice, listPrice, null, tax, lineTotal));
            }
            // The pdf gets the refund list once the loop ends, empty when the invoice has no
            // refund rows.
            pdf.setRefundLineItems(listOfrefundLineItems);
            r2.Close();
            #endregion

            #region FOOTER
            // LINE ITEM COMPUTATION FIELDS
            string subTotal = DataReaderUtils.GetDecimalOrNull(reader, 24);
            // The footer values are read from the main reader, which is still positioned on the
            // invoice row because nothing has advanced it. Column 27, AdjustmentPlusOrMinus, is
            // not read here; Adjustment is column 28.
            string totalDiscount = DataReaderUtils.GetDecimalOrNull(reader, 25);
            string totalTax = DataReaderUtils.GetDecimalOrNull(reader, 26);
            string adjust = DataReaderUtils.GetDecimalOrNull(reader, 28);
            string grandTotal = DataReaderUtils.GetDecimalOrNull(reader, 29);

            // These totals come from per-invoice lookups rather than the invoice row. Refund and
            // balance are rounded to two decimals as doubles.
            String lastPaymentAmount = EditTableUtils.getLastPaymentByInvoiceNumber(id);
            String totalPaymentsAmount = EditTableUtils.getTotalPaymentsByInvoiceNumber(id);
            double refundAmount = StringUtils.roundOff2Decimal_Double(EditTableUtils.getRefundAmountByInvoiceNumber(id));
            double balanceDueAmount = StringUtils.roundOff2Decimal_Double(EditTableUtils.getBalanceDueByInvoiceNumber(id));

            txtSubTotal.Text = subTotal;
            txtDiscount.Text = totalDiscount;
            txtTax.Text = totalTax;
            txtAdjustment.Text = adjust;
            txtGrandTotal.Text = grandTotal;
            txtLastPaymentMade.Text = lastPaymentAmount;
            txtTotalPaymentsMade.Text = totalPaymentsAmount;
            // double.ToString drops trailing zeros, so a refund of 10.50 is shown as "10.5" and 0
            // as "0".
            txtRefundAmount.Text = refundAmount.ToString();
            txtBalanceDue.Text = balanceDueAmount.ToString();
            
            // pdf
            pdf.setSubTotal(subTotal);
            pdf.setDiscount(totalDiscount);
            pdf.setTax(totalTax);
            pdf.setAdjustment(adjust);
            pdf.setGrandTotal(grandTotal);
            // The grand total is passed both as the grand total and as the invoice amount.
            pdf.setInvoiceAmount(grandTotal);
            pdf.setLastPaymentAmount(lastPaymentAmount);
            pdf.setTotalPaymentsAmount(totalPaymentsAmount);
            pdf.setRefundAmount(refundAmount.ToString());
            // This second setBalanceDue call passes the computed balance from
            // getBalanceDueByInvoiceNumber, after the earlier call that passed column 37.
            pdf.setBalanceDue(balanceDueAmount.ToString());

            balanceDue = Convert.ToDouble(DataReaderUtils.GetDecimalOrNull(reader, 37));
            credits = Convert.ToDouble(DataReaderUtils.GetDecimalOrNull(reader, 39));
            // The main reader is closed only here, after every column it supplies has been read.
            reader.Close();
            #endregion

            #region placements
            // Each panel is cleared and then refilled with label/value pairs in a fixed order. The
            // add order therefore decides the cell order in each panel.
            this.tlpHeader.Controls.Clear();
            this.tlpHeader.Controls.Add(Invoice_lblInvoiceNumber_Key);
            this.tlpHeader.Controls.Add(Invoice_fvc_InvoiceNumber);
            this.tlpHeader.Controls.Add(Invoice_lblInvoiceDate_Key);
            this.tlpHeader.Controls.Add(Invoice_fvc_InvoiceDate);
            this.tlpHeader.Controls.Add(Invoice_lblDueDate_Key);
            this.tlpHeader.Controls.Add(Invoice_fvc_DueDate);
            this.tlpHeader.Controls.Add(Invoice_lblGrandTotal_Key);
            this.tlpHeader.Controls.Add(Invoice_fvc_GrandTotal);
            this.tlpHeader.Controls.Add(Invoice_lblAccountName_Key);
            this.tlpHeader.Controls.Add(Invoice_fvc_AccountName);
            this.tlpHeader.Controls.Add(Invoice_lblBalanceDue_Key);
            this.tlpHeader.Controls.Add(Invoice_fvc_BalanceDue);

            // Module-info pairs are added in the same order the value controls were built, ending
            // with Last Payment Amount.
            this.tlpModuleInfo.Controls.Clear();
            this.tlpModuleInfo.Controls.Add(Invoice_lblInvoiceOwner_Key);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_InvoiceOwner);
            this.tlpModuleInfo.Controls.Add(Invoice_lblInvoiceNumber_Key2);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_InvoiceNumber2);
            this.tlpModuleInfo.Controls.Add(Invoice_lblSubject_Key);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_Subject);
            this.tlpModuleInfo.Controls.Add(Invoice_lblSalesOrder_Key);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_SalesOrder);
            this.tlpModuleInfo.Controls.Add(Invoice_lblInvoiceDate_Key2);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_InvoiceDate2);
            this.tlpModuleInfo.Controls.Add(Invoice_lblPurchaseOrder_Key);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_PurchaseOrder);
            this.tlpModuleInfo.Controls.Add(Invoice_lblDueDate_Key2);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_DueDate2);
            this.tlpModuleInfo.Controls.Add(Invoice_lblExciseDuty_Key);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_ExciseDuty);
            this.tlpModuleInfo.Controls.Add(Invoice_lblSalesCommission_Key);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_SalesCommission);
            this.tlpModuleInfo.Controls.Add(Invoice_lblStatus_Key);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_Status);
            this.tlpModuleInfo.Controls.Add(Invoice_lblAccountName_Key2);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_AccountName2);
            this.tlpModuleInfo.Controls.Add(Invoice_lblCreated_Key);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_Created);
            this.tlpModuleInfo.Controls.Add(Invoice_lblContactName_Key);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_ContactName);
            this.tlpModuleInfo.Controls.Add(Invoice_lblModified_Key);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_Modified);
            this.tlpModuleInfo.Controls.Add(Invoice_lblBalanceDue_Key2);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_BalanceDue2);
            this.tlpModuleInfo.Controls.Add(Invoice_lblPaymentTerm_Key);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_PaymentTerm);
            this.tlpModuleInfo.Controls.Add(Invoice_lblPaymentAmount_Key);
            this.tlpModuleInfo.Controls.Add(Invoice_fvc_LastPaymentMade);

            // Address pairs are added billing, then shipping, for each part, matching the
            // interleaved label order.
            this.tlpAddressInfo.Controls.Clear();
            this.tlpAddressInfo.Controls.Add(Invoice_lblBillingStreet_Key);
            this.tlpAddressInfo.Controls.Add(Invoice_fvc_BillingStreet);
            this.tlpAddressInfo.Controls.Add(Invoice_lblShippingStreet_Key);
            this.tlpAddressInfo.Controls.Add(Invoice_fvc_ShippingStreet);
            this.tlpAddressInfo.Controls.Add(Invoice_lblBillingCity_Key);
            this.tlpAddressInfo.Controls.Add(Invoice_fvc_BillingCity);
            this.tlpAddressInfo.Controls.Add(Invoice_lblShippingCity_Key);
            this.tlpAddressInfo.Controls.Add(Invoice_fvc_ShippingCity);
            this.tlpAddressInfo.Controls.Add(Invoice_lblBillingState_Key);
            this.tlpAddressInfo.Controls.Add(Invoice_fvc_BillingState);
            this.tlpAddressInfo.Controls.Add(Invoice_lblShippingState_Key);
            this.tlpAddressInfo.Controls.Add(Invoice_fvc_ShippingState);
            this.tlpAddressInfo.Controls.Add(Invoice_lblBillingZip__Key);
            this.tlpAddressInfo.Controls.Add(Invoice_fvc_BillingZip);
            this.tlpAddressInfo.Controls.Add(Invoice_lblShippingZip_Key);
            this.tlpAddressInfo.Controls.Add(Invoice_fvc_ShippingZip);
            this.tlpAddressInfo.Controls.Add(Invoice_lblBillingCountry_Key);
            this.tlpAddressInfo.Controls.Add(Invoice_fvc_BillingCountry);
            this.tlpAddressInfo.Controls.Add(Invoice_lblShippingCountry_Key);
            this.tlpAddressInfo.Controls.Add(Invoice_fvc_ShippingCountry);

            // Terms and Description each get their own panel, holding one label and one value
            // control.
            this.tlpTermsAndConditions.Controls.Clear();
            this.tlpTermsAndConditions.Controls.Add(Invoice_lblTermsAndConditions_Key);
            this.tlpTermsAndConditions.Controls.Add(Invoice_fvc_TermsAndConditions);

            this.tlpDescriptionInfo.Controls.Clear();
            this.tlpDescriptionInfo.Controls.Add(Invoice_lblDescription_Key);
            this.tlpDescriptionInfo.Controls.Add(Invoice_fvc_Description);
            #endregion

            // Events are registered according to control type: date controls use the 5 variant,
            // combos the 2 variant, link controls and link-and-label controls their own methods,
            // and plain editable controls the base method. Read-only label controls are not
            // registered.
            registerHeaderEditableEvents5(Invoice_fvc_InvoiceDate);
            registerHeaderEditableEvents5(Invoice_fvc_DueDate);
            registerHeaderLinkEvents(Invoice_fvc_InvoiceOwner);
            registerHeaderEditableEvents(Invoice_fvc_Subject);
            registerHeaderLinkEvents(Invoice_fvc_SalesOrder);
            registerHeaderEditableEvents5(Invoice_fvc_InvoiceDate2);
            registerHeaderEditableEvents(Invoice_fvc_PurchaseOrder);
            registerHeaderEditableEvents5(Invoice_fvc_DueDate2);
            registerHeaderEditableEvents(Invoice_fvc_ExciseDuty);
            registerHeaderEditableEvents(Invoice_fvc_SalesCommission);
            registerHeaderEditableEvents2(Invoice_fvc_Status);
            registerHeaderLinkEvents(Invoice_fvc_AccountName2);
            registerHeaderLinkAndLabelEvents(Invoice_fvc_Created);
            registerHeaderLinkEvents(Invoice_fvc_ContactName);
            registerHeaderLinkAndLabelEvents(Invoice_fvc_Modified);
            registerHeaderEditableEvents(Invoice_fvc_BillingStreet);
            registerHeaderEditableEvents(Invoice_fvc_ShippingStreet);
            registerHeaderEditableEvents(Invoice_fvc_BillingCity);
            registerHeaderEditableEvents(Invoice_fvc_ShippingCity);
            registerHeaderEditableEvents(Invoice_fvc_BillingState);
            registerHeaderEditableEvents(Invoice_fvc_ShippingState);
            registerHeaderEditableEvents(Invoice_fvc_BillingZip);
            registerHeaderEditableEvents(Invoice_fvc_ShippingZip);
            registerHeaderEditableEvents(Invoice_fvc_BillingCountry);
            registerHeaderEditableEvents(Invoice_fvc_ShippingCountry);
            registerHeaderEditableEvents(Invoice_fvc_Description);
            registerHeaderEditableEvents(Invoice_fvc_TermsAndConditions);
            registerHeaderEditableEvents2(Invoice_fvc_PaymentTerm);

            // Called after all panels are filled and events wired.
            showInvoiceFields();
            
            // Eligibility is checked for this.moduleId, not for the id parameter. An eligible
            // invoice gets its module panels disabled; any other invoice gets them enabled.
            if (EditTableUtils.isEligibleForRefund(this.moduleId))
            {
                this.disabelModulePanels();
            }
            else
            {
                this.enableModulePanels();
            }
        }
        #endregion

        #region invoice events
        #endregion
    }
}
#endregion
