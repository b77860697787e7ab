/*
 * Loads one vendor or campaign record from the database and shows it on the CRM form.
 * populateVendorFields reads one vendor row and builds a label control and a value control for
 * each field. It stores each value control in fieldValueControls under its FieldValueKey, lays the
 * controls out in four table panels, wires their events and then calls showVendorFields.
 * populateCampaignStatsAndTemplate reads a campaign's template and send counts, fills the stats
 * grid through populateCampaignStats, and keeps the template id, name and type in form fields.
 * HandleTemplateLinkClicked uses those fields to open the right template editor, and that editor's
 * save reloads the campaign through TemplateSaveClickHandler.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CrmDemo.Controls;
using CrmDemo.DataModel;
using CrmDemo.Templates;
using System.Data.SqlClient;

namespace CrmDemo
{
	public partial class frmCRM : Form
	{
		/// <summary>
		/// Builds the vendor detail view for the given vendor id. It relies on the shared conn
		/// field, which it opens here and closes before returning on both paths.
		/// </summary>
		private void populateVendorFields(long id)
		{
			// The form-level conn field is the connection the reader runs on, so it must stay open
			// until every column has been read below.
			conn = CrmDatabase.GetConnection();
			// Column ordinals used below are 0 VendorId, 1 owner full name, 2 VendorName, 3 Phone,
			// 4 Email, 5 Website, 6 GL account, 7 Category, 8–12 Street/City/State/Zip/Country, 13
			// Description, 14 Created, 15 Modified, 16 modifier name, 17 owner UserId and 18
			// modifier UserId. The owner join is inner, so a vendor without a matching owner
			// yields no row. GL account and modifier are outer joins, so those columns can be DB
			// null.
			SqlDataReader rdr = sqlDataReader("select v.VendorId, ua.FirstName + ' ' + ua.LastName As FullName, v.VendorName, v.Phone,v.Email, v.Website, gla.Account, v.Category, v.Street, v.City, v.State, v.Zip, v.Country,v.Description,v.Created, v.Modified,  ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId from Vendor v inner join UserAccount ua on v.VendorOwnerId = ua.UserId left outer join GLAccount gla on v.GLAccountId = gla.Id left outer join UserAccount ua2 on v.ModifiedBy = ua2.UserId where v.VendorId = " , id);

			// When no row comes back, the reader and connection are closed and the panels keep
			// whatever they showed before; showVendorFields is not called.
			if (!rdr.Read())
			{
				rdr.Close();
				conn.Close();
				return;
			}
			// i gives each label a running index from 0 to 19 in creation order, one for each of
			// the twenty labels made below.
			int i = 0;
			FieldNameLabelControl flblEmail = new FieldNameLabelControl(i++);
			flblEmail.setFieldNameLabel("Email");

			FieldNameLabelControl flblPhone = new FieldNameLabelControl(i++);
			flblPhone.setFieldNameLabel("Phone");

			FieldNameLabelControl flblWebsite = new FieldNameLabelControl(i++);
			flblWebsite.setFieldNameLabel("Website");

			FieldNameLabelControl flblCategory = new FieldNameLabelControl(i++);
			flblCategory.setFieldNameLabel("Category");

			FieldNameLabelControl flblGLAccount = new FieldNameLabelControl(i++);
			flblGLAccount.setFieldNameLabel("GL Account");

			FieldNameLabelControl flblOwner = new FieldNameLabelControl(i++);
			flblOwner.setFieldNameLabel("Vendor Owner");

			FieldNameLabelControl flblVendorName = new FieldNameLabelControl(i++);
			flblVendorName.setFieldNameLabel("Vendor Name");

			// Phone, Email, Website, GL Account and Category get a second label and value control
			// because they appear in both the header panel and the module info panel. A WinForms
			// control can have only one parent, so adding the same instance to a second panel
			// would remove it from the first.
			FieldNameLabelControl flblPhone2 = new FieldNameLabelControl(i++);
			flblPhone2.setFieldNameLabel("Phone");

			FieldNameLabelControl flblEmail2 = new FieldNameLabelControl(i++);
			flblEmail2.setFieldNameLabel("Email");

			FieldNameLabelControl flblWebsite2 = new FieldNameLabelControl(i++);
			flblWebsite2.setFieldNameLabel("Website");

			FieldNameLabelControl flblGLAccount2 = new FieldNameLabelControl(i++);
			flblGLAccount2.setFieldNameLabel("GL Account");

			FieldNameLabelControl flblCategory2 = new FieldNameLabelControl(i++);
			flblCategory2.setFieldNameLabel("Category");

			FieldNameLabelControl flblCreatedBy = new FieldNameLabelControl(i++);
			flblCreatedBy.setFieldNameLabel("Created By");

			FieldNameLabelControl flblModifiedBy = new FieldNameLabelControl(i++);
			flblModifiedBy.setFieldNameLabel("Modified By");

			FieldNameLabelControl flblStreet = new FieldNameLabelControl(i++);
			flblStreet.setFieldNameLabel("Street");

			FieldNameLabelControl flblCity = new FieldNameLabelControl(i++);
			flblCity.setFieldNameLabel("City");

			FieldNameLabelControl flblState = new FieldNameLabelControl(i++);
			flblState.setFieldNameLabel("State");

			FieldNameLabelControl flblZip = new FieldNameLabelControl(i++);
			flblZip.setFieldNameLabel("Zip");

			FieldNameLabelControl flblCountry = new FieldNameLabelControl(i++);
			flblCountry.setFieldNameLabel("Country");

			FieldNameLabelControl flblDescription = new FieldNameLabelControl(i++);
			flblDescription.setFieldNameLabel("Description");

			// j numbers the twenty value controls from 0 to 19 and is passed first to each
			// FieldValueKey. Duplicated fields therefore get different first arguments: for
			// example, header Phone is built with 1 and module info Phone with 7.
			int j = 0;
			string moduleName = "Vendor";

			// fieldValueLink is reused as scratch space for the current column's text before it is
			// handed to the key and the control.
			string fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 4);
			// Email shows as a link control, not an editable one. Its module is Email with module
			// id 0, and setEmail receives the same address that is shown.
			FieldValueKey keyVendorEmail = new FieldValueKey(j++, id, moduleName, Vendor.Email.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueLinkControl fvlcVendorEmailLink = new FieldValueLinkControl(keyVendorEmail);
			fvlcVendorEmailLink.setFieldName(Vendor.Email.ToString());
			fvlcVendorEmailLink.setFieldValueLink(fieldValueLink);
			fvlcVendorEmailLink.setModule(ModuleLink.Email.ToString());
			fvlcVendorEmailLink.setModuleId(0);
			fvlcVendorEmailLink.setEmail(fieldValueLink);
			// Each value control is registered in fieldValueControls under its key's getKey()
			// result, which other form code can use to find the control for a field.
			fieldValueControls[keyVendorEmail.getKey()] = fvlcVendorEmailLink;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 3);
			FieldValueKey keyVendorPhone = new FieldValueKey(j++, id, moduleName, Vendor.Phone.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorPhone = new FieldValueEditableControl(keyVendorPhone);
			fveVendorPhone.setFieldName(Vendor.Phone.ToString());
			fveVendorPhone.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorPhone.getKey()] = fveVendorPhone;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 5);
			FieldValueKey keyVendorWebsite = new FieldValueKey(j++, id, moduleName, Vendor.Website.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorWebsite = new FieldValueEditableControl(keyVendorWebsite);
			fveVendorWebsite.setFieldName(Vendor.Website.ToString());
			fveVendorWebsite.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorWebsite.getKey()] = fveVendorWebsite;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 7);
			FieldValueKey keyVendorCategory = new FieldValueKey(j++, id, moduleName, Vendor.Category.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorCategory = new FieldValueEditableControl(keyVendorCategory);
			fveVendorCategory.setFieldName(Vendor.Category.ToString());
			fveVendorCategory.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorCategory.getKey()] = fveVendorCategory;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 6);
			// GL account is keyed as WholeNumber, unlike the Alphanumeric text fields, and uses
			// the combo-based FieldValueEditableControl2. Its choices come from getGLAccountItems
			// and are loaded before the displayed value is set.
			FieldValueKey keyVendorGLAccount = new FieldValueKey(j++, id, moduleName, Vendor.GLAccount.ToString(), fieldValueLink, DataTypes.WholeNumber.ToString());
			FieldValueEditableControl2 fveVendorGLAccount = new FieldValueEditableControl2(keyVendorGLAccount);
			fveVendorGLAccount.populateCombo(EditTableUtils.getGLAccountItems());
			fveVendorGLAccount.setFieldName(Vendor.GLAccount.ToString());
			fveVendorGLAccount.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorGLAccount.getKey()] = fveVendorGLAccount;

			// The vendor name from column 2 also becomes the form's title label, besides its
			// editable field further down.
			lblName.Text = DataReaderUtils.GetStringOrNull(rdr, 2);

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 1);
			FieldValueKey keyVendorOwner = new FieldValueKey(j++, id, moduleName, Vendor.VendorOwner.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueLinkControl fvlcVendorOwnerLink = new FieldValueLinkControl(keyVendorOwner);
			fvlcVendorOwnerLink.setFieldName(Vendor.VendorOwner.ToString());
			fvlcVendorOwnerLink.setFieldValueLink(fieldValueLink);
			fvlcVendorOwnerLink.setModule(ModuleLink.UserAccount.ToString());
			// The owner link points at the UserAccount module, using the owner's UserId from
			// column 17 as its target id.
			fvlcVendorOwnerLink.setModuleId(DataReaderUtils.GetInt32OrNull(rdr, 17));
			fieldValueControls[keyVendorOwner.getKey()] = fvlcVendorOwnerLink;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 2);
			FieldValueKey keyVendorName = new FieldValueKey(j++, id, moduleName, Vendor.VendorName.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorName = new FieldValueEditableControl(keyVendorName);
			fveVendorName.setFieldName(Vendor.VendorName.ToString());
			fveVendorName.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorName.getKey()] = fveVendorName;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 3);
			FieldValueKey keyVendorPhone2 = new FieldValueKey(j++, id, moduleName, Vendor.Phone.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorPhone2 = new FieldValueEditableControl(keyVendorPhone2);
			fveVendorPhone2.setFieldName(Vendor.Phone.ToString());
			fveVendorPhone2.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorPhone2.getKey()] = fveVendorPhone2;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 4);
			FieldValueKey keyVendorEmail2 = new FieldValueKey(j++, id, moduleName, Vendor.Email.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueLinkControl fvlcVendorEmailLink2 = new FieldValueLinkControl(keyVendorEmail2);
			fvlcVendorEmailLink2.setFieldName(Vendor.Email.ToString());
			fvlcVendorEmailLink2.setFieldValueLink(fieldValueLink);
			fvlcVendorEmailLink2.setModule(ModuleLink.Email.ToString());
			fvlcVendorEmailLink2.setModuleId(0);
			fvlcVendorEmailLink2.setEmail(fieldValueLink);
			fieldValueControls[keyVendorEmail2.getKey()] = fvlcVendorEmailLink2;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 5);
			FieldValueKey keyVendorWebsite2 = new FieldValueKey(j++, id, moduleName, Vendor.Website.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorWebsite2 = new FieldValueEditableControl(keyVendorWebsite2);
			fveVendorWebsite2.setFieldName(Vendor.Website.ToString());
			fveVendorWebsite2.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorWebsite2.getKey()] = fveVendorWebsite2;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 6);
			FieldValueKey keyVendorGLAccount2 = new FieldValueKey(j++, id, moduleName, Vendor.GLAccount.ToString(), fieldValueLink, DataTypes.WholeNumber.ToString());
			FieldValueEditableControl2 fveVendorGLAccount2 = new FieldValueEditableControl2(keyVendorGLAccount2);
			fveVendorGLAccount2.populateCombo(EditTableUtils.getGLAccountItems());
			fveVendorGLAccount2.setFieldName(Vendor.GLAccount.ToString());
			fveVendorGLAccount2.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorGLAccount2.getKey()] = fveVendorGLAccount2;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 7);
			FieldValueKey keyVendorCategory2 = new FieldValueKey(j++, id, moduleName, Vendor.Category.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorCategory2 = new FieldValueEditableControl(keyVendorCategory2);
			fveVendorCategory2.setFieldName(Vendor.Category.ToString());
			fveVendorCategory2.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorCategory2.getKey()] = fveVendorCategory2;

            // start of module info
			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 1);
			// Created By combines a link and a label. The link shows the owner's name (column 1)
			// and targets the owner's UserId (column 17), while the label shows the Created
			// timestamp from column 14.
			FieldValueKey keyVendorCreatedBy = new FieldValueKey(j++, id, moduleName, Campaign.Created.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueLinkAndLabelControl fvlcVendorCreatedByLink = new FieldValueLinkAndLabelControl(keyVendorCreatedBy);
            fvlcVendorCreatedByLink.setFieldName(Campaign.Created.ToString());
			fvlcVendorCreatedByLink.setFieldValueLink(fieldValueLink);
			// GetDateTimeOrNull returns text here, so the date can go into the same string
			// variable and then into the label.
			fieldValueLink = DataReaderUtils.GetDateTimeOrNull(rdr, 14);
            fvlcVendorCreatedByLink.setFieldValueLabel(fieldValueLink);
			fvlcVendorCreatedByLink.setModule(ModuleLink.UserAccount.ToString());
            fvlcVendorCreatedByLink.setModuleId(DataReaderUtils.GetInt32OrNull(rdr, 17));
            fieldValueControls[keyVendorCreatedBy.getKey()] = fvlcVendorCreatedByLink; 

			// Modified By takes the modifier's name from column 16, the Modified date from column
			// 15 and the modifier's UserId from column 18. All three come from outer joins, so
			// they can be empty for a vendor with no recorded modifier.
			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 16);
			FieldValueKey keyVendorModifiedBy = new FieldValueKey(j++, id, moduleName, Campaign.Modified.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueLinkAndLabelControl fvlcVendorModifiedBy = new FieldValueLinkAndLabelControl(keyVendorModifiedBy);
            fvlcVendorModifiedBy.setFieldName(Campaign.Modified.ToString());
			fvlcVendorModifiedBy.setFieldValueLink(fieldValueLink);
			fieldValueLink = DataReaderUtils.GetDateTimeOrNull(rdr, 15);
            fvlcVendorModifiedBy.setFieldValueLabel(fieldValueLink);
			fvlcVendorModifiedBy.setModule(ModuleLink.UserAccount.ToString());
            fvlcVendorModifiedBy.setModuleId(DataReaderUtils.GetInt32OrNull(rdr, 18));
			fieldValueControls[keyVendorModifiedBy.getKey()] = fvlcVendorModifiedBy; 
            // end of module info
        

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 8);
			FieldValueKey keyVendorStreet = new FieldValueKey(j++, id, moduleName, Vendor.Street.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorStreet = new FieldValueEditableControl(keyVendorStreet);
			fveVendorStreet.setFieldName(Vendor.Street.ToString());
			fveVendorStreet.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorStreet.getKey()] = fveVendorStreet;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 9);
			FieldValueKey keyVendorCity = new FieldValueKey(j++, id, moduleName, Vendor.City.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorCity = new FieldValueEditableControl(keyVendorCity);
			fveVendorCity.setFieldName(Vendor.City.ToString());
			fveVendorCity.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorCity.getKey()] = fveVendorCity;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 10);
			FieldValueKey keyVendorState = new FieldValueKey(j++, id, moduleName, Vendor.State.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorState = new FieldValueEditableControl(keyVendorState);
			fveVendorState.setFieldName(Vendor.State.ToString());
			fveVendorState.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorState.getKey()] = fveVendorState;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 11);
			FieldValueKey keyVendorZip = new FieldValueKey(j++, id, moduleName, Vendor.Zip.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorZip = new FieldValueEditableControl(keyVendorZip);
			fveVendorZip.setFieldName(Vendor.Zip.ToString());
			fveVendorZip.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorZip.getKey()] = fveVendorZip;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 12);
			FieldValueKey keyVendorCountry = new FieldValueKey(j++, id, moduleName, Vendor.Country.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorCountry = new FieldValueEditableControl(keyVendorCountry);
			fveVendorCountry.setFieldName(Vendor.Country.ToString());
			fveVendorCountry.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorCountry.getKey()] = fveVendorCountry;

			fieldValueLink = DataReaderUtils.GetStringOrNull(rdr, 13);
			// Description is the only value control switched to multiline, and this happens before
			// its name and value are set.
			FieldValueKey keyVendorDescription = new FieldValueKey(j++, id, moduleName, Contact.Description.ToString(), fieldValueLink, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fveVendorDescription = new FieldValueEditableControl(keyVendorDescription);
			fveVendorDescription.enableMultiline();
			fveVendorDescription.setFieldName(Contact.Description.ToString());
			fveVendorDescription.setFieldValueLabel(fieldValueLink);
			fieldValueControls[keyVendorDescription.getKey()] = fveVendorDescription;

			// Each panel is cleared before controls are added, so repeated calls for different
			// vendors replace the content instead of appending to it. Controls go in as
			// label/value pairs, so each label's cell comes right before its value's cell in the
			// panel's fill order.
			tlpHeader.Controls.Clear();
			tlpHeader.Controls.Add(flblEmail);
			tlpHeader.Controls.Add(fvlcVendorEmailLink);
			tlpHeader.Controls.Add(flblPhone);
			tlpHeader.Controls.Add(fveVendorPhone);
			tlpHeader.Controls.Add(flblWebsite);
			tlpHeader.Controls.Add(fveVendorWebsite);
			tlpHeader.Controls.Add(flblCategory);
			tlpHeader.Controls.Add(fveVendorCategory);
			tlpHeader.Controls.Add(flblGLAccount);
			tlpHeader.Controls.Add(fveVendorGLAccount);

			// The module info panel holds the owner link, the second set of duplicated fields and
			// the Created By and Modified By link-and-label controls.
			tlpModuleInfo.Controls.Clear();
			tlpModuleInfo.Controls.Add(flblOwner);
			tlpModuleInfo.Controls.Add(fvlcVendorOwnerLink);
			tlpModuleInfo.Controls.Add(flblVendorName);
			tlpModuleInfo.Controls.Add(fveVendorName);
			tlpModuleInfo.Controls.Add(flblPhone2);
			tlpModuleInfo.Controls.Add(fveVendorPhone2);
			tlpModuleInfo.Controls.Add(flblEmail2);
			tlpModuleInfo.Controls.Add(fvlcVendorEmailLink2);
			tlpModuleInfo.Controls.Add(flblWebsite2);
			tlpModuleInfo.Controls.Add(fveVendorWebsite2);
			tlpModuleInfo.Controls.Add(flblGLAccount2);
			tlpModuleInfo.Controls.Add(fveVendorGLAccount2);
			tlpModuleInfo.Controls.Add(flblCategory2);
			tlpModuleInfo.Controls.Add(fveVendorCategory2);
			tlpModuleInfo.Controls.Add(flblCreatedBy);
			tlpModuleInfo.Controls.Add(fvlcVendorCreatedByLink);
			tlpModuleInfo.Controls.Add(flblModifiedBy);
			tlpModuleInfo.Controls.Add(fvlcVendorModifiedBy);

			// Address controls go in the fixed order street, city, state, zip, country.
			tlpAddressInfo.Controls.Clear();
			tlpAddressInfo.Controls.Add(flblStreet);
			tlpAddressInfo.Controls.Add(fveVendorStreet);
			tlpAddressInfo.Controls.Add(flblCity);
			tlpAddressInfo.Controls.Add(fveVendorCity);
			tlpAddressInfo.Controls.Add(flblState);
			tlpAddressInfo.Controls.Add(fveVendorState);
			tlpAddressInfo.Controls.Add(flblZip);
			tlpAddressInfo.Controls.Add(fveVendorZip);
			tlpAddressInfo.Controls.Add(flblCountry);
			tlpAddressInfo.Controls.Add(fveVendorCountry);

			// The description panel holds only the description label and its multiline editor.
			tlpDescriptionInfo.Controls.Clear();
			tlpDescriptionInfo.Controls.Add(flblDescription);
			tlpDescriptionInfo.Controls.Add(fveVendorDescription);

			// The registration call matches the control type: link controls use
			// registerHeaderLinkEvents, text editors use registerHeaderEditableEvents, GL account
			// combos use registerHeaderEditableEvents2, and the Created/Modified controls use
			// registerHeaderLinkAndLabelEvents.
			registerHeaderLinkEvents(fvlcVendorOwnerLink);
			registerHeaderLinkEvents(fvlcVendorEmailLink);
			registerHeaderEditableEvents(fveVendorPhone);
			registerHeaderEditableEvents(fveVendorWebsite);
			registerHeaderEditableEvents(fveVendorCategory);
			registerHeaderEditableEvents2(fveVendorGLAccount);
			registerHeaderLinkEvents(fvlcVendorEmailLink2);
			registerHeaderEditableEvents(fveVendorPhone2);
			registerHeaderEditableEvents(fveVendorWebsite2);
			registerHeaderEditableEvents(fveVendorName);
			registerHeaderEditableEvents(fveVendorCategory2);
			registerHeaderEditableEvents2(fveVendorGLAccount2);
			registerHeaderEditableEvents(fveVendorCategory2);
			registerHeaderLinkAndLabelEvents(fvlcVendorCreatedByLink);
			registerHeaderLinkAndLabelEvents(fvlcVendorModifiedBy);
			registerHeaderEditableEvents(fveVendorStreet);
			registerHeaderEditableEvents(fveVendorCity);
			registerHeaderEditableEvents(fveVendorState);
			registerHeaderEditableEvents(fveVendorZip);
			registerHeaderEditableEvents(fveVendorCountry);
			registerHeaderEditableEvents(fveVendorDescription);

			// The reader is closed before its connection, and only after every column has been
			// copied into controls.
			rdr.Close();
			conn.Close();

			// The panels are fully built before showVendorFields runs.
			showVendorFields();

		}
 
		/// <summary>
		/// Loads a campaign's email template and send stats by campaign id and sets the visibility
		/// of the template link and the run button. The template join is inner, so a campaign with
		/// no matching EmailTemplate returns no rows and takes the hidden/disabled branch.
		/// </summary>
		private void populateCampaignStatsAndTemplate(long id)
		{
			conn = CrmDatabase.GetConnection();
			SqlDataReader rdr = sqlDataReader("select  c.CampaignId, et.TemplateId, et.TemplateName, tt.TemplateType, c.Delivered, c.Bounces, c.Unsent, c.LastRunDate, c.TotalEmails " +
						 "From Campaign c " +
						 "inner join EmailTemplate et on c.TemplateId = et.TemplateId " +
						 "left outer join TemplateType tt on et.TemplateTypeId = tt.Id " +
						 "where c.CampaignId = ",id);

			// The old stats rows are removed one at a time from index 0, rowCount times, which
			// empties the grid; for example, 3 rows take three RemoveAt(0) calls.
			int rowCount = dgvCampaignStats.Rows.Count;
			if (rowCount > 0)
			{
				for (int i = 0; i < rowCount; i++)
				{
					dgvCampaignStats.Rows.RemoveAt(0);
				}
			}

			// HasRows decides whether the template link, its image and the Run button are offered
			// at all.
			if (rdr.HasRows)
			{
                
                // Every row overwrites the template fields, and populateCampaignStats clears the
                // grid each time. If several rows come back, only the last row's template and
                // stats remain.
                while (rdr.Read())
				{
					// templateId, templateName and templateType are form fields, not locals.
					// HandleTemplateLinkClicked reads them later to choose and open the template
					// editor.
					templateId = DataReaderUtils.GetInt64OrNull(rdr, 1);
					templateName = DataReaderUtils.GetStringOrNull(rdr, 2);
					templateType = DataReaderUtils.GetStringOrNull(rdr, 3);

					int delivered = DataReaderUtils.GetInt32OrNull(rdr, 4);
					int bounces = DataReaderUtils.GetInt32OrNull(rdr, 5);
					int unsent = DataReaderUtils.GetInt32OrNull(rdr, 6);
					// The last run date arrives as text and may be null, which
					// populateCampaignStats shows as "Not Run".
					string lastRunDate = DataReaderUtils.GetDateTimeOrNull(rdr, 7);
					int totalEmailsSent = DataReaderUtils.GetInt32OrNull(rdr, 8);
					populateCampaignStats(lastRunDate, delivered, bounces, unsent, totalEmailsSent);
				}

				// The link shows the template name from the last row read.
				linkTemplateName.Text = templateName;
				linkTemplateName.Visible = true;
				pictureBoxTemplate.Visible = true;
				btnRun.Enabled = true;
			}
			else
			{
				// With no rows, the template link and image are hidden and Run is disabled, so no
				// template editor can be opened for this campaign.
				linkTemplateName.Visible = false;
				pictureBoxTemplate.Visible = false;
				btnRun.Enabled = false;
			}

			// The connection is closed here on both branches, after the reader.
			rdr.Close();
			conn.Close();

		}

		/// <summary>
		/// Replaces the stats grid with a single row. The grid's columns must follow the order last
		/// run, delivered, bounces, unsent, total emails sent.
		/// </summary>
		private void populateCampaignStats(string lastRunDate, int delivered, int bounces, int unsent, int totalEmailsSent)
		{
			// A null last run date is shown as the text "Not Run" instead of an empty cell.
			if (lastRunDate == null) lastRunDate = "Not Run";

			// Clearing first keeps the grid at exactly one row, even when this is called several
			// times in a row.
			if (dgvCampaignStats.Rows.Count > 0)
			{
				dgvCampaignStats.Rows.Clear();
			}
			dgvCampaignStats.Rows.Add(lastRunDate, delivered, bounces, unsent, totalEmailsSent);

		}

        /// <summary>
        /// Opens the editor form that matches the stored templateType, using an exact,
        /// case-sensitive string match. The literal is on the left, so a null templateType simply
        /// matches nothing rather than throwing.
        /// </summary>
        private void HandleTemplateLinkClicked()
        {
            if ("Blank".Equals(templateType))
            {
                frmBlank frmBlank = new frmBlank();
                // setIsNew(false) with the stored templateId opens the existing template for
                // editing instead of creating a new one.
                frmBlank.setIsNew(false);
                frmBlank.setTemplateId(templateId);
                // The save handler is attached before ShowDialog, because ShowDialog blocks until
                // the editor closes and a save made while it is open must reach this form.
                frmBlank.SaveClicked += new frmBlank.SaveClickHandler(TemplateSaveClickHandler);
                frmBlank.ShowDialog();
            }
            else if ("OneColumnOneImage".Equals(templateType))
            {
                frmOneColumnOneImage frmOneColumnOneImage = new frmOneColumnOneImage();
                frmOneColumnOneImage.setIsNew(false);
                frmOneColumnOneImage.setTemplateId(templateId);
                // This one-column, one-image editor follows the same steps as the blank editor:
                // existing template, stored id, save handler attached, then shown modally.
                frmOneColumnOneImage.SaveClicked += new frmOneColumnOneImage.SaveClickHandler(TemplateSaveClickHandler);
                frmOneColumnOneImage.ShowDialog();
            }
            else if ("OneColumnTwoImages".Equals(templateType))
            {

            }

        }

        /// <summary>
        /// Runs after a template editor reports a save. It reloads stats and the template link for
        /// the form's current moduleId, cast to long, so a renamed template shows its new name.
        /// </summary>
        void TemplateSaveClickHandler()
        {
            populateCampaignStatsAndTemplate((long)moduleId);
        }

	}
}
