/*
 * Loads one purchase order by its id and turns it into the form's editable view and a printable
 * document. One joined query gives a single row of order, owner, vendor, contact, carrier, status
 * and modifier data. Each value becomes a name-label and value-control pair, is stored in
 * fieldValueControls, and is added in a fixed order to the header, module info, address, terms and
 * description panels. The same values, the company details and the line items from a second query
 * are passed to a new PdfUtils stored in pdf. The edit events are registered and the fields shown
 * last, and a "Delivered" status then locks the module panels.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CrmDemo.Controls;
using CrmDemo.DataModel;

namespace CrmDemo
{
    partial class frmCRM
    {
        /// <summary>
        /// Builds every field control for the purchase order with the given id from one row, plus
        /// its line items. It also refreshes the contact and vendor fields, the pdf object and the
        /// totals text boxes. It replaces the contents of each panel it fills, so calling it again
        /// for another id rebuilds the view instead of appending to it. If no row matches, it
        /// returns before anything is cleared.
        /// </summary>
        private void populatePurchaseOrderFields(long id)
        {
            // The reads below depend on the position of each column in this SELECT list. 0 order
            // id, 1 owner name, 2 PO number, 3 subject, 4–5 vendor id and name, 6 requisition, 7
            // tracking, 8–9 contact id and name, 10 PO date, 11 due date, 12 carrier, 13 excise,
            // 14 commission, 15 status, 16–20 billing address, 21–25 shipping address, 26–31
            // totals, 32 terms, 33 description, 34–35 created and modified, 36–39 contact and
            // vendor email and fax, 40 modifier name, 41–42 owner and modifier user ids. Inserting
            // or removing a column shifts every later index.
            string sql = "select po.PurchaseOrderId, ua.FirstName + ' ' + ua.LastName As FullName, po.PONumber, po.Subject, v.VendorId, v.VendorName, po.RequisitionNum, po.TrackingNumber,c.ContactId,c.FirstName + ' ' + c.LastName As ContactName, po.PODate, po.DueDate, cr.Carrier, po.ExciseDuty, po.SalesCommission, pos.Status, po.BillingStreet, po.BillingCity, po.BillingState,po.BillingZip, po.BillingCountry, po.ShippingStreet, po.ShippingCity, po.ShippingState,  po.ShippingZip, po.ShippingCountry, po.SubTotal, po.Discount,po.Tax,po.AdjustmentPlusorMinus, po.Adjustment,po.GrandTotal,  po.TermsAndConditions, po.Description, po.Created, po.Modified,c.Email, c.Fax, v.Email, v.Fax,  ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId From PurchaseOrder po  inner join UserAccount ua on po.PurchaseOrderOwnerId = ua.UserId left outer join Vendor v on po.VendorId = v.VendorId left outer join Contact c on po.ContactId = c.ContactId left outer join Carrier cr on po.CarrierId = cr.Id left outer join PurchaseOrderStatus pos on po.StatusId = pos.Id left outer join UserAccount ua2 on po.ModifiedBy = ua2.UserId where po.PurchaseOrderId = ";
            // The form's shared conn field gets a new connection before either query is issued in
            // this method.
            conn = CrmDatabase.GetConnection();
            // The text ends at the comparison, so the id passed along with it is what picks the
            // order. This reader stays open for the whole method: after the line-item loop it is
            // read again for the totals.
            SqlDataReader reader = sqlDataReader(sql, id);

            // Because the owner is an inner join, an order whose owner row is missing also gives
            // no row. On this early exit the panels, pdf and fieldValueControls still hold
            // whatever an earlier call put there, since they are only replaced further down.
            if (!reader.Read())
            {
                reader.Close();
                return;
            }
            // The counter k gives the name labels running numbers 0 to 31 in the order they are
            // created here.
            int k = 0;

            // Columns 36 to 39 come from the left-joined contact and vendor tables, so these form
            // fields get the null result when the order has no contact or no vendor.
            contact_email = DataReaderUtils.GetStringOrNull(reader,36);
            contact_fax = DataReaderUtils.GetStringOrNull(reader, 37);
            vendor_email = DataReaderUtils.GetStringOrNull(reader, 38);
            vendor_fax = DataReaderUtils.GetStringOrNull(reader, 39);

            // These five labels belong to the header panel. The later groups make their own
            // instances, even for the same captions.
            FieldNameLabelControl fieldNamePoNumber = new FieldNameLabelControl(k++);
            fieldNamePoNumber.setFieldNameLabel("PO Number");
            FieldNameLabelControl fieldNamePoDate = new FieldNameLabelControl(k++);
            fieldNamePoDate.setFieldNameLabel("PO Date");
            FieldNameLabelControl fieldNameDueDate = new FieldNameLabelControl(k++);
            fieldNameDueDate.setFieldNameLabel("Due Date");
            FieldNameLabelControl fieldNameGrandTotal = new FieldNameLabelControl(k++);
            fieldNameGrandTotal.setFieldNameLabel("Grand Total");
            FieldNameLabelControl fieldNameCarrier = new FieldNameLabelControl(k++);
            fieldNameCarrier.setFieldNameLabel("Carrier");
            FieldNameLabelControl fieldNamePOOwner = new FieldNameLabelControl(k++);
            fieldNamePOOwner.setFieldNameLabel("Purchase Order Owner");

            // A second "PO Number" label is needed for the module info panel, because a WinForms
            // control has only one parent. Adding the header's instance here would take it out of
            // the header panel.
            FieldNameLabelControl fieldNamePONumber = new FieldNameLabelControl(k++);
            fieldNamePONumber.setFieldNameLabel("PO Number");
            FieldNameLabelControl fieldNameSubject = new FieldNameLabelControl(k++);
            // The asterisk in the caption and setRequired(true) both mark the subject as required.
            // The matching value control is flagged the same way.
            fieldNameSubject.setFieldNameLabel("*Subject");
            fieldNameSubject.setRequired(true);

            FieldNameLabelControl fieldNameVendorName = new FieldNameLabelControl(k++);
            // Vendor Name is marked required on the label only. Its value is a link control, and
            // no required flag is set on it.
            fieldNameVendorName.setFieldNameLabel("*Vendor Name");
            fieldNameVendorName.setRequired(true);
            FieldNameLabelControl fieldNameRequisitionNum = new FieldNameLabelControl(k++);
            fieldNameRequisitionNum.setFieldNameLabel("Requisition No");
            FieldNameLabelControl fieldNameTrackingNumber = new FieldNameLabelControl(k++);
            fieldNameTrackingNumber.setFieldNameLabel("Tracking Number");

            // The SO-prefixed labels are the module info copies of the PO date, due date and
            // carrier captions. They are separate for the same single-parent reason.
            FieldNameLabelControl fieldNameContactName = new FieldNameLabelControl(k++);
            fieldNameContactName.setFieldNameLabel("Contact Name");
            FieldNameLabelControl fieldNameSOPODate = new FieldNameLabelControl(k++);
            fieldNameSOPODate.setFieldNameLabel("PO Date");
            FieldNameLabelControl fieldNameSODueDate = new FieldNameLabelControl(k++);
            fieldNameSODueDate.setFieldNameLabel("Due Date");
            FieldNameLabelControl fieldNameSOCarrier = new FieldNameLabelControl(k++);
            fieldNameSOCarrier.setFieldNameLabel("Carrier");
            FieldNameLabelControl fieldNameExciseDuty = new FieldNameLabelControl(k++);
            fieldNameExciseDuty.setFieldNameLabel("Excise Duty");
            FieldNameLabelControl fieldNameSalesCommission = new FieldNameLabelControl(k++);
            fieldNameSalesCommission.setFieldNameLabel("Sales Commission");
            FieldNameLabelControl fieldNameStatus = new FieldNameLabelControl(k++);
            fieldNameStatus.setFieldNameLabel("Status");

            // These captions sit beside the link-and-label controls, each of which shows a user
            // name together with a timestamp.
            FieldNameLabelControl fieldNameCreateBy = new FieldNameLabelControl(k++);
            fieldNameCreateBy.setFieldNameLabel("Created By");
            FieldNameLabelControl fieldNameModifyBy = new FieldNameLabelControl(k++);
            fieldNameModifyBy.setFieldNameLabel("Modified By");

            // The billing and shipping labels are created in alternating order, the same order in
            // which they are added to the address panel.
            FieldNameLabelControl fieldNameBillingStreet = new FieldNameLabelControl(k++);
            fieldNameBillingStreet.setFieldNameLabel("Billing Street");
            FieldNameLabelControl fieldNameShippingStreet = new FieldNameLabelControl(k++);
            fieldNameShippingStreet.setFieldNameLabel("Shipping Street");
            FieldNameLabelControl fieldNameBillingCity = new FieldNameLabelControl(k++);
            fieldNameBillingCity.setFieldNameLabel("Billing City");
            FieldNameLabelControl fieldNameShippingCity = new FieldNameLabelControl(k++);
            fieldNameShippingCity.setFieldNameLabel("Shipping City");
            FieldNameLabelControl fieldNameBillingState = new FieldNameLabelControl(k++);
            fieldNameBillingState.setFieldNameLabel("Billing State");
            FieldNameLabelControl fieldNameShippingState = new FieldNameLabelControl(k++);
            fieldNameShippingState.setFieldNameLabel("Shipping State");
            FieldNameLabelControl fieldNameBillingZip = new FieldNameLabelControl(k++);
            fieldNameBillingZip.setFieldNameLabel("Billing Zip");
            FieldNameLabelControl fieldNameShippingZip = new FieldNameLabelControl(k++);
            fieldNameShippingZip.setFieldNameLabel("Shipping Zip");
            FieldNameLabelControl fieldNameBillingCountry = new FieldNameLabelControl(k++);
            fieldNameBillingCountry.setFieldNameLabel("Billing Country");
            FieldNameLabelControl fieldNameShippingCountry = new FieldNameLabelControl(k++);
            fieldNameShippingCountry.setFieldNameLabel("Shipping Country");

            FieldNameLabelControl fieldNameDescription = new FieldNameLabelControl(k++);
            fieldNameDescription.setFieldNameLabel("Description");
            FieldNameLabelControl fieldNameTermsAndConditions = new FieldNameLabelControl(k++);
            fieldNameTermsAndConditions.setFieldNameLabel("Terms And Conditions");

            // The counter j numbers the value keys 0 to 31 in the order the controls are built.
            // Every key carries the same order id and module name.
            int j = 0;
            String moduleName = "PurchaseOrder";
            // fieldValueLabel is a scratch holder that each block overwrites before using it. A
            // block must read its column into it before building its key.
            String fieldValueLabel = "";


            // A new PdfUtils is made on every load, so no document data from an earlier order
            // carries over. The company header values come from form fields set elsewhere.
            pdf = new PdfUtils();
            pdf.setTitle("Purchase Order");
            pdf.setCompanyName(companyName);
            pdf.setCompanyStreet(companyStreet);
            pdf.setCompanyCity(companyCity);
            pdf.setCompanyState(companyState);
            pdf.setCompanyZip(companyZip);
            pdf.setCompanyPhone(companyPhone);
            pdf.setCompanyFax(companyFax);            
            pdf.setLogoFileName(logoFileName);
            
            // The header's PO Number is an editable text control fed from column 2. The module
            // info panel gets its own control for the same column further down.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader,2);
            FieldValueKey fieldValueKeyPONumber = new FieldValueKey(j++, id, moduleName, PurchaseOrder.PONumber.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValuePONumber = new FieldValueEditableControl(fieldValueKeyPONumber);
            fieldValuePONumber.setFieldName(PurchaseOrder.PONumber.ToString());
            fieldValuePONumber.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyPONumber.getKey()] = fieldValuePONumber;

            // The date columns come back as text from GetDateTimeOrNull and use
            // FieldValueEditableControl5. Their keys are still tagged Alphanumeric, not as a date
            // type.
            fieldValueLabel = DataReaderUtils.GetDateTimeOrNull(reader, 10);
            FieldValueKey fieldValueKeyPODate = new FieldValueKey(j++, id, moduleName, PurchaseOrder.PODate.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl5 fieldValuePODate = new FieldValueEditableControl5(fieldValueKeyPODate);
            fieldValuePODate.setFieldName(PurchaseOrder.PODate.ToString());
            fieldValuePODate.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyPODate.getKey()] = fieldValuePODate;

            fieldValueLabel = DataReaderUtils.GetDateTimeOrNull(reader, 11);
            FieldValueKey fieldValueKeyDueDate = new FieldValueKey(j++, id, moduleName, PurchaseOrder.DueDate.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl5 fieldValueDueDate = new FieldValueEditableControl5(fieldValueKeyDueDate);
            fieldValueDueDate.setFieldName(PurchaseOrder.DueDate.ToString());
            fieldValueDueDate.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyDueDate.getKey()] = fieldValueDueDate;

            // The grand total (column 31) is the only header value shown in a plain label control.
            // It is never passed to a register method below, so this method gives it no edit
            // handlers.
            fieldValueLabel = DataReaderUtils.GetDecimalOrNull(reader, 31);
            FieldValueKey fieldValueKeyGrandTotal = new FieldValueKey(j++, id, moduleName, PurchaseOrder.GrandTotal.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueLabelControl fieldValueGrandTotal = new FieldValueLabelControl(fieldValueKeyGrandTotal);
            fieldValueGrandTotal.setFieldName(PurchaseOrder.GrandTotal.ToString());
            fieldValueGrandTotal.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyGrandTotal.getKey()] = fieldValueGrandTotal;

            // The carrier name text (column 12) is the displayed value. The combo gets its items
            // from getCarrierItems, and the key is tagged WholeNumber like the other lookup-backed
            // fields (vendor, contact, status).
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 12);
            FieldValueKey fieldValueKeyCarrier = new FieldValueKey(j++, id, moduleName, PurchaseOrder.Carrier.ToString(), fieldValueLabel, DataTypes.WholeNumber.ToString());
            FieldValueEditableControl2 fieldValueCarrier = new FieldValueEditableControl2(fieldValueKeyCarrier);
            fieldValueCarrier.populateCombo(EditTableUtils.getCarrierItems());
            fieldValueCarrier.setFieldName(PurchaseOrder.Carrier.ToString());
            fieldValueCarrier.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyCarrier.getKey()] = fieldValueCarrier;

            // The form's title label shows the subject (column 3), not the PO number.
            lblName.Text = DataReaderUtils.GetStringOrNull(reader, 3);
            // In SQL Server the name is built with '+', which by default yields NULL when either
            // name part is NULL. A missing first or last name therefore reaches GetStringOrNull as
            // NULL, not as a half-filled name.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 1).ToString();
            FieldValueKey fieldValueKeyPOOwner = new FieldValueKey(j++, id, moduleName, PurchaseOrder.PurchaseOrderOwner.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            // The owner shows as a link to the UserAccount module. Its target id is the owner's
            // user id from column 41, read as a 32-bit value, while the vendor and contact ids
            // below are read as 64-bit.
            FieldValueLinkControl fieldValuePOOwner = new FieldValueLinkControl(fieldValueKeyPOOwner);
            fieldValuePOOwner.setFieldName(PurchaseOrder.PurchaseOrderOwner.ToString());
            fieldValuePOOwner.setFieldValueLink(fieldValueLabel);
            fieldValuePOOwner.setModule(ModuleLink.UserAccount.ToString());
            fieldValuePOOwner.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 41));
            fieldValueControls[fieldValueKeyPOOwner.getKey()] = fieldValuePOOwner;

            // This second PO number control is the module info copy. Its value also goes to the
            // PDF as the document's PO number.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 2);
            pdf.setPONumber(fieldValueLabel);
            FieldValueKey fieldValueKeyPONum = new FieldValueKey(j++, id, moduleName, PurchaseOrder.PONumber.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValuePONum = new FieldValueEditableControl(fieldValueKeyPONum);
            fieldValuePONum.setFieldName(PurchaseOrder.PONumber.ToString());
            fieldValuePONum.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyPONum.getKey()] = fieldValuePONum;

            // The subject is the one required editable field. It is made multiline before its
            // value is set.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 3);
            FieldValueKey fieldValueKeySubject = new FieldValueKey(j++, id, moduleName, PurchaseOrder.Subject.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueSubject = new FieldValueEditableControl(fieldValueKeySubject);
            fieldValueSubject.setRequired(true);
            fieldValueSubject.enableMultiline();
            fieldValueSubject.setFieldName(PurchaseOrder.Subject.ToString());
            fieldValueSubject.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeySubject.getKey()] = fieldValueSubject;

            // Vendor name (column 5) goes to the PDF and becomes a link into the Vendor module.
            // The link target is the vendor id from column 4.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 5).ToString();
            pdf.setVendorName(fieldValueLabel);
            FieldValueKey fieldValueKeyVendorName = new FieldValueKey(j++, id, moduleName, PurchaseOrder.Vendor.ToString(), fieldValueLabel, DataTypes.WholeNumber.ToString());
            FieldValueLinkControl fieldValueVendorName = new FieldValueLinkControl(fieldValueKeyVendorName);
            fieldValueVendorName.setFieldName(PurchaseOrder.Vendor.ToString());
            fieldValueVendorName.setFieldValueLink(fieldValueLabel);
            fieldValueVendorName.setModule(ModuleLink.Vendor.ToString());
            fieldValueVendorName.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 4));
            fieldValueControls[fieldValueKeyVendorName.getKey()] = fieldValueVendorName;

            // Requisition and tracking numbers (columns 6 and 7) are plain editable text. Neither
            // is sent to the PDF.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 6);
            FieldValueKey fieldValueKeyRequisitionNum = new FieldValueKey(j++, id, moduleName, PurchaseOrder.RequisitionNum.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueRequisitionNum = new FieldValueEditableControl(fieldValueKeyRequisitionNum);
            fieldValueRequisitionNum.setFieldName(PurchaseOrder.RequisitionNum.ToString());
            fieldValueRequisitionNum.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyRequisitionNum.getKey()] = fieldValueRequisitionNum;

            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 7);
            FieldValueKey fieldValueKeyTrackingNum = new FieldValueKey(j++, id, moduleName, PurchaseOrder.TrackingNumber.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueTrackingNum = new FieldValueEditableControl(fieldValueKeyTrackingNum);
            fieldValueTrackingNum.setFieldName(PurchaseOrder.TrackingNumber.ToString());
            fieldValueTrackingNum.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyTrackingNum.getKey()] = fieldValueTrackingNum;

            // Contact name (column 9) goes to the PDF. It links to the Contact module using the
            // contact id from column 8, which is null when the order has no contact.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 9);
            pdf.setContactName(fieldValueLabel);
            FieldValueKey fieldValueKeyContactName = new FieldValueKey(j++, id, moduleName, PurchaseOrder.Contact.ToString(), fieldValueLabel, DataTypes.WholeNumber.ToString());
            FieldValueLinkControl fieldValueContactName = new FieldValueLinkControl(fieldValueKeyContactName);
            fieldValueContactName.setFieldName(PurchaseOrder.Contact.ToString());
            fieldValueContactName.setFieldValueLink(fieldValueLabel);
            fieldValueContactName.setModule(ModuleLink.Contact.ToString());
            fieldValueContactName.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 8));
            fieldValueControls[fieldValueKeyContactName.getKey()] = fieldValueContactName;

            // Here the PO date and due date are read again for the module info panel and passed to
            // the PDF. The header's date controls are left untouched.
            fieldValueLabel = DataReaderUtils.GetDateTimeOrNull(reader, 10);
            pdf.setPODate(fieldValueLabel);
            FieldValueKey fieldValueKeyPO = new FieldValueKey(j++, id, moduleName, PurchaseOrder.PODate.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl5 fieldValuePO = new FieldValueEditableControl5(fieldValueKeyPO);
            fieldValuePO.setFieldName(PurchaseOrder.PODate.ToString());
            fieldValuePO.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyPO.getKey()] = fieldValuePO;

            fieldValueLabel = DataReaderUtils.GetDateTimeOrNull(reader, 11);
            pdf.setDueDate(fieldValueLabel);
            FieldValueKey fieldValueKeyDue = new FieldValueKey(j++, id, moduleName, PurchaseOrder.DueDate.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl5 fieldValueDue = new FieldValueEditableControl5(fieldValueKeyDue);
            fieldValueDue.setFieldName(PurchaseOrder.DueDate.ToString());
            fieldValueDue.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyDue.getKey()] = fieldValueDue;

            // Each carrier combo calls getCarrierItems on its own and fills its own item list. The
            // header and module info combos therefore do not share items.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 12);
            FieldValueKey fieldValueKeyCar = new FieldValueKey(j++, id, moduleName, PurchaseOrder.Carrier.ToString(), fieldValueLabel, DataTypes.WholeNumber.ToString());
            FieldValueEditableControl2 fieldValueCar = new FieldValueEditableControl2(fieldValueKeyCar);
            fieldValueCar.populateCombo(EditTableUtils.getCarrierItems());
            fieldValueCar.setFieldName(PurchaseOrder.Carrier.ToString());
            fieldValueCar.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyCar.getKey()] = fieldValueCar;

            // Excise duty and sales commission (columns 13 and 14) are the only editable fields
            // whose keys are tagged Numeric. Their text comes from GetDecimalOrNull.
            fieldValueLabel = DataReaderUtils.GetDecimalOrNull(reader, 13);
            FieldValueKey fieldValueKeyExciseDuty = new FieldValueKey(j++, id, moduleName, PurchaseOrder.ExciseDuty.ToString(), fieldValueLabel, DataTypes.Numeric.ToString());
            FieldValueEditableControl fieldValueExciseDuty = new FieldValueEditableControl(fieldValueKeyExciseDuty);
            fieldValueExciseDuty.setFieldName(PurchaseOrder.ExciseDuty.ToString());
            fieldValueExciseDuty.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyExciseDuty.getKey()] = fieldValueExciseDuty;

            fieldValueLabel = DataReaderUtils.GetDecimalOrNull(reader, 14);
            FieldValueKey fieldValueKeySalesCommission = new FieldValueKey(j++, id, moduleName, PurchaseOrder.SalesCommission.ToString(), fieldValueLabel, DataTypes.Numeric.ToString());
            FieldValueEditableControl fieldValueSalesCommission = new FieldValueEditableControl(fieldValueKeySalesCommission);
            fieldValueSalesCommission.setFieldName(PurchaseOrder.SalesCommission.ToString());
            fieldValueSalesCommission.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeySalesCommission.getKey()] = fieldValueSalesCommission;

            // The status text is kept in status for the lock decision at the end of the method. It
            // is null when the left join to PurchaseOrderStatus finds nothing.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 15);
            pdf.setStatus(fieldValueLabel);
            String status = fieldValueLabel;
            FieldValueKey fieldValueKeyStatus = new FieldValueKey(j++, id, moduleName, PurchaseOrder.Status.ToString(), fieldValueLabel, DataTypes.WholeNumber.ToString());
            FieldValueEditableControl2 fieldValueStatus = new FieldValueEditableControl2(fieldValueKeyStatus);
            fieldValueStatus.populateCombo(EditTableUtils.getPurchaseOrderStatusItems());
            fieldValueStatus.setFieldName(PurchaseOrder.Status.ToString());
            fieldValueStatus.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyStatus.getKey()] = fieldValueStatus;

            // The Created By entry pairs the owner's name (column 1) and owner user id (column 41)
            // with the Created timestamp (column 34). The query selects no separate creator.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 1);
            FieldValueKey fieldValueKeyCreate = new FieldValueKey(j++, id, moduleName, PurchaseOrder.Created.ToString(), fieldValueLabel,DataTypes.Alphanumeric.ToString());
            FieldValueLinkAndLabelControl fieldValueCreate = new FieldValueLinkAndLabelControl(fieldValueKeyCreate);
            fieldValueCreate.setFieldName(PurchaseOrder.Created.ToString());
            fieldValueCreate.setFieldValueLink(fieldValueLabel);
            // The same scratch variable is reused here: the name has already been passed as the
            // link text, so replacing it with the timestamp becomes the label part of the control.
            fieldValueLabel = DataReaderUtils.GetDateTimeOrNull(reader, 34);
            fieldValueCreate.setFieldValueLabel(fieldValueLabel);
            fieldValueCreate.setModule(ModuleLink.UserAccount.ToString());
            fieldValueCreate.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 41));
            fieldValueControls[fieldValueKeyCreate.getKey()] = fieldValueCreate;

            // The modifier comes from a second, left-joined UserAccount alias. For an order with
            // no ModifiedBy match, the name (column 40) and id (column 42) are null, while the
            // Modified timestamp (column 35) is read from the order itself.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 40);
            FieldValueKey fieldValueKeyModify = new FieldValueKey(j++, id, moduleName, PurchaseOrder.ModifiedBy.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueLinkAndLabelControl fieldValueModify = new FieldValueLinkAndLabelControl(fieldValueKeyModify);
            fieldValueModify.setFieldName(PurchaseOrder.ModifiedBy.ToString());
            fieldValueModify.setFieldValueLink(fieldValueLabel);
            fieldValueLabel = DataReaderUtils.GetDateTimeOrNull(reader, 35);
            fieldValueModify.setFieldValueLabel(fieldValueLabel);
            fieldValueModify.setModule(ModuleLink.UserAccount.ToString());
            fieldValueModify.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 42));
            fieldValueControls[fieldValueKeyModify.getKey()] = fieldValueModify;

            // The address blocks alternate between billing columns 16 to 20 and shipping columns
            // 21 to 25. Each shipping index is its billing index plus 5; for example, billing
            // street is 16 and shipping street is 21. Every part is also copied to the PDF's
            // bill-to or ship-to side.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 16);
            pdf.setBillToStreet(fieldValueLabel);
            FieldValueKey fieldValueKeyBillingStreet = new FieldValueKey(j++, id, moduleName, PurchaseOrder.BillingStreet.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueBillingStreet = new FieldValueEditableControl(fieldValueKeyBillingStreet);
            fieldValueBillingStreet.setFieldName(PurchaseOrder.BillingStreet.ToString());
            fieldValueBillingStreet.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyBillingStreet.getKey()] = fieldValueBillingStreet;

            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 21);
            pdf.setShipToStreet(fieldValueLabel);
            FieldValueKey fieldValueKeyShippingStreet = new FieldValueKey(j++, id, moduleName, PurchaseOrder.ShippingStreet.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueShippingStreet = new FieldValueEditableControl(fieldValueKeyShippingStreet);
            fieldValueShippingStreet.setFieldName(PurchaseOrder.ShippingStreet.ToString());
            fieldValueShippingStreet.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyShippingStreet.getKey()] = fieldValueShippingStreet;

            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 17);
            pdf.setBillToCity(fieldValueLabel);
            FieldValueKey fieldValueKeyBillingCity = new FieldValueKey(j++, id, moduleName, PurchaseOrder.BillingCity.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueBillingCity = new FieldValueEditableControl(fieldValueKeyBillingCity);
            fieldValueBillingCity.setFieldName(PurchaseOrder.BillingCity.ToString());
            fieldValueBillingCity.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyBillingCity.getKey()] = fieldValueBillingCity;

            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 22);
            pdf.setShipToCity(fieldValueLabel);
            FieldValueKey fieldValueKeyShippingCity = new FieldValueKey(j++, id, moduleName, PurchaseOrder.ShippingCity.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueShippingCity = new FieldValueEditableControl(fieldValueKeyShippingCity);
            fieldValueShippingCity.setFieldName(PurchaseOrder.ShippingCity.ToString());
            fieldValueShippingCity.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyShippingCity.getKey()] = fieldValueShippingCity;

            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 18);
            pdf.setBillToState(fieldValueLabel);
            FieldValueKey fieldValueKeyBillingState = new FieldValueKey(j++, id, moduleName, PurchaseOrder.BillingState.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueBillingState = new FieldValueEditableControl(fieldValueKeyBillingState);
            fieldValueBillingState.setFieldName(PurchaseOrder.BillingState.ToString());
            fieldValueBillingState.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyBillingState.getKey()] = fieldValueBillingState;

            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 23);
            pdf.setShipToState(fieldValueLabel);
            FieldValueKey fieldValueKeyShippingState = new FieldValueKey(j++, id, moduleName, PurchaseOrder.ShippingState.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueShippingState = new FieldValueEditableControl(fieldValueKeyShippingState);
            fieldValueShippingState.setFieldName(PurchaseOrder.ShippingState.ToString());
            fieldValueShippingState.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyShippingState.getKey()] = fieldValueShippingState;

            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 19);
            pdf.setBillToZip(fieldValueLabel);
            FieldValueKey fieldValueKeyBillingZip = new FieldValueKey(j++, id, moduleName, PurchaseOrder.BillingZip.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueBillingZip = new FieldValueEditableControl(fieldValueKeyBillingZip);
            fieldValueBillingZip.setFieldName(PurchaseOrder.BillingZip.ToString());
            fieldValueBillingZip.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyBillingZip.getKey()] = fieldValueBillingZip;

            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 24);
            pdf.setShipToZip(fieldValueLabel);
            FieldValueKey fieldValueKeyShippingZip = new FieldValueKey(j++, id, moduleName, PurchaseOrder.ShippingZip.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueShippingZip = new FieldValueEditableControl(fieldValueKeyShippingZip);
            fieldValueShippingZip.setFieldName(PurchaseOrder.ShippingZip.ToString());
            fieldValueShippingZip.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyShippingZip.getKey()] = fieldValueShippingZip;

            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 20);
            pdf.setBillToCountry(fieldValueLabel);
            FieldValueKey fieldValueKeyBillingCountry = new FieldValueKey(j++, id, moduleName, PurchaseOrder.BillingCountry.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueBillingCountry = new FieldValueEditableControl(fieldValueKeyBillingCountry);
            fieldValueBillingCountry.setFieldName(PurchaseOrder.BillingCountry.ToString());
            fieldValueBillingCountry.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyBillingCountry.getKey()] = fieldValueBillingCountry;

            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 25);
            pdf.setShipToCountry(fieldValueLabel);
            FieldValueKey fieldValueKeyShippingCountry = new FieldValueKey(j++, id, moduleName, PurchaseOrder.ShippingCountry.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueShippingCountry = new FieldValueEditableControl(fieldValueKeyShippingCountry);
            fieldValueShippingCountry.setFieldName(PurchaseOrder.ShippingCountry.ToString());
            fieldValueShippingCountry.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyShippingCountry.getKey()] = fieldValueShippingCountry;

            // Terms and conditions (column 32) go to the PDF. The description (column 33) below
            // does not.
            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 32);
            pdf.setTermsAndConditions(fieldValueLabel);
            FieldValueKey fieldValueKeyTc = new FieldValueKey(j++, id, moduleName, PurchaseOrder.TermsAndConditions.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueTc = new FieldValueEditableControl(fieldValueKeyTc);
            fieldValueTc.setFieldName(PurchaseOrder.TermsAndConditions.ToString());
            fieldValueTc.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyTc.getKey()] = fieldValueTc;

            fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 33);
            FieldValueKey fieldValueKeyDescription = new FieldValueKey(j++, id, moduleName, PurchaseOrder.Description.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueDescription = new FieldValueEditableControl(fieldValueKeyDescription);
            // The description is multiline like the subject, but it is not marked required.
            fieldValueDescription.enableMultiline();
            fieldValueDescription.setFieldName(PurchaseOrder.Description.ToString());
            fieldValueDescription.setFieldValueLabel(fieldValueLabel);
            fieldValueControls[fieldValueKeyDescription.getKey()] = fieldValueDescription;

            // The item columns are numbered 0 to 12. The loop reads only 2 to 12, so the line-item
            // id and product id are selected but not used here. Product name, stock, unit price
            // and description come from the inner-joined Product row, so items whose product is
            // missing are left out.
            SqlDataReader myreader = sqlDataReader("select poli.LineItemId, poli.ProductId, p.ProductName, p.QuantityInStock, poli.Quantity, p.UnitPrice, poli.ListPrice,p.Description, poli.LineTotal, poli.Discount, poli.TotalAfterDiscount, poli.Tax, poli.NetTotal  from PurchaseOrderLineItem poli  inner join Product p on poli.ProductId = p.ProductId  where poli.PurchaseOrderId = ", id);
            // The counter sn is 1-based because it is incremented before use. For example, three
            // items are shown as "1", "2" and "3".
            int sn = 0;
            var productDetail = new List<LineItemForPrint>();
            // The flow panel is emptied before the loop, so reloading replaces the previous
            // order's items. When the order has no items, the panel stays empty and the PDF gets
            // an empty list.
            clearProductDetailsFlowPanel();
            while (myreader.Read())
            {
                sn++;
                string productName = DataReaderUtils.GetStringOrNull(myreader, 2);
                // The stock and quantity values are turned into text because LineItemControl and
                // LineItemForPrint take every column as a string.
                string quantityInStock = (DataReaderUtils.GetInt32OrNull(myreader, 3)).ToString();
                string quantity = (DataReaderUtils.GetInt32OrNull(myreader, 4)).ToString();
                string UPU = DataReaderUtils.GetDecimalOrNull(myreader, 5);
                string LPU = DataReaderUtils.GetDecimalOrNull(myreader, 6);
                string description =  DataReaderUtils.GetStringOrNull(myreader, 7);
                string lineTotal = DataReaderUtils.GetDecimalOrNull(myreader, 8);
                string discount = DataReaderUtils.GetDecimalOrNull(myreader, 9);
                string totalDiscount = DataReaderUtils.GetDecimalOrNull(myreader, 10);
                string tax = DataReaderUtils.GetDecimalOrNull(myreader, 11);
                string netTotal = DataReaderUtils.GetDecimalOrNull(myreader, 12);

                // Each item control gets all eleven values plus its serial number. The controls
                // appear in the order the reader returns rows, and the query sets no ORDER BY.
                LineItemControl lineItem = new LineItemControl(sn.ToString(), productName, quantityInStock, quantity, UPU, LPU, description, lineTotal, discount, totalDiscount, tax, netTotal);
                flpProductDetails.Controls.Add(lineItem);

                // The PDF item gets a smaller set: name, stock, quantity, both unit prices and
                // line total. It leaves out the discount, tax and net total shown on screen.
                productDetail.Add(new LineItemForPrint(productName, quantityInStock, quantity, UPU, LPU, productName, lineTotal));
            }
            // The list is handed over only after the loop, so the PDF receives every item at once.
            pdf.setLineItems(productDetail);
            // The totals come from the order reader, which has stayed on its single row through
            // the item loop. The columns used are 26, 27, 28, 30 and 31, and column 29 is not read
            // here.
            string sub = DataReaderUtils.GetDecimalOrNull(reader, 26);
            string discountf = DataReaderUtils.GetDecimalOrNull(reader, 27);
            string taxf = DataReaderUtils.GetDecimalOrNull(reader, 28);
            string adjust = DataReaderUtils.GetDecimalOrNull(reader, 30);
            string grand = DataReaderUtils.GetDecimalOrNull(reader, 31);
            // The text boxes show the decimal strings exactly as GetDecimalOrNull returns them. No
            // recalculation from the line items happens here.
            txtSubTotal.Text = sub;
            txtDiscount.Text = discountf;
            txtTax.Text = taxf;
            txtAdjustment.Text = adjust;
            txtGrandTotal.Text = grand;

            // The same strings go to the PDF. The grand total is sent twice, once as the grand
            // total and once as the purchase order amount.
            pdf.setSubTotal(sub);
            pdf.setDiscount(discountf);
            pdf.setTax(taxf);
            pdf.setAdjustment(adjust);
            pdf.setGrandTotal(grand);
            pdf.setPurchaseOrderAmount(grand);  

            // Each panel is cleared and then filled with name, value pairs. The add order sets
            // where each field lands in the panel's cell flow, so moving one Add call out of
            // pairing shifts every later label away from its value.
            tlpHeader.Controls.Clear();
            tlpHeader.Controls.Add(fieldNamePoNumber);
            tlpHeader.Controls.Add(fieldValuePONumber);
            tlpHeader.Controls.Add(fieldNamePoDate);
            tlpHeader.Controls.Add(fieldValuePODate);
            tlpHeader.Controls.Add(fieldNameDueDate);
            tlpHeader.Controls.Add(fieldValueDueDate);
            tlpHeader.Controls.Add(fieldNameGrandTotal);
            tlpHeader.Controls.Add(fieldValueGrandTotal);
            tlpHeader.Controls.Add(fieldNameCarrier);
            tlpHeader.Controls.Add(fieldValueCarrier);

            // The module info panel repeats the header's PO number, dates and carrier using its
            // own control instances, followed by the order-only fields.
            tlpModuleInfo.Controls.Clear();
            tlpModuleInfo.Controls.Add(fieldNamePOOwner);
            tlpModuleInfo.Controls.Add(fieldValuePOOwner);
            tlpModuleInfo.Controls.Add(fieldNamePONumber);
            tlpModuleInfo.Controls.Add(fieldValuePONum);
            tlpModuleInfo.Controls.Add(fieldNameSubject);
            tlpModuleInfo.Controls.Add(fieldValueSubject);
            tlpModuleInfo.Controls.Add(fieldNameVendorName);
            tlpModuleInfo.Controls.Add(fieldValueVendorName);
            tlpModuleInfo.Controls.Add(fieldNameRequisitionNum);
            tlpModuleInfo.Controls.Add(fieldValueRequisitionNum);
            tlpModuleInfo.Controls.Add(fieldNameTrackingNumber);
            tlpModuleInfo.Controls.Add(fieldValueTrackingNum);
            tlpModuleInfo.Controls.Add(fieldNameContactName);
            tlpModuleInfo.Controls.Add(fieldValueContactName);
            tlpModuleInfo.Controls.Add(fieldNameSOPODate);
            tlpModuleInfo.Controls.Add(fieldValuePO);
            tlpModuleInfo.Controls.Add(fieldNameSODueDate);
            tlpModuleInfo.Controls.Add(fieldValueDue);
            tlpModuleInfo.Controls.Add(fieldNameSOCarrier);
            tlpModuleInfo.Controls.Add(fieldValueCar);
            tlpModuleInfo.Controls.Add(fieldNameExciseDuty);
            tlpModuleInfo.Controls.Add(fieldValueExciseDuty);
            tlpModuleInfo.Controls.Add(fieldNameSalesCommission);
            tlpModuleInfo.Controls.Add(fieldValueSalesCommission);
            tlpModuleInfo.Controls.Add(fieldNameStatus);
            tlpModuleInfo.Controls.Add(fieldValueStatus);
            tlpModuleInfo.Controls.Add(fieldNameCreateBy);
            tlpModuleInfo.Controls.Add(fieldValueCreate);
            tlpModuleInfo.Controls.Add(fieldNameModifyBy);
            tlpModuleInfo.Controls.Add(fieldValueModify);

            // Billing and shipping entries alternate here, so each billing part sits next to the
            // matching shipping part.
            tlpAddressInfo.Controls.Clear();
            tlpAddressInfo.Controls.Add(fieldNameBillingStreet);
            tlpAddressInfo.Controls.Add(fieldValueBillingStreet);
            tlpAddressInfo.Controls.Add(fieldNameShippingStreet);
            tlpAddressInfo.Controls.Add(fieldValueShippingStreet);
            tlpAddressInfo.Controls.Add(fieldNameBillingCity);
            tlpAddressInfo.Controls.Add(fieldValueBillingCity);
            tlpAddressInfo.Controls.Add(fieldNameShippingCity);
            tlpAddressInfo.Controls.Add(fieldValueShippingCity);
            tlpAddressInfo.Controls.Add(fieldNameBillingState);
            tlpAddressInfo.Controls.Add(fieldValueBillingState);
            tlpAddressInfo.Controls.Add(fieldNameShippingState);
            tlpAddressInfo.Controls.Add(fieldValueShippingState);
            tlpAddressInfo.Controls.Add(fieldNameBillingZip);
            tlpAddressInfo.Controls.Add(fieldValueBillingZip);
            tlpAddressInfo.Controls.Add(fieldNameShippingZip);
            tlpAddressInfo.Controls.Add(fieldValueShippingZip);
            tlpAddressInfo.Controls.Add(fieldNameBillingCountry);
            tlpAddressInfo.Controls.Add(fieldValueBillingCountry);
            tlpAddressInfo.Controls.Add(fieldNameShippingCountry);
            tlpAddressInfo.Controls.Add(fieldValueShippingCountry);

            // Terms and description each take a panel of their own with one name, value pair.
            tlpTermsAndConditions.Controls.Clear();
            tlpTermsAndConditions.Controls.Add(fieldNameTermsAndConditions);
            tlpTermsAndConditions.Controls.Add(fieldValueTc);

            tlpDescriptionInfo.Controls.Clear();
            tlpDescriptionInfo.Controls.Add(fieldNameDescription);
            tlpDescriptionInfo.Controls.Add(fieldValueDescription);

            // Each control type has its own register method: plain editable, the …5 date controls,
            // the …2 combos, links and link-and-label pairs. A new field must use the method that
            // matches its control class. The grand total label is the only value control left out.
            registerHeaderEditableEvents(fieldValuePONumber);
            registerHeaderEditableEvents5(fieldValuePODate);
            registerHeaderEditableEvents5(fieldValueDueDate);
            registerHeaderEditableEvents2(fieldValueCarrier);
            registerHeaderLinkEvents(fieldValuePOOwner);
            registerHeaderEditableEvents(fieldValuePONum);
            registerHeaderEditableEvents(fieldValueSubject);
            registerHeaderLinkEvents(fieldValueVendorName);
            registerHeaderEditableEvents(fieldValueRequisitionNum);
            registerHeaderEditableEvents(fieldValueTrackingNum);
            registerHeaderLinkEvents(fieldValueContactName);
            registerHeaderEditableEvents5(fieldValuePO);
            registerHeaderEditableEvents5(fieldValueDue);
            registerHeaderEditableEvents2(fieldValueCar);
            registerHeaderEditableEvents(fieldValueExciseDuty);
            registerHeaderEditableEvents(fieldValueSalesCommission);
            registerHeaderEditableEvents2(fieldValueStatus);
            registerHeaderLinkAndLabelEvents(fieldValueCreate);
            registerHeaderLinkAndLabelEvents(fieldValueModify);
            registerHeaderEditableEvents(fieldValueBillingStreet);
            registerHeaderEditableEvents(fieldValueShippingStreet);
            registerHeaderEditableEvents(fieldValueBillingCity);
            registerHeaderEditableEvents(fieldValueShippingCity);
            registerHeaderEditableEvents(fieldValueBillingState);
            registerHeaderEditableEvents(fieldValueShippingState);
            registerHeaderEditableEvents(fieldValueBillingZip);
            registerHeaderEditableEvents(fieldValueShippingZip);
            registerHeaderEditableEvents(fieldValueBillingCountry);
            registerHeaderEditableEvents(fieldValueShippingCountry);
            registerHeaderEditableEvents(fieldValueDescription);
            registerHeaderEditableEvents(fieldValueTc);

             // The fields are shown only after all panels are filled and every handler is
             // registered.
             showPurchaseOrderFields();

             // The null check comes first so that an order with no status skips Equals. Equals is
             // an exact, case-sensitive match, so "Delivered" disables the module panels while
             // "delivered", any other status or no status enables them.
             if (status != null && status.Equals("Delivered"))
             {
                 disabelModulePanels();
             }
             else {
                 enableModulePanels();
             }
        }
    }
}
