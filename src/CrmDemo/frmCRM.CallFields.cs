/*
 * Loads one call record by its id and builds the call's detail view from it: a numbered name label
 * and a value control for each field, with the value controls also stored in the shared
 * fieldValueControls collection under their keys. One joined query supplies every column, and the
 * whole build runs while its reader sits on that single row. The call-from module (Lead or
 * Contact) and, for contacts, the related-to module decide which link, phone and email controls
 * exist and which lookup supplies their display text. The controls are then laid out as name/value
 * pairs in the header and module-info panels, their event handlers are wired, and showCallFields
 * runs last.
 */
using CrmDemo.Controls;
using CrmDemo.DataModel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Builds the call view for the given call id; if no call row matches, it returns before
        /// touching either panel, so whatever the panels showed before stays on screen.
        /// </summary>
        private void populateCallFields(long id)
		{
			// Ordinals used below: 0 callId, 1 owner full name, 2 subject, 3 call type, 4 purpose
			// text, 5 call-from module, 6 call-from id, 7 related-to module, 8 related-to id, 9
			// start time, 10 minutes, 11 seconds, 12 description, 13 billable, 14 result, 15
			// created, 16 modified, 17 modifier name, 18 owner id, 19 modifier id. The owner join
			// is inner, so a call whose owner row is missing returns no row; the modifier and
			// purpose joins are outer, so columns 4, 17 and 19 can be NULL.
			string sqlStr = ""
				+ "select c.callId, ua.FirstName + ' ' + ua.LastName As FullName, c.subject,c.CallType, cp.Purpose, c.CallFromToModule, c.CallFromToModuleId, c.RelatedToModule, c.RelatedToModuleId,c.CallStartDateTime,c.CallDurationMinutes, c.CallDurationSeconds,c.Description, c.Billable, c.CallResult, c.Created, c.Modified,  ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId  "
				+ " from call c inner join UserAccount ua on c.CallOwnerId = ua.UserId left outer join UserAccount ua2 on c.ModifiedBy = ua2.UserId left outer join CallPurpose cp on c.CallPurposeId = cp.Id where c.CallId = " + id;
            // The connection is kept in the form's conn field before sqlDataReader runs, and it is
            // closed only at the end, after every column and every lookup has been read.
            conn = CrmDatabase.GetConnection();
			SqlDataReader reader = sqlDataReader(sqlStr);
			// Everything below needs the reader positioned on the one matching row.
			if (!reader.Read())
			{
				reader.Close();
				return;
			}
			// These two module names drive both the label branch and the value branch further
			// down, so both branches must test the same values to keep labels and values paired.
			string callFrom = DataReaderUtils.GetStringOrNull(reader, 5);
			string relTo = DataReaderUtils.GetStringOrNull(reader, 7);

			// Each label gets the next number from i in creation order. Trace for a Lead call: the
			// nine fixed labels take 0 to 8, Lead and Rel To take 9 and 10, Phone takes 11, and
			// Modified By ends at 19. For a Contact whose related module matches no case, no pair
			// is made and Phone takes 9.
			int i = 0;

			// Labels in this first group are for the header panel; the second set that follows is
			// for the module-info panel.
			FieldNameLabelControl fieldNameCallType = new CrmDemo.Controls.FieldNameLabelControl(i++);
			fieldNameCallType.setFieldNameLabel ( "Call Type");
			fieldNameCallType.setRequired (true);
			FieldNameLabelControl fieldNameCallPurpose = new FieldNameLabelControl (i++);
			fieldNameCallPurpose.setFieldNameLabel ( "Call Purpose");
			FieldNameLabelControl fieldNameDuration = new FieldNameLabelControl (i++);
			fieldNameDuration.setFieldNameLabel ( "Call Duration");
			FieldNameLabelControl fieldNameCallOwner = new FieldNameLabelControl (i++);
			fieldNameCallOwner.setFieldNameLabel ( "Call Owner");
			FieldNameLabelControl fieldNameBillable = new FieldNameLabelControl (i++);
			fieldNameBillable.setFieldNameLabel ( "Billable");
			// Separate label and value instances are needed for each panel, because a WinForms
			// control has a single parent and adding it to a second panel would remove it from the
			// first.
			FieldNameLabelControl fieldNameCallOwner2 = new FieldNameLabelControl (i++);
			fieldNameCallOwner2.setFieldNameLabel ( "Call Owner");
			FieldNameLabelControl fieldNameSubject = new FieldNameLabelControl (i++);
			// This label is both marked required and spelled with a leading asterisk.
			fieldNameSubject.setFieldNameLabel ( "*Subject");
			fieldNameSubject.setRequired (true);
			FieldNameLabelControl fieldNameCallType2 = new FieldNameLabelControl (i++);
			fieldNameCallType2.setFieldNameLabel ( "*Call Type");
			fieldNameCallType2.setRequired (true);
			FieldNameLabelControl fieldNameCallPurpose2 = new FieldNameLabelControl (i++);
			fieldNameCallPurpose2.setFieldNameLabel ( "Call Purpose");
			// Both stay null when the call-from module is neither Lead nor Contact, or when a
			// Contact call has a related module not listed in the switch.
			FieldNameLabelControl fieldNameCallFrom = null;
			FieldNameLabelControl fieldNameRelTo = null;
			// The comparison is exact and case-sensitive; a null module name matches neither
			// branch.
			if ( callFrom == "Lead")
			{
				fieldNameCallFrom = new FieldNameLabelControl (i++);
				fieldNameCallFrom.setFieldNameLabel ( "Lead");
				fieldNameRelTo = new FieldNameLabelControl (i++);
				fieldNameRelTo.setFieldNameLabel ( "Rel To");

			}
			else if ( callFrom == "Contact")
			{
				// A null or unlisted related module matches no case, so both labels stay null;
				// each listed case produces a Contact label plus a label named after the related
				// module.
				switch ( relTo) {
					case "Account":
						fieldNameCallFrom = new FieldNameLabelControl (i++);
						fieldNameCallFrom.setFieldNameLabel ( "Contact");
						fieldNameRelTo = new FieldNameLabelControl (i++);
						fieldNameRelTo.setFieldNameLabel ( "Account");
						break;

					case "Opportunity":
						fieldNameCallFrom = new FieldNameLabelControl (i++);
						fieldNameCallFrom.setFieldNameLabel ( "Contact");
						fieldNameRelTo = new FieldNameLabelControl (i++);
						fieldNameRelTo.setFieldNameLabel ( "Opportunity");
						break;

					case "Campaign":
						fieldNameCallFrom = new FieldNameLabelControl (i++);
						fieldNameCallFrom.setFieldNameLabel ( "Contact");
						fieldNameRelTo = new FieldNameLabelControl (i++);
						fieldNameRelTo.setFieldNameLabel ( "Campaign");
						break;

					case "Case":
						fieldNameCallFrom = new FieldNameLabelControl (i++);
						fieldNameCallFrom.setFieldNameLabel ( "Contact");
						fieldNameRelTo = new FieldNameLabelControl (i++);
						fieldNameRelTo.setFieldNameLabel ( "Case");
						break;

					case "Product":
						fieldNameCallFrom = new FieldNameLabelControl (i++);
						fieldNameCallFrom.setFieldNameLabel ( "Contact");
						fieldNameRelTo = new FieldNameLabelControl (i++);
						fieldNameRelTo.setFieldNameLabel ( "Product");
						break;

					case "Vendor":
						fieldNameCallFrom = new FieldNameLabelControl (i++);
						fieldNameCallFrom.setFieldNameLabel ( "Contact");
						fieldNameRelTo = new FieldNameLabelControl (i++);
						fieldNameRelTo.setFieldNameLabel ( "Vendor");
						break;

					case "Quote":
						fieldNameCallFrom = new FieldNameLabelControl (i++);
						fieldNameCallFrom.setFieldNameLabel ( "Contact");
						fieldNameRelTo = new FieldNameLabelControl (i++);
						fieldNameRelTo.setFieldNameLabel ( "Quote");
						break;

					case "SalesOrder":
						fieldNameCallFrom = new FieldNameLabelControl (i++);
						fieldNameCallFrom.setFieldNameLabel ( "Contact");
						fieldNameRelTo = new FieldNameLabelControl (i++);
						fieldNameRelTo.setFieldNameLabel ( "SalesOrder");
						break;

					case "Invoice":
						fieldNameCallFrom = new FieldNameLabelControl (i++);
						fieldNameCallFrom.setFieldNameLabel ( "Contact");
						fieldNameRelTo = new FieldNameLabelControl (i++);
						fieldNameRelTo.setFieldNameLabel ( "Invoice");
						break;

					case "PurchaseOrder":
						fieldNameCallFrom = new FieldNameLabelControl (i++);
						fieldNameCallFrom.setFieldNameLabel ( "Contact");
						fieldNameRelTo = new FieldNameLabelControl (i++);
						fieldNameRelTo.setFieldNameLabel ( "PurchaseOrder");
						break;
				}
			}
			// These labels are numbered after the optional call-from and related-to pair, so their
			// numbers shift by two when that pair exists.
			FieldNameLabelControl fieldNamePhone = new FieldNameLabelControl (i++);
			fieldNamePhone.setFieldNameLabel ( "Phone");
			FieldNameLabelControl fieldNameEmail = new FieldNameLabelControl (i++);
			fieldNameEmail.setFieldNameLabel ( "Email");
			FieldNameLabelControl fieldNameCallStartTime = new FieldNameLabelControl (i++);
			fieldNameCallStartTime.setFieldNameLabel ( "Call Start Time");
			FieldNameLabelControl fieldNameCallDurationTime = new FieldNameLabelControl (i++);
			fieldNameCallDurationTime.setFieldNameLabel ( "Call Duration");
			FieldNameLabelControl fieldNameDescription = new FieldNameLabelControl (i++);
			fieldNameDescription.setFieldNameLabel ( "Description");
			FieldNameLabelControl fieldNameBillable2 = new FieldNameLabelControl (i++);
			fieldNameBillable2.setFieldNameLabel ( "Billable");
			FieldNameLabelControl fieldNameCallResult = new FieldNameLabelControl (i++);
			fieldNameCallResult.setFieldNameLabel ( "Call Result");
			FieldNameLabelControl fieldNameCreatedBy = new FieldNameLabelControl (i++);
			fieldNameCreatedBy.setFieldNameLabel ( "Created By");
			FieldNameLabelControl fieldNameModifiedBy = new FieldNameLabelControl (i++);
			fieldNameModifiedBy.setFieldNameLabel ( "Modified By");

			// j numbers the value controls in creation order and is passed into every
			// FieldValueKey, so the repeated fields (two owners, call types, purposes, billables
			// and durations) are created with different sequence numbers.
			int j = 0;
			string module = "Call";
			string fieldValueLabel = "";

			fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 3);
			// The key carries the sequence number, the call id, the module name Call, the field
			// name, the current display text and the data type name.
			FieldValueKey key = new FieldValueKey(j++, id, module, Call.CallType.ToString (), fieldValueLabel, DataTypes.Alphanumeric.ToString());

			FieldValueEditableControl2 callType = new FieldValueEditableControl2(key);
			callType.setRequired (true);
			// The combo is filled from getCallTypeItems, and the current text is set afterwards as
			// the shown value.
			callType.populateCombo(EditTableUtils.getCallTypeItems());
			callType.setFieldName(Call.CallType.ToString());
			callType.setFieldValueLabel(fieldValueLabel);
			fieldValueControls[key.getKey ()] = callType;

			fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 4);
			// The text shown here is the purpose name from the joined CallPurpose table, while the
			// key records the WholeNumber data type; a call with no purpose gives a NULL column 4
			// through the outer join.
			key = new FieldValueKey(j++, id, module, Call.CallPurpose.ToString (), fieldValueLabel, DataTypes.WholeNumber.ToString());
			FieldValueEditableControl2 callPurpose = new FieldValueEditableControl2(key);
			callPurpose.populateCombo(EditTableUtils.getCallPurposeItems());
			callPurpose.setFieldName(Call.CallPurpose.ToString());
			callPurpose.setFieldValueLabel(fieldValueLabel);
			fieldValueControls[key.getKey ()] = callPurpose;

			// Minutes and seconds are joined with a colon and no padding: 5 minutes and 7 seconds
			// give "5:7". The key uses the minutes field name even though the text holds both
			// parts.
			fieldValueLabel = DataReaderUtils.GetInt32OrNull(reader, 10) +":"+ DataReaderUtils.GetInt32OrNull(reader, 11);
			key = new FieldValueKey(j++, id, module, Call.CallDurationMinutes.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
			// In the header the duration is a read-only label control; the module-info panel gets
			// an editable one further down.
			FieldValueLabelControl callDuration = new FieldValueLabelControl(key);
			callDuration.setFieldValueLabel(fieldValueLabel);
			fieldValueControls [key.getKey ()] = callDuration;

			fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 1);
			key = new FieldValueKey(j++, id, module, Call.CallOwner.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
			// The owner link points at the UserAccount module, with the owner's id from column 18
			// as its target.
			FieldValueLinkControl callOwner = new FieldValueLinkControl(key);
			callOwner.setFieldName(Call.CallOwner.ToString());
			callOwner.setFieldValueLink(fieldValueLabel);
			callOwner.setModule(ModuleLink.UserAccount.ToString());
			callOwner.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 18));
			fieldValueControls[key.getKey()] = callOwner;

			// SqlDataReader.GetBoolean throws when the column is NULL, unlike the OrNull helpers
			// used for other columns, so Billable must hold a value here. Its value is both shown
			// as text ("True" or "False") and used to set the checkbox.
			fieldValueLabel = reader.GetBoolean(13).ToString();
			key = new FieldValueKey(j++, id, module, Call.Billable.ToString(), fieldValueLabel, DataTypes.Boolean.ToString());

			FieldValueEditableCheckboxControl billable = new FieldValueEditableCheckboxControl(key);
			billable.setFieldName(Call.Billable.ToString());
			billable.setFieldValueLabel(fieldValueLabel);
			billable.setFieldValueCheckbox(reader.GetBoolean(13));
			fieldValueControls[key.getKey ()] = billable;

			// The form title shows the call subject.
			lblName.Text = DataReaderUtils.GetStringOrNull(reader, 2);

			// Second owner link for the module-info panel, built from the same name and id columns
			// as the header one.
			fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 1);
			key = new FieldValueKey(j++, id, module, Call.CallOwner.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
			FieldValueLinkControl callOwner2 = new FieldValueLinkControl(key);
			callOwner2.setFieldName(Call.CallOwner.ToString());
			callOwner2.setFieldValueLink(fieldValueLabel);
			callOwner2.setModule(ModuleLink.UserAccount.ToString());
			callOwner2.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 18));
			fieldValueControls[key.getKey()] = callOwner2;

			fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 2);
			key = new FieldValueKey(j++, id, module, Call.Subject.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
			// Subject is required and shown multiline in the module-info panel.
			FieldValueEditableControl subject = new FieldValueEditableControl(key);
			subject.setRequired (true);
			subject.enableMultiline();
			subject.setFieldName(Call.Subject.ToString());
			subject.setFieldValueLabel(fieldValueLabel);
			fieldValueControls[key.getKey ()] = subject;

			fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 3);
			key = new FieldValueKey(j++, id, module, Call.CallType.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl2 callType2 = new FieldValueEditableControl2(key);
			callType2.setRequired (true);
			callType2.populateCombo(EditTableUtils.getCallTypeItems());
			callType2.setFieldName(Call.CallType.ToString());
			callType2.setFieldValueLabel(fieldValueLabel);
			fieldValueControls[key.getKey ()] = callType2;


			fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 4);
			key = new FieldValueKey(j++, id, module, Call.CallPurpose.ToString (), fieldValueLabel, DataTypes.WholeNumber.ToString());
			FieldValueEditableControl2 callPurpose2 = new FieldValueEditableControl2(key);
			callPurpose2.populateCombo(EditTableUtils.getCallPurposeItems());
			callPurpose2.setFieldName(Call.CallPurpose.ToString());
			callPurpose2.setFieldValueLabel(fieldValueLabel);
			fieldValueControls[key.getKey ()] = callPurpose2;

			FieldValueLinkControl callFrom2 = null;
			FieldValueLinkControl relTo2 = null;
			FieldValueEditableControl phone = null;
			FieldValueEditableControl email = null;
			long relToId;
			// This branch has to stay in step with the label branch above, since each label it
			// made is later added right before the value control made here.
			if ( callFrom == "Lead")
			{
				// In both branches relToId first holds the call-from id from column 6, and only
				// later the related-to id from column 8.
				relToId = DataReaderUtils.GetInt64OrNull(reader, 6);
				// The lead's name, phone and email each come from a separate lookup by lead id,
				// and these run while the call reader is still open.
				fieldValueLabel = EditTableUtils.getLeadNameByLeadId(relToId);
				key = new FieldValueKey(j++, id, module, "Lead", fieldValueLabel, DataTypes.Alphanumeric.ToString());
				callFrom2 = new FieldValueLinkControl(key);
				callFrom2.setFieldName("Lead");
				callFrom2.setFieldValueLink(fieldValueLabel);
				callFrom2.setModule(ModuleLink.Lead.ToString());
				callFrom2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 6));
				fieldValueControls[key.getKey ()] = callFrom2;

				fieldValueLabel = EditTableUtils.getLeadPhoneByLeadId(relToId);
				key = new FieldValueKey(j++, id, module, "Phone", fieldValueLabel, DataTypes.Alphanumeric.ToString());
				phone = new FieldValueEditableControl(key);
				phone.setFieldName("Phone");
				phone.setFieldValueLabel(fieldValueLabel);
				fieldValueControls[key.getKey ()] = phone;

				fieldValueLabel = EditTableUtils.getLeadEmailByLeadId(relToId);
				key = new FieldValueKey(j++, id, module, "Email", fieldValueLabel, DataTypes.Alphanumeric.ToString());
				email = new FieldValueEditableControl(key);
				email.setFieldName("Email");
				email.setFieldValueLabel(fieldValueLabel);
				fieldValueControls[key.getKey ()] = email;

				// For a Lead call the related-to link gets empty text and no name lookup; it only
				// carries the Lead module and the id from column 8.
				relToId = DataReaderUtils.GetInt64OrNull(reader, 8);
				fieldValueLabel = "";
				key = new FieldValueKey(j++, id, module, "RelatedTo", fieldValueLabel, DataTypes.Alphanumeric.ToString());
				relTo2 = new FieldValueLinkControl(key);
				relTo2.setFieldName("RelatedTo");
				relTo2.setFieldValueLink(fieldValueLabel);
				relTo2.setModule(ModuleLink.Lead.ToString());
				relTo2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 8));
				fieldValueControls[key.getKey ()] = relTo2;

			} else if ( callFrom == "Contact")
			{
				// A Contact call gets the same link, phone and email trio as a lead, filled from
				// the contact lookups.
				relToId = DataReaderUtils.GetInt64OrNull(reader, 6);
				fieldValueLabel = EditTableUtils.getContactNameByContactId(relToId);
				key = new FieldValueKey(j++, id, module, "Contact", fieldValueLabel, DataTypes.Alphanumeric.ToString());
				callFrom2 = new FieldValueLinkControl(key);
				callFrom2.setFieldName("Contact");
				callFrom2.setFieldValueLink(fieldValueLabel);
				callFrom2.setModule(ModuleLink.Contact.ToString());
				callFrom2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 6));
				fieldValueControls[key.getKey ()] = callFrom2;

				fieldValueLabel = EditTableUtils.getContactPhoneByContactId(relToId);
				key = new FieldValueKey(j++, id, module, "Phone", fieldValueLabel, DataTypes.Alphanumeric.ToString());
				phone = new FieldValueEditableControl(key);
				phone.setFieldName("Phone");
				phone.setFieldValueLabel(fieldValueLabel);
				fieldValueControls[key.getKey ()] = phone;

				fieldValueLabel = EditTableUtils.getContactEmailByContactId(relToId);
				key = new FieldValueKey(j++, id, module, "Email", fieldValueLabel, DataTypes.Alphanumeric.ToString());
				email = new FieldValueEditableControl(key);
				email.setFieldName("Email");
				email.setFieldValueLabel(fieldValueLabel);
				fieldValueControls[key.getKey ()] = email;

				// Each case looks up the related record's display text with its module's own
				// helper and points the link at the matching ModuleLink value; the field name on
				// the key and control matches the case label. An unlisted module leaves relTo2
				// null.
				switch ( relTo) {
					case "Account":
						relToId = DataReaderUtils.GetInt64OrNull(reader, 8);
						fieldValueLabel = EditTableUtils.getAccountNameByAccountId(relToId);
						key = new FieldValueKey(j++, id, module, "Account", fieldValueLabel, DataTypes.Alphanumeric.ToString());
						relTo2 = new FieldValueLinkControl(key);
						relTo2.setFieldName("Account");
						relTo2.setFieldValueLink(fieldValueLabel);
						relTo2.setModule(ModuleLink.Account.ToString());
						relTo2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 8));
						fieldValueControls[key.getKey ()] = relTo2;
						break;

					case "Opportunity":
						relToId = DataReaderUtils.GetInt64OrNull(reader, 8);
						fieldValueLabel = EditTableUtils.getOpportunityNameByOpportunityId(relToId);
						key = new FieldValueKey(j++, id, module, "Opportunity", fieldValueLabel, DataTypes.Alphanumeric.ToString());
						relTo2 = new FieldValueLinkControl(key);
						relTo2.setFieldName("Opportunity");
						relTo2.setFieldValueLink(fieldValueLabel);
						relTo2.setModule(ModuleLink.Opportunity.ToString());
						relTo2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 8));
						fieldValueControls[key.getKey ()] = relTo2;
						break;

					case "Campaign":
						relToId = DataReaderUtils.GetInt64OrNull(reader, 8);
						fieldValueLabel = EditTableUtils.getCampaignNameByCampaignId(relToId);
						key = new FieldValueKey(j++, id, module, "Campaign", fieldValueLabel, DataTypes.Alphanumeric.ToString());
						relTo2 = new FieldValueLinkControl(key);
						relTo2.setFieldName("Campaign");
						relTo2.setFieldValueLink(fieldValueLabel);
						relTo2.setModule(ModuleLink.Campaign.ToString());
						relTo2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 8));
						fieldValueControls[key.getKey ()] = relTo2;
						break;

					case "Case":
						relToId = DataReaderUtils.GetInt64OrNull(reader, 8);
						fieldValueLabel = EditTableUtils.getCaseNameByCaseId(relToId);
						key = new FieldValueKey(j++, id, module, "Case", fieldValueLabel, DataTypes.Alphanumeric.ToString());
						relTo2 = new FieldValueLinkControl(key);
						relTo2.setFieldName("Case");
						relTo2.setFieldValueLink(fieldValueLabel);
						relTo2.setModule(ModuleLink.Case.ToString());
						relTo2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 8));
						fieldValueControls[key.getKey ()] = relTo2;
						break;

					case "Product":
						relToId = DataReaderUtils.GetInt64OrNull(reader, 8);
						fieldValueLabel = EditTableUtils.getProductNameByProductId(relToId);
						key = new FieldValueKey(j++, id, module, "Product", fieldValueLabel, DataTypes.Alphanumeric.ToString());
						relTo2 = new FieldValueLinkControl(key);
						relTo2.setFieldName("Product");
						relTo2.setFieldValueLink(fieldValueLabel);
						relTo2.setModule(ModuleLink.Product.ToString());
						relTo2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 8));
						fieldValueControls[key.getKey ()] = relTo2;
						break;

					case "Vendor":
						relToId = DataReaderUtils.GetInt64OrNull(reader, 8);
						fieldValueLabel = EditTableUtils.getVendorNameByVendorId(relToId);
						key = new FieldValueKey(j++, id, module, "Vendor", fieldValueLabel, DataTypes.Alphanumeric.ToString());
						relTo2 = new FieldValueLinkControl(key);
						relTo2.setFieldName("Vendor");
						relTo2.setFieldValueLink(fieldValueLabel);
						relTo2.setModule(ModuleLink.Vendor.ToString());
						relTo2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 8));
						fieldValueControls[key.getKey ()] = relTo2;
						break;

					case "Quote":
						relToId = DataReaderUtils.GetInt64OrNull(reader, 8);
						// For Quote, SalesOrder and Invoice, the related id from column 8 is
						// passed to helpers whose names take a number rather than an id.
						fieldValueLabel = EditTableUtils.getQuoteNameByQuoteNumber(relToId);
						key = new FieldValueKey(j++, id, module, "Quote", fieldValueLabel, DataTypes.Alphanumeric.ToString());
						relTo2 = new FieldValueLinkControl(key);
						relTo2.setFieldName("Quote");
						relTo2.setFieldValueLink(fieldValueLabel);
						relTo2.setModule(ModuleLink.Quote.ToString());
						relTo2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 8));
						fieldValueControls[key.getKey ()] = relTo2;
						break;

					case "SalesOrder":
						relToId = DataReaderUtils.GetInt64OrNull(reader, 8);
						fieldValueLabel = EditTableUtils.getSalesOrderNameBySONumber(relToId);
						key = new FieldValueKey(j++, id, module, "SalesOrder", fieldValueLabel, DataTypes.Alphanumeric.ToString());
						relTo2 = new FieldValueLinkControl(key);
						relTo2.setFieldName("SalesOrder");
						relTo2.setFieldValueLink(fieldValueLabel);
						relTo2.setModule(ModuleLink.SalesOrder.ToString());
						relTo2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 8));
						fieldValueControls[key.getKey ()] = relTo2;
						break;

					case "Invoice":
						relToId = DataReaderUtils.GetInt64OrNull(reader, 8);
						fieldValueLabel = EditTableUtils.getInvoiceNameByInvoiceNumber(relToId);
						key = new FieldValueKey(j++, id, module, "Invoice", fieldValueLabel, DataTypes.Alphanumeric.ToString());
						relTo2 = new FieldValueLinkControl(key);
						relTo2.setFieldName("Invoice");
						relTo2.setFieldValueLink(fieldValueLabel);
						relTo2.setModule(ModuleLink.Invoice.ToString());
						relTo2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 8));
						fieldValueControls[key.getKey ()] = relTo2;
						break;

					case "PurchaseOrder":
						relToId = DataReaderUtils.GetInt64OrNull(reader, 8);
						fieldValueLabel = EditTableUtils.getPurchaseOrderNameByPurchaseOrderId(relToId);
						key = new FieldValueKey(j++, id, module, "PurchaseOrder", fieldValueLabel, DataTypes.Alphanumeric.ToString());
						relTo2 = new FieldValueLinkControl(key);
						relTo2.setFieldName("PurchaseOrder");
						relTo2.setFieldValueLink(fieldValueLabel);
						relTo2.setModule(ModuleLink.PurchaseOrder.ToString());
						relTo2.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 8));
						fieldValueControls[key.getKey ()] = relTo2;
						break;

				}

			}

			// The start time is kept as text from GetDateTimeOrNull and recorded with the
			// Alphanumeric data type, shown by the date-editing control variant.
			fieldValueLabel = DataReaderUtils.GetDateTimeOrNull(reader, 9);
			key = new FieldValueKey(j++, id, module, Call.CallStartDateTime.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl5 callStartDateTime = new FieldValueEditableControl5(key);
			callStartDateTime.setFieldName(Call.CallStartDateTime.ToString());
			callStartDateTime.setFieldValueLabel(fieldValueLabel);
			fieldValueControls [key.getKey ()] = callStartDateTime;

			// Same minutes:seconds text as the header duration, but this copy is editable.
			fieldValueLabel = DataReaderUtils.GetInt32OrNull(reader, 10) +":"+ DataReaderUtils.GetInt32OrNull(reader, 11);
			key = new FieldValueKey(j++, id, module, Call.CallDurationMinutes.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl callDurn = new FieldValueEditableControl(key);
			callDurn.setFieldName(Call.CallDurationMinutes.ToString());
			callDurn.setFieldValueLabel(fieldValueLabel);
			fieldValueControls [key.getKey ()] = callDurn;

			fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 12);
			key = new FieldValueKey(j++, id, module, Call.Description.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl description = new FieldValueEditableControl(key);
			description.enableMultiline ();
			description.setFieldName(Call.Description.ToString());
			description.setFieldValueLabel(fieldValueLabel);
			fieldValueControls [key.getKey ()] = description;

			// Billable is read a second time for the module-info checkbox and has the same
			// non-NULL requirement.
			fieldValueLabel = reader.GetBoolean(13).ToString();
			key = new FieldValueKey(j++, id, module, Call.Billable.ToString(), fieldValueLabel, DataTypes.Boolean.ToString());

			FieldValueEditableCheckboxControl billable2 = new FieldValueEditableCheckboxControl(key);
			billable2.setFieldName(Call.Billable.ToString());
			billable2.setFieldValueLabel(fieldValueLabel);
			billable2.setFieldValueCheckbox(reader.GetBoolean(13));
			fieldValueControls[key.getKey ()] = billable2;

			fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 14);
			key = new FieldValueKey(j++, id, module, Call.CallResult.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl callResult = new FieldValueEditableControl(key);
			callResult.setFieldName(Call.CallResult.ToString());
			callResult.setFieldValueLabel(fieldValueLabel);
			fieldValueControls [key.getKey ()] = callResult;



			// The created-by link shows the call owner's name and id (columns 1 and 18), because
			// the query selects no separate creator; the label beside it is the Created timestamp
			// from column 15.
			fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 1);
			key = new FieldValueKey(j++, id, module, Campaign.Created.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
			FieldValueLinkAndLabelControl created = new FieldValueLinkAndLabelControl(key);
			created.setFieldName(Campaign.Created.ToString());
			created.setFieldValueLink(fieldValueLabel);
			fieldValueLabel = DataReaderUtils.GetDateTimeOrNull(reader, 15);
			created.setFieldValueLabel(fieldValueLabel);
			created.setModule(ModuleLink.UserAccount.ToString());
			created.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 18));
			fieldValueControls [key.getKey ()] = created;

			// The modified-by link uses the modifier's name and id (columns 17 and 19) from the
			// outer join, so both can be NULL for a call with no modifier; the label is the
			// Modified timestamp from column 16.
			fieldValueLabel = DataReaderUtils.GetStringOrNull(reader, 17);
			key = new FieldValueKey(j++, id, module, Campaign.Modified.ToString(), fieldValueLabel, DataTypes.Alphanumeric.ToString());
			FieldValueLinkAndLabelControl modified = new FieldValueLinkAndLabelControl(key);
			modified.setFieldName(Campaign.Modified.ToString());
			modified.setFieldValueLink(fieldValueLabel);
			fieldValueLabel = DataReaderUtils.GetDateTimeOrNull(reader, 16);
			modified.setFieldValueLabel(fieldValueLabel);
			modified.setModule(ModuleLink.UserAccount.ToString());
			modified.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 19));
			fieldValueControls [key.getKey ()] = modified;
			// The reader and connection are closed only here, after the last column has been read,
			// because every step above reads from the current row.
			reader.Close();
			conn.Close();

			// Clearing the panel first makes reopening a call replace the previous controls
			// instead of appending to them.
			tlpHeader.Controls.Clear();
			// Controls go in as name/value pairs. A TableLayoutPanel places children in the order
			// they are added, so swapping two Add calls would put a value beside the wrong label.
			tlpHeader.Controls.Add(fieldNameCallType);
			tlpHeader.Controls.Add(callType);
			tlpHeader.Controls.Add(fieldNameCallPurpose);
			tlpHeader.Controls.Add(callPurpose);
			tlpHeader.Controls.Add(fieldNameDuration);
			tlpHeader.Controls.Add(callDuration);
			tlpHeader.Controls.Add(fieldNameCallOwner);
			tlpHeader.Controls.Add(callOwner);
			tlpHeader.Controls.Add(fieldNameBillable);
			tlpHeader.Controls.Add(billable);

			// The module-info panel is cleared and refilled in the same pairwise order.
			tlpModuleInfo.Controls.Clear();
			tlpModuleInfo.Controls.Add(fieldNameCallOwner2);
			tlpModuleInfo.Controls.Add(callOwner2);
			tlpModuleInfo.Controls.Add(fieldNameSubject);
			tlpModuleInfo.Controls.Add(subject);
			tlpModuleInfo.Controls.Add(fieldNameCallType2);
			tlpModuleInfo.Controls.Add(callType2);
			tlpModuleInfo.Controls.Add(fieldNameCallPurpose2);
			tlpModuleInfo.Controls.Add(callPurpose2);

			// This pair and the related-to pair below can be null when no branch or case above
			// matched.
			tlpModuleInfo.Controls.Add(fieldNameCallFrom);
			tlpModuleInfo.Controls.Add(callFrom2);
			tlpModuleInfo.Controls.Add(fieldNamePhone);
			tlpModuleInfo.Controls.Add(phone);
			tlpModuleInfo.Controls.Add(fieldNameEmail);
			tlpModuleInfo.Controls.Add(email);
			tlpModuleInfo.Controls.Add(fieldNameRelTo);
			tlpModuleInfo.Controls.Add(relTo2);

			tlpModuleInfo.Controls.Add(fieldNameCallStartTime);
			tlpModuleInfo.Controls.Add(callStartDateTime);
			tlpModuleInfo.Controls.Add(fieldNameCallDurationTime);
			tlpModuleInfo.Controls.Add(callDurn);
			tlpModuleInfo.Controls.Add(fieldNameDescription);
			tlpModuleInfo.Controls.Add(description);

			tlpModuleInfo.Controls.Add(fieldNameBillable2);
			tlpModuleInfo.Controls.Add(billable2);
			tlpModuleInfo.Controls.Add(fieldNameCallResult);
			tlpModuleInfo.Controls.Add(callResult);

			tlpModuleInfo.Controls.Add(fieldNameCreatedBy);
			tlpModuleInfo.Controls.Add(created);
			tlpModuleInfo.Controls.Add(fieldNameModifiedBy);
			tlpModuleInfo.Controls.Add(modified);

			// Handlers are wired only after the controls are placed, and each control kind uses
			// its own register method: 2 for the combo controls, 5 for the date control, and
			// separate ones for checkboxes, links and link-and-label controls.
			registerHeaderEditableEvents2(callType);
			registerHeaderEditableEvents2(callPurpose);
			registerHeaderLinkEvents(callOwner);
			registerHeaderEditableCheckboxEvents(billable);
			registerHeaderLinkEvents(callOwner2);
			registerHeaderEditableEvents(subject);
			registerHeaderEditableEvents2(callType2);
			registerHeaderEditableEvents2(callPurpose2);
			registerHeaderLinkEvents(callFrom2);
			registerHeaderEditableEvents(phone);
			registerHeaderEditableEvents(email);
			registerHeaderLinkEvents(relTo2);
			registerHeaderEditableEvents5(callStartDateTime);
			registerHeaderEditableEvents(callDurn);
			registerHeaderEditableEvents(description);
			registerHeaderEditableCheckboxEvents(billable2);
			registerHeaderEditableEvents(callResult);

			registerHeaderLinkAndLabelEvents(created);
			registerHeaderLinkAndLabelEvents(modified);

			// Runs last, after both panels are filled and every handler is wired.
			showCallFields();
		}
    }
}
