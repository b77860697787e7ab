/*
 * Loads one case record by its case number and turns it into the label and value controls of the
 * case screen. populateCaseFields runs one joined query and reads the single row by column
 * ordinal. For each field it builds a FieldValueKey, a value control of a class suited to the
 * field, and a FieldNameLabelControl. Each value control is stored in the form's
 * fieldValueControls collection and then placed, with its label, into the header, module info,
 * description or comment panel. Event handlers are registered per control class, and
 * showCaseFields is called last, once every panel holds the new controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Fills the case panels for the case whose CaseNumber equals id. When no row comes back,
        /// the method returns before any panel is cleared, so whatever the panels showed before
        /// stays on screen. Status, origin, owner, product and description each appear twice, once
        /// in the header and once in module info, and each copy has its own label, key and control.
        /// </summary>
        private void populateCaseFields(Int64 id)
        {
            // Ordinals below depend on this column order: 0 CaseNumber, 1 owner name, 2 ProductId,
            // 3 ProductName, 4 Type, 5 Status, 6 Origin, 7 Priority, 8 Reason, 10 contact name, 12
            // AccountName, 14 OpportunityName, 15 to 20 Subject through InternalComments, 21
            // Created, 22 Modified, 23 modifier name, 24 owner UserId, 25 modifier UserId.
            // Inserting a column shifts every later ordinal. The owner join is inner, so a case
            // without a matching UserAccount returns no row. Every other join is outer and yields
            // null when the lookup row is absent.
            String sql = "select cs.CaseNumber, ua.FirstName + ' ' + ua.LastName As FullName, p.ProductId, p.ProductName, ct.Type, cst.Status," +
                "co.Origin,cp.Priority,cr.Reason, c.ContactId, c.FirstName + ' ' + c.LastName As ContactName, cs.AccountId, " +
                "a.AccountName,o.OpportunityId, o.OpportunityName,cs.Subject, cs.ReportedBy, cs.Phone, cs.Email, " +
                " cs.Description, cs.InternalComments, cs.Created, cs.Modified, " +
                " ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId " +
                " From [Case] cs " +
                " inner join UserAccount ua on cs.CaseOwnerId = ua.UserId " +
                "left outer join CaseStatus cst on cs.CaseStatusId = cst.Id " +
                "left outer join CaseType ct on cs.CaseTypeId = ct.Id " +
                "left outer join CaseOrigin co on cs.CaseOriginId = co.Id " +
                "left outer join CasePriority cp on cs.CasePriorityId = cp.Id " +
                "left outer join CaseReason cr on cs.CaseReasonId = cr.Id " +
                "left outer join Contact c on cs.RelatedToContactId = c.ContactId " +
                "left outer join Account a on cs.AccountId = a.AccountId " +
                "left outer join Opportunity o on cs.OpportunityId = o.OpportunityId " +
                "left outer join Product p on cs.ProductId = p.ProductId " +
                "left outer join UserAccount ua2 on cs.ModifiedBy = ua2.UserId " +
                "where cs.CaseNumber = ";
            // The connection is kept in the form field conn rather than a local, so it is set
            // before sqlDataReader runs and stays on the form after this method returns.
            conn = CrmDatabase.GetConnection();
            SqlDataReader cs = sqlDataReader(sql, id);
            
            // Only the first row is read. If there is none, the reader is closed here and nothing
            // on the form changes.
            if (!cs.Read())
            {
                cs.Close();
                return;
            }
            //mandatory fields
            Controls.FieldNameLabelControl fieldName2 = new Controls.FieldNameLabelControl(0);
            // Each FieldNameLabelControl gets its own constructor index, 0 through 22 in creation
            // order. Indices 0 to 4 go to header labels, and 5 onward go to the module info,
            // description and comment panels.
            fieldName2.setFieldNameLabel("Product Name");

            Controls.FieldNameLabelControl fieldName7 = new Controls.FieldNameLabelControl(1);
            // The asterisk in the text and setRequired(true) go together. The same pair is applied
            // to Status, Case Origin, Account Name and Subject, and their value controls also call
            // setRequired.
            fieldName7.setFieldNameLabel("*Status");
            fieldName7.setRequired(true);

            Controls.FieldNameLabelControl fieldName12 = new Controls.FieldNameLabelControl(2);
            fieldName12.setFieldNameLabel("*Case Origin");
            fieldName12.setRequired(true);

            Controls.FieldNameLabelControl fieldName1 = new Controls.FieldNameLabelControl(3);
            fieldName1.setFieldNameLabel("Case Owner");

            Controls.FieldNameLabelControl fieldName19 = new Controls.FieldNameLabelControl(4);
            fieldName19.setFieldNameLabel("Description");

            // This is a second Product Name label, for module info. The header and module info
            // each need their own instance because a WinForms control can have only one parent at
            // a time.
            Controls.FieldNameLabelControl fieldName2b = new Controls.FieldNameLabelControl(5);
            fieldName2b.setFieldNameLabel("Product Name");

			//editable
            Controls.FieldNameLabelControl fieldName1b = new Controls.FieldNameLabelControl(6);
			fieldName1b.setFieldNameLabel("Case Owner");
			Controls.FieldNameLabelControl fieldName4 = new Controls.FieldNameLabelControl(7);
			fieldName4.setFieldNameLabel("Type");
			Controls.FieldNameLabelControl fieldName7b = new Controls.FieldNameLabelControl(8);
			fieldName7b.setFieldNameLabel("*Status");
            fieldName7b.setRequired(true);

            Controls.FieldNameLabelControl fieldName12b = new Controls.FieldNameLabelControl(9);
			fieldName12b.setFieldNameLabel("*Case Origin");
            fieldName12b.setRequired(true);

            Controls.FieldNameLabelControl fieldName13 = new Controls.FieldNameLabelControl(10);
			fieldName13.setFieldNameLabel("Priority");
			Controls.FieldNameLabelControl fieldName16 = new Controls.FieldNameLabelControl(11);
			fieldName16.setFieldNameLabel("Contact Related To");
			Controls.FieldNameLabelControl fieldName17 = new Controls.FieldNameLabelControl(12);
			fieldName17.setFieldNameLabel("Case Reason");
			Controls.FieldNameLabelControl fieldName21 = new Controls.FieldNameLabelControl(13);
            fieldName21.setFieldNameLabel("*Account Name");
            fieldName21.setRequired(true);

            Controls.FieldNameLabelControl fieldName22 = new Controls.FieldNameLabelControl(14);
            fieldName22.setFieldNameLabel("*Subject");
            fieldName22.setRequired(true);

            Controls.FieldNameLabelControl fieldName23 = new Controls.FieldNameLabelControl(15);
			fieldName23.setFieldNameLabel("Opportunity Name");
			Controls.FieldNameLabelControl fieldName24 = new Controls.FieldNameLabelControl(16);
			fieldName24.setFieldNameLabel("Reported By");
			Controls.FieldNameLabelControl fieldName25 = new Controls.FieldNameLabelControl(17);
			fieldName25.setFieldNameLabel("Phone");
			Controls.FieldNameLabelControl fieldName26 = new Controls.FieldNameLabelControl(18);
			fieldName26.setFieldNameLabel("Email");
			Controls.FieldNameLabelControl fieldName29 = new Controls.FieldNameLabelControl(19);
			fieldName29.setFieldNameLabel("Created By");
			Controls.FieldNameLabelControl fieldName30 = new Controls.FieldNameLabelControl(20);
			fieldName30.setFieldNameLabel("Modified By");
			Controls.FieldNameLabelControl fieldName19b = new Controls.FieldNameLabelControl(21);
			fieldName19b.setFieldNameLabel("Description");
			Controls.FieldNameLabelControl fieldName27 = new Controls.FieldNameLabelControl(22);
			fieldName27.setFieldNameLabel("Internal Comments");

			//values
			int uniqueItemStaticFieldCount = 0;  //static fields
			// Every FieldValueKey below gets module "Case", the case id and the next value of
			// uniqueItemStaticFieldCount. That counter runs 0 through 23 across the 24 keys, so
			// duplicated fields still differ in that first argument.
			string fieldModule = "Case";
			var fieldValueString = "";
			//mandatory fields
			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 3);
			// In the header, the product value shows ProductName text from column 3. Its key,
			// however, carries the field name ProductId and type WholeNumber.
			DataModel.FieldValueKey fieldKey2 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.ProductId.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
			Controls.FieldValueEditableControl valueProductName2 = new Controls.FieldValueEditableControl(fieldKey2);
			valueProductName2.setFieldName(Case.ProductId.ToString());
			valueProductName2.setFieldValueLabel(fieldValueString);
			// Each value control is stored under its key's getKey() result, so it can be reached
			// by key after this method returns.
			this.fieldValueControls[fieldKey2.getKey()] = valueProductName2;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 5);
			DataModel.FieldValueKey fieldKey7 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.CaseStatus.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
			// Lookup fields such as Status use FieldValueEditableControl2, which receives its
			// choices through populateCombo. Free text and the contact, account and opportunity
			// fields use FieldValueEditableControl instead.
			Controls.FieldValueEditableControl2 valueStatus7 = new Controls.FieldValueEditableControl2(fieldKey7);
            valueStatus7.setRequired(true);
			// Choices come from a separate EditTableUtils getter for each of status, origin, type,
			// priority and reason. The current value is then set from the joined display text,
			// here Status from column 5, although the key's type is WholeNumber.
			valueStatus7.populateCombo(EditTableUtils.getCaseStatusItems());
			valueStatus7.setFieldName(Case.CaseStatus.ToString());
			valueStatus7.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey7.getKey()] = valueStatus7;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 6);
			DataModel.FieldValueKey fieldKey12 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.CaseOrigin.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
			Controls.FieldValueEditableControl2 valueCaseOrigin12 = new Controls.FieldValueEditableControl2(fieldKey12);
            valueCaseOrigin12.setRequired(true);
			valueCaseOrigin12.populateCombo(EditTableUtils.getCaseOriginItems());
			valueCaseOrigin12.setFieldName(Case.CaseOrigin.ToString());
			valueCaseOrigin12.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey12.getKey()] = valueCaseOrigin12;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 1);
			DataModel.FieldValueKey fieldKey1 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.CaseOwner.ToString(), fieldValueString, DataTypes.Alphanumeric.ToString());
			// The owner is shown as a link. The text is the owner's full name from column 1 and
			// the module id is the owner's UserId from column 24, so the link targets the
			// UserAccount record, not the case.
			Controls.FieldValueLinkControl valueCaseOwner1 = new Controls.FieldValueLinkControl(fieldKey1);
			valueCaseOwner1.setFieldName(Case.CaseOwner.ToString());
			valueCaseOwner1.setFieldValueLink(fieldValueString);
            //needed for later if/when we add top level linked fields
			valueCaseOwner1.setModule(ModuleLink.UserAccount.ToString());
			// User ids are read with GetInt32OrNull, while the product link below reads its id
			// with GetInt64OrNull.
			valueCaseOwner1.setModuleId(DataReaderUtils.GetInt32OrNull(cs, 24));
			this.fieldValueControls[fieldKey1.getKey()] = valueCaseOwner1;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 19);
			DataModel.FieldValueKey fieldKey19 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.Description.ToString(), fieldValueString, DataTypes.Alphanumeric.ToString());
			Controls.FieldValueEditableControl valueDescription19 = new Controls.FieldValueEditableControl(fieldKey19);
			valueDescription19.setFieldName(Case.Description.ToString());
			valueDescription19.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey19.getKey()] = valueDescription19;  //add to the collection

			//editable
			lblName.Text = DataReaderUtils.GetStringOrNull(cs, 15);
			// Just above, the title label lblName takes the Subject from column 15. The case
			// number, column 0, is read as Int64 and converted to text.
			fieldValueString = DataReaderUtils.GetInt64OrNull(cs, 0).ToString();
			DataModel.FieldValueKey fieldKey0b = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.CaseNumber.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
			// The case number is the only field shown through FieldValueLabelControl. It is stored
			// in fieldValueControls but is not added to any panel and gets no event registration.
			Controls.FieldValueLabelControl valueCaseNumber0b = new Controls.FieldValueLabelControl(fieldKey0b);
			valueCaseNumber0b.setFieldName(Case.CaseNumber.ToString());
			valueCaseNumber0b.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey0b.getKey()] = valueCaseNumber0b;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 1);
			DataModel.FieldValueKey fieldKey1b = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.CaseOwner.ToString(), fieldValueString, DataTypes.Alphanumeric.ToString());
			Controls.FieldValueLinkControl valueCaseOwner1b = new Controls.FieldValueLinkControl(fieldKey1b);
			valueCaseOwner1b.setFieldName(Case.CaseOwner.ToString());
			valueCaseOwner1b.setFieldValueLink(fieldValueString);
            //needed for later if/when we add top level linked fields
			valueCaseOwner1b.setModule(ModuleLink.UserAccount.ToString());
			valueCaseOwner1b.setModuleId(DataReaderUtils.GetInt32OrNull(cs, 24));
			this.fieldValueControls[fieldKey1b.getKey()] = valueCaseOwner1b;  //add to the collection

			// The module info product shows the same column 3 text as the header product value,
			// but as a link with module Product and the ProductId from column 2 as its id.
			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 3);
			DataModel.FieldValueKey fieldKey2b = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.ProductId.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
			Controls.FieldValueLinkControl valueProductId2b = new Controls.FieldValueLinkControl(fieldKey2b);
			valueProductId2b.setFieldName(Case.ProductId.ToString());
			valueProductId2b.setFieldValueLink(fieldValueString);
            //needed for later if/when we add top level linked fields
			valueProductId2b.setModule(ModuleLink.Product.ToString());
			valueProductId2b.setModuleId(DataReaderUtils.GetInt64OrNull(cs, 2));
			this.fieldValueControls[fieldKey2b.getKey()] = valueProductId2b;  //add to the collection

            fieldValueString = DataReaderUtils.GetStringOrNull(cs, 5);
            DataModel.FieldValueKey fieldKey7b = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.CaseStatus.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
            Controls.FieldValueEditableControl2 valuecaseStatus7b = new Controls.FieldValueEditableControl2(fieldKey7b);
            valuecaseStatus7b.setRequired(true);
            valuecaseStatus7b.populateCombo(EditTableUtils.getCaseStatusItems());
			valuecaseStatus7b.setFieldName(Case.CaseStatus.ToString());
			valuecaseStatus7b.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey7b.getKey()] = valuecaseStatus7b;  //add to the collection

			// Type appears only in module info and is not marked required.
			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 4);
			DataModel.FieldValueKey fieldKey4 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.CaseType.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
			Controls.FieldValueEditableControl2 valueType4 = new Controls.FieldValueEditableControl2(fieldKey4);
			valueType4.populateCombo(EditTableUtils.getCaseTypeItems());
			valueType4.setFieldName(Case.CaseType.ToString());
			valueType4.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey4.getKey()] = valueType4;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 7);
			DataModel.FieldValueKey fieldKey13 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.CasePriority.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
			Controls.FieldValueEditableControl2 valuePriority13 = new Controls.FieldValueEditableControl2(fieldKey13);
			valuePriority13.populateCombo(EditTableUtils.getCasePriorityItems());
			valuePriority13.setFieldName(Case.CasePriority.ToString());
			valuePriority13.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey13.getKey()] = valuePriority13;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 6);
			DataModel.FieldValueKey fieldKey12b = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.CaseOrigin.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
			Controls.FieldValueEditableControl2 valueCaseOrigin12b = new Controls.FieldValueEditableControl2(fieldKey12b);
            valueCaseOrigin12b.setRequired(true); 
			valueCaseOrigin12b.populateCombo(EditTableUtils.getCaseOriginItems());
			valueCaseOrigin12b.setFieldName(Case.CaseOrigin.ToString());
			valueCaseOrigin12b.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey12b.getKey()] = valueCaseOrigin12b;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 8);
			DataModel.FieldValueKey fieldKey17 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.CaseReason.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
			Controls.FieldValueEditableControl2 valueReason17 = new Controls.FieldValueEditableControl2(fieldKey17);
			valueReason17.populateCombo(EditTableUtils.getCaseReasonItems());
			valueReason17.setFieldName(Case.CaseReason.ToString());
			valueReason17.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey17.getKey()] = valueReason17;  //add to the collection

			// Contact, account and opportunity show the joined names from columns 10, 12 and 14,
			// not ids. Their keys still use the id field names with type WholeNumber.
			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 10);
			DataModel.FieldValueKey fieldKey16 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.RelatedToContactId.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
			Controls.FieldValueEditableControl valueRelatedToContactId16 = new Controls.FieldValueEditableControl(fieldKey16);
			valueRelatedToContactId16.setFieldName(Case.RelatedToContactId.ToString());
			valueRelatedToContactId16.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey16.getKey()] = valueRelatedToContactId16;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 12);
            DataModel.FieldValueKey fieldKey21 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.AccountId.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
			Controls.FieldValueEditableControl valueAccountId21 = new Controls.FieldValueEditableControl(fieldKey21);
            valueAccountId21.setRequired(true);
			valueAccountId21.setFieldName(Case.AccountId.ToString());
			valueAccountId21.setFieldValueLabel(fieldValueString);
            this.fieldValueControls[fieldKey21.getKey()] = valueAccountId21;  //add to the collection

			// Subject, column 15, is the same text already placed in lblName.
			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 15);
            DataModel.FieldValueKey fieldKey22 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.Subject.ToString(), fieldValueString, DataTypes.Alphanumeric.ToString());
			Controls.FieldValueEditableControl valueSubject22 = new Controls.FieldValueEditableControl(fieldKey22);
            valueSubject22.setRequired(true);
            // Only Subject and the description-panel copy of Description call enableMultiline; the
            // header Description stays single line.
            valueSubject22.enableMultiline();
			valueSubject22.setFieldName(Case.Subject.ToString());
			valueSubject22.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey22.getKey()] = valueSubject22;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 14);
			DataModel.FieldValueKey fieldKey23 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.OpportunityId.ToString(), fieldValueString, DataTypes.WholeNumber.ToString());
			Controls.FieldValueEditableControl valueOpportunityName23 = new Controls.FieldValueEditableControl(fieldKey23);
			valueOpportunityName23.setFieldName(Case.OpportunityId.ToString());
			valueOpportunityName23.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey23.getKey()] = valueOpportunityName23;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 16);
			DataModel.FieldValueKey fieldKey24 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.ReportedBy.ToString(), fieldValueString, DataTypes.Alphanumeric.ToString());
			Controls.FieldValueEditableControl valueReportedBy24 = new Controls.FieldValueEditableControl(fieldKey24);
			valueReportedBy24.setFieldName(Case.ReportedBy.ToString());
			valueReportedBy24.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey24.getKey()] = valueReportedBy24;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 17);
			DataModel.FieldValueKey fieldKey25 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.Phone.ToString(), fieldValueString, DataTypes.Alphanumeric.ToString());
			Controls.FieldValueEditableControl valuePhone25 = new Controls.FieldValueEditableControl(fieldKey25);
			valuePhone25.setFieldName(Case.Phone.ToString());
			valuePhone25.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey25.getKey()] = valuePhone25;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 18);
			DataModel.FieldValueKey fieldKey26 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.Email.ToString(), fieldValueString, DataTypes.Alphanumeric.ToString());
			Controls.FieldValueEditableControl valueEmail26 = new Controls.FieldValueEditableControl(fieldKey26);
			valueEmail26.setFieldName(Case.Email.ToString());
			valueEmail26.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey26.getKey()] = valueEmail26;  //add to the collection

			//this is like the linked modifed date that we have on the main ui only it is not editable
			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 1);
			// Created By takes the owner's name from column 1 as its link text and the owner's
			// UserId from column 24 as its module id, because the query selects no separate
			// creator. The key's field name comes from Campaign.Created rather than a Case member.
			DataModel.FieldValueKey fieldKey29 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Campaign.Created.ToString(), fieldValueString, DataTypes.Alphanumeric.ToString());
			Controls.FieldValueLinkAndLabelControl valueCreatedBy29 = new Controls.FieldValueLinkAndLabelControl(fieldKey29);
			valueCreatedBy29.setFieldName(Campaign.Created.ToString());
			valueCreatedBy29.setFieldValueLink(fieldValueString);
			// The label half shows the Created date from column 21. GetDateTimeOrNull yields text
			// here, since its result is assigned to the string fieldValueString.
			fieldValueString = DataReaderUtils.GetDateTimeOrNull(cs, 21);
			valueCreatedBy29.setFieldValueLabel(fieldValueString);
            //needed for later if/when we add top level linked fields
			valueCreatedBy29.setModule(ModuleLink.UserAccount.ToString());
			valueCreatedBy29.setModuleId((DataReaderUtils.GetInt32OrNull(cs, 24)));
			this.fieldValueControls[fieldKey29.getKey()] = valueCreatedBy29;  //add to the collection

			//this is like the linked modifed date that we have on the main ui only it is not editable
			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 23);
			// Modified By reads the name from column 23 and the id from column 25, both from the
			// second UserAccount join. That join is outer, so a case with no matching modifier
			// still loads.
			DataModel.FieldValueKey fieldKey30 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Campaign.Modified.ToString(), fieldValueString, DataTypes.Alphanumeric.ToString());
			Controls.FieldValueLinkAndLabelControl valueModifiedBy30 = new Controls.FieldValueLinkAndLabelControl(fieldKey30);
			valueModifiedBy30.setFieldName(Campaign.Modified.ToString());
			valueModifiedBy30.setFieldValueLink(fieldValueString);
			// The label half shows the Modified date from column 22.
			fieldValueString = DataReaderUtils.GetDateTimeOrNull(cs, 22);
			valueModifiedBy30.setFieldValueLabel(fieldValueString);
            //needed for later if/when we add top level linked fields
			valueModifiedBy30.setModule(ModuleLink.UserAccount.ToString());
			valueModifiedBy30.setModuleId((DataReaderUtils.GetInt32OrNull(cs, 25)));
			this.fieldValueControls[fieldKey30.getKey()] = valueModifiedBy30;  //add to the collection

			// This second Description control is for the description panel. It reads column 19
			// again and gets its own key and its own entry in fieldValueControls, separate from
			// the header copy.
			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 19);
			DataModel.FieldValueKey fieldKey19b = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.Description.ToString(), fieldValueString, DataTypes.Alphanumeric.ToString());
			Controls.FieldValueEditableControl valueDescription19b = new Controls.FieldValueEditableControl(fieldKey19b);
            valueDescription19b.enableMultiline();
			valueDescription19b.setFieldName(Case.Description.ToString());
			valueDescription19b.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey19b.getKey()] = valueDescription19b;  //add to the collection

			fieldValueString = DataReaderUtils.GetStringOrNull(cs, 20);
			DataModel.FieldValueKey fieldKey27 = new DataModel.FieldValueKey(uniqueItemStaticFieldCount++, id, fieldModule, Case.InternalComments.ToString(), fieldValueString, DataTypes.Alphanumeric.ToString());
			Controls.FieldValueEditableControl valueInternalComments27 = new Controls.FieldValueEditableControl(fieldKey27);
			valueInternalComments27.setFieldName(Case.InternalComments.ToString());
			valueInternalComments27.setFieldValueLabel(fieldValueString);
			this.fieldValueControls[fieldKey27.getKey()] = valueInternalComments27;  //add to the collection

			//load static fields to layout panels
			// === HEADER ================================================================================
			tlpHeader.Controls.Clear();
			// Controls.Clear just before this removes the previous case's controls, so repeated
			// calls do not pile them up. Each label is added directly before its value, so label
			// and value stay next to each other in add order.
			tlpHeader.Controls.Add(fieldName2);
			tlpHeader.Controls.Add(valueProductName2);
			tlpHeader.Controls.Add(fieldName7);
			tlpHeader.Controls.Add(valueStatus7);
			tlpHeader.Controls.Add(fieldName12);
			tlpHeader.Controls.Add(valueCaseOrigin12);
			tlpHeader.Controls.Add(fieldName1);
			tlpHeader.Controls.Add(valueCaseOwner1);
			tlpHeader.Controls.Add(fieldName19);
			tlpHeader.Controls.Add(valueDescription19);

			// === MODULE INFO ===========================================================================
			tlpModuleInfo.Controls.Clear();
			// Module info order differs from creation order: product, owner, type, status, origin,
			// priority, contact, reason, account, subject, opportunity, reported by, phone, email,
			// created by, modified by.
			tlpModuleInfo.Controls.Add(fieldName2b);
			tlpModuleInfo.Controls.Add(valueProductId2b);
			tlpModuleInfo.Controls.Add(fieldName1b);
			tlpModuleInfo.Controls.Add(valueCaseOwner1b);
			tlpModuleInfo.Controls.Add(fieldName4);
			tlpModuleInfo.Controls.Add(valueType4);
			tlpModuleInfo.Controls.Add(fieldName7b);
			tlpModuleInfo.Controls.Add(valuecaseStatus7b);
			tlpModuleInfo.Controls.Add(fieldName12b);
			tlpModuleInfo.Controls.Add(valueCaseOrigin12b);
			tlpModuleInfo.Controls.Add(fieldName13);
			tlpModuleInfo.Controls.Add(valuePriority13);
			tlpModuleInfo.Controls.Add(fieldName16);
			tlpModuleInfo.Controls.Add(valueRelatedToContactId16);
			tlpModuleInfo.Controls.Add(fieldName17);
			tlpModuleInfo.Controls.Add(valueReason17);
			tlpModuleInfo.Controls.Add(fieldName21);
			tlpModuleInfo.Controls.Add(valueAccountId21);
			tlpModuleInfo.Controls.Add(fieldName22);
			tlpModuleInfo.Controls.Add(valueSubject22);
			tlpModuleInfo.Controls.Add(fieldName23);
			tlpModuleInfo.Controls.Add(valueOpportunityName23);
			tlpModuleInfo.Controls.Add(fieldName24);
			tlpModuleInfo.Controls.Add(valueReportedBy24);
			tlpModuleInfo.Controls.Add(fieldName25);
			tlpModuleInfo.Controls.Add(valuePhone25);
			tlpModuleInfo.Controls.Add(fieldName26);
			tlpModuleInfo.Controls.Add(valueEmail26);
			tlpModuleInfo.Controls.Add(fieldName29);
			tlpModuleInfo.Controls.Add(valueCreatedBy29);
			tlpModuleInfo.Controls.Add(fieldName30);
			tlpModuleInfo.Controls.Add(valueModifiedBy30);

			//desc & comments
			tlpDescriptionInfo.Controls.Clear();
			// Description and internal comments each have a panel of their own, and each is
			// cleared before use like the others.
			tlpDescriptionInfo.Controls.Add(fieldName19b);
			tlpDescriptionInfo.Controls.Add(valueDescription19b);
			tlpCommentInfo.Controls.Clear();
			tlpCommentInfo.Controls.Add(fieldName27);
			tlpCommentInfo.Controls.Add(valueInternalComments27);

			//=== add event handlers for editable fields =========================================
			//header 
			registerHeaderLinkEvents(valueCaseOwner1);
			// Each register method matches one control class. registerHeaderLinkEvents is for
			// FieldValueLinkControl, registerHeaderEditableEvents2 for FieldValueEditableControl2,
			// registerHeaderEditableEvents for FieldValueEditableControl, and
			// registerHeaderLinkAndLabelEvents for FieldValueLinkAndLabelControl. A new field must
			// go through the method for its class.
			registerHeaderEditableEvents2(valueStatus7);
			registerHeaderEditableEvents2(valueCaseOrigin12);
			registerHeaderEditableEvents(valueProductName2);
			registerHeaderEditableEvents(valueDescription19);
			//module info
			registerHeaderLinkEvents(valueCaseOwner1b);
			// In module info the product is a link and goes through registerHeaderLinkEvents. The
			// header product value is a FieldValueEditableControl and uses
			// registerHeaderEditableEvents instead.
			registerHeaderLinkEvents(valueProductId2b);
			registerHeaderEditableEvents2(valuecaseStatus7b);
			registerHeaderEditableEvents2(valueType4);
			registerHeaderEditableEvents2(valueCaseOrigin12b);
			registerHeaderEditableEvents2(valuePriority13);
			registerHeaderEditableEvents(valueRelatedToContactId16);
			registerHeaderEditableEvents2(valueReason17);
			registerHeaderEditableEvents(valueAccountId21);
			registerHeaderEditableEvents(valueSubject22);
			registerHeaderEditableEvents(valueOpportunityName23);
			registerHeaderEditableEvents(valueReportedBy24);
			registerHeaderEditableEvents(valuePhone25);
			registerHeaderEditableEvents(valueEmail26);
			// Created By and Modified By are the only FieldValueLinkAndLabelControl instances, so
			// only they use this registration.
			registerHeaderLinkAndLabelEvents(valueCreatedBy29);
			registerHeaderLinkAndLabelEvents(valueModifiedBy30);
			registerHeaderEditableEvents(valueDescription19b);
			// This is the last registration; showCaseFields runs right after it, once all panels
			// are filled and wired.
			registerHeaderEditableEvents(valueInternalComments27);

			//show fields
			showCaseFields();
		}
	}
}
