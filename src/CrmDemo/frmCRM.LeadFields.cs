/*
 * Loads one lead by its id and rebuilds the lead detail view from that single database row.
 * populateLeadFields runs one joined query and reads one row. For each displayed field it pairs a
 * FieldNameLabelControl caption with a value control. The kind of value control depends on the
 * field: plain editable, combo-backed, email or url, link, or link plus label. Each value control
 * is built around a FieldValueKey and stored in the form's fieldValueControls under that key, and
 * all of this happens before the reader and connection are closed. Afterwards the four panels are
 * cleared and refilled in caption/value order, each value control gets the event registration for
 * its class, and showLeadFields is called last.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using CrmDemo.DataModel;
using CrmDemo.Controls;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Takes the LeadId of the record to show. When no row matches, the method closes the
        /// reader and returns early. In that case the panels, fieldValueControls and visibility
        /// stay as they were and showLeadFields is not called. When a row is found, the contents of
        /// the header, module info, address and description panels are all replaced.
        /// </summary>
        private void populateLeadFields(long id)
        {
            // Fills the shared conn field for this load. It is closed near the end, once every
            // value has been copied out of the reader.
            conn = CrmDatabase.GetConnection();

            // Ordinals used below: 1 owner full name, 2 Company, 3 FirstName, 4 LastName, 5 Title,
            // 6 Email, 7 Phone, 8 Fax, 9 Cell, 10 Website, 11 source name, 12 status name, 13
            // industry name, 14 NoOfEmployees, 15 AnnualRevenue, 16 rating name, 18 SkypeId, 19
            // SecondaryEmail, 20 to 25 address and Description, 26 Created, 27 Modified, 28
            // modifier full name, 29 owner UserId, 30 modifier UserId. Every lookup is a left
            // outer join, so a lead without a matching owner, source, status, industry, rating or
            // modifier still returns a row, with those columns null.
            SqlDataReader reader = sqlDataReader(@"select l.LeadId, ua.FirstName + ' ' + ua.LastName As FullName, l.Company, l.FirstName, l.LastName, l.Title, l.Email,l.Phone, l.Fax, l.Cell, l.Website, ls.Source, lst.Status, i.industry, l.NoOfEmployees, l.AnnualRevenue, r.Rating, l.EmailOptOut,l.SkypeId, l.SecondaryEmail, l.Street, l.City, l.State, l.Zip, l.Country, l.Description,  l.Created,l.Modified, ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId from Lead l left outer join UserAccount ua on l.LeadOwnerId = ua.UserId left outer join LeadSource ls on l.LeadSourceId = ls.Id left outer join LeadStatus lst on l.LeadStatusId = lst.Id left outer join Industry i on l.IndustryId = i.Id left outer join Rating r on l.RatingId = r.Id left outer join UserAccount ua2 on l.ModifiedBy = ua2.UserId where l.LeadId = ", id);
            // Only one row is read. Any further rows the query might return are never looked at.
            if (!reader.Read())
            {
                // The reader has to be closed on this path because the method returns before the
                // normal close further down.
                reader.Close();
                return;
            }

            // Captions get positions 0, 1, 2 and so on, in the order they are created here. The
            // counter is reset further down so the value keys get their own sequence.
            int index = 0;
            // The first five captions belong to the summary header. Lead Owner, Title, Phone, Cell
            // and Lead Status are created again below as separate instances. This is needed
            // because a Windows Forms control can sit in only one parent container at a time.
            FieldNameLabelControl fiLeadOwner = new FieldNameLabelControl(index++); fiLeadOwner.setFieldNameLabel("Lead Owner");
            FieldNameLabelControl fiTitle = new FieldNameLabelControl(index++); fiTitle.setFieldNameLabel("Title");
            FieldNameLabelControl fiPhone = new FieldNameLabelControl(index++); fiPhone.setFieldNameLabel("Phone");
            FieldNameLabelControl fiCell = new FieldNameLabelControl(index++); fiCell.setFieldNameLabel("Cell");
            FieldNameLabelControl fiLeadStatus = new FieldNameLabelControl(index++); fiLeadStatus.setFieldNameLabel("Lead Status");

            // Captions from here through Secondary Email fill the module info panel. Street
            // through Country fill the address panel, and Description gets its own panel.
            FieldNameLabelControl fiLeadOwner1 = new FieldNameLabelControl(index++); fiLeadOwner1.setFieldNameLabel("Lead Owner");
            // Company is the only field marked required, and the flag is set on both its caption
            // and its value control.
            FieldNameLabelControl fiCompany = new FieldNameLabelControl(index++); fiCompany.setFieldNameLabel("*Company"); fiCompany.setRequired(true);
            FieldNameLabelControl fiTitle1 = new FieldNameLabelControl(index++); fiTitle1.setFieldNameLabel("Title");
            // This caption is later paired with the read-only combined name label, not with an
            // editable first or last name control.
            FieldNameLabelControl fiLeadName = new FieldNameLabelControl(index++); fiLeadName.setFieldNameLabel("Lead Name");
            FieldNameLabelControl fiPhone1 = new FieldNameLabelControl(index++); fiPhone1.setFieldNameLabel("Phone");
            FieldNameLabelControl fiEmail = new FieldNameLabelControl(index++); fiEmail.setFieldNameLabel("Email");
            FieldNameLabelControl fiCell1 = new FieldNameLabelControl(index++); fiCell1.setFieldNameLabel("Cell");
            FieldNameLabelControl fiFax = new FieldNameLabelControl(index++); fiFax.setFieldNameLabel("Fax");
            FieldNameLabelControl fiLeadSource = new FieldNameLabelControl(index++); fiLeadSource.setFieldNameLabel("Lead Source");
            FieldNameLabelControl fiWebsite = new FieldNameLabelControl(index++); fiWebsite.setFieldNameLabel("Website");
            FieldNameLabelControl fiIndustry = new FieldNameLabelControl(index++); fiIndustry.setFieldNameLabel("Industry");
            FieldNameLabelControl fiLeadStatus1 = new FieldNameLabelControl(index++); fiLeadStatus1.setFieldNameLabel("Lead Status");
            FieldNameLabelControl fiAnnualRevenue = new FieldNameLabelControl(index++); fiAnnualRevenue.setFieldNameLabel("Annual Revenue");
            FieldNameLabelControl fiNoOfEmployees = new FieldNameLabelControl(index++); fiNoOfEmployees.setFieldNameLabel("No Of Employees");
            FieldNameLabelControl fiModifiedBy = new FieldNameLabelControl(index++); fiModifiedBy.setFieldNameLabel("Modified By");
            FieldNameLabelControl fiRating = new FieldNameLabelControl(index++); fiRating.setFieldNameLabel("Rating");
            FieldNameLabelControl fiCreatedBy = new FieldNameLabelControl(index++); fiCreatedBy.setFieldNameLabel("Created By");
            FieldNameLabelControl fiSkypeID = new FieldNameLabelControl(index++); fiSkypeID.setFieldNameLabel("Skype ID");
            FieldNameLabelControl fiSecondaryEmail = new FieldNameLabelControl(index++); fiSecondaryEmail.setFieldNameLabel("Secondary Email");
            FieldNameLabelControl fiStreet = new FieldNameLabelControl(index++); fiStreet.setFieldNameLabel("Street");
            FieldNameLabelControl fiCity = new FieldNameLabelControl(index++); fiCity.setFieldNameLabel("City");
            FieldNameLabelControl fiState = new FieldNameLabelControl(index++); fiState.setFieldNameLabel("State");
            FieldNameLabelControl fiZip = new FieldNameLabelControl(index++); fiZip.setFieldNameLabel("Zip");
            FieldNameLabelControl fiCountry = new FieldNameLabelControl(index++); fiCountry.setFieldNameLabel("Country");
            FieldNameLabelControl fiDescription = new FieldNameLabelControl(index++); fiDescription.setFieldNameLabel("Description");

            // Restarting at zero numbers the value keys from the header owner link onward, in the
            // order they are created below.
            index = 0;
            // Every FieldValueKey in this method carries this module name together with the lead
            // id, the field name, the value shown at load time and a data type name.
            string module = "Lead";
            // Reused for each field and always overwritten before it is read.
            string fieldValue = "";

            // Owner display name from the first UserAccount join. It comes back null when no owner
            // row matched.
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 1); //LeadOwner
            FieldValueKey fvLeadOwner = new FieldValueKey(index++, id, module, Lead.LeadOwner.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            // The owner is shown as a link control rather than an editable one. The link carries
            // the UserAccount module and the owner's UserId from column 29.
            FieldValueLinkControl fvLeadOwner_1 = new FieldValueLinkControl(fvLeadOwner);
            fvLeadOwner_1.setFieldName(Lead.LeadOwner.ToString());
            fvLeadOwner_1.setFieldValueLink(fieldValue);
            fvLeadOwner_1.setModule(ModuleLink.UserAccount.ToString());
            // Column 29 is the owner's UserId from the same join that produced the name in column
            // 1, so the link text and the link target come from one owner row.
            fvLeadOwner_1.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 29));
            // Each value control is stored under its key's getKey result. Assigning through the
            // indexer replaces any earlier entry held under an equal key.
            fieldValueControls[fvLeadOwner.getKey()] = fvLeadOwner_1;

            //Title
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 5);
            // Plain text fields use FieldValueEditableControl, and their shown text is set through
            // setFieldValueLabel.
            FieldValueKey fvTitle = new FieldValueKey(index++, id, module, Lead.Title.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvTitle_1 = new FieldValueEditableControl(fvTitle);
            fvTitle_1.setFieldName(Lead.Title.ToString());
            fvTitle_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvTitle.getKey()] = fvTitle_1;

            //Phone
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 7);
            FieldValueKey fvPhone = new FieldValueKey(index++, id, module, Lead.Phone.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvPhone_1 = new FieldValueEditableControl(fvPhone);
            fvPhone_1.setFieldName(Lead.Phone.ToString());
            fvPhone_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvPhone.getKey()] = fvPhone_1;

            //Cell
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 9);
            FieldValueKey fvCell = new FieldValueKey(index++, id, module, Lead.Cell.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvCell_1 = new FieldValueEditableControl(fvCell);
            fvCell_1.setFieldName(Lead.Cell.ToString());
            fvCell_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvCell.getKey()] = fvCell_1;

            //LeadStatus
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 12);
            // Lookup-backed fields (status, source, industry and rating) use
            // FieldValueEditableControl2. Each one is filled with its choice list before its
            // current value is set.
            FieldValueKey fvLeadStatus = new FieldValueKey(index++, id, module, Lead.LeadStatus.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            FieldValueEditableControl2 fvLeadStatus_1 = new FieldValueEditableControl2(fvLeadStatus);
            // The combo receives the full list of status items, while the text set next is the
            // status name read through the join, not an id.
            fvLeadStatus_1.populateCombo(EditTableUtils.getLeadStatusItems());
            fvLeadStatus_1.setFieldName(Lead.LeadStatus.ToString());
            fvLeadStatus_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvLeadStatus.getKey()] = fvLeadStatus_1;

            // The title label joins first and last name with a space, so Ann and Lee give "Ann
            // Lee". C# concatenation treats a null operand as empty, so a lead with only a last
            // name shows a leading space.
            lblName.Text = DataReaderUtils.GetStringOrNull(reader, 3)+" "+DataReaderUtils.GetStringOrNull(reader, 4);

            // The module info panel gets its own owner link, built from the same columns as the
            // header one. It takes the next key index but otherwise repeats the header setup.
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 1); //LeadOwner
            FieldValueKey fvLeadOwner1 = new FieldValueKey(index++, id, module, Lead.LeadOwner.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl fvLeadOwner1_1 = new FieldValueLinkControl(fvLeadOwner1);
            fvLeadOwner1_1.setFieldName(Lead.LeadOwner.ToString());
            fvLeadOwner1_1.setFieldValueLink(fieldValue);
            fvLeadOwner1_1.setModule(ModuleLink.UserAccount.ToString());
            fvLeadOwner1_1.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 29));
            fieldValueControls[fvLeadOwner1.getKey()] = fvLeadOwner1_1;

            //Company
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 2);
            // Company reads column 2. Its value control is flagged required below, matching its
            // starred caption.
            FieldValueKey fvCompany = new FieldValueKey(index++, id, module, Lead.Company.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvCompany_1 = new FieldValueEditableControl(fvCompany);
            fvCompany_1.setRequired(true); 
            fvCompany_1.setFieldName(Lead.Company.ToString());
            fvCompany_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvCompany.getKey()] = fvCompany_1;

            //FirstName
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 3);
            // The FirstName control is kept in fieldValueControls. The panels show the name
            // through the combined label control that follows.
            FieldValueKey fvFirstName = new FieldValueKey(index++, id, module, Lead.FirstName.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvFirstName_1 = new FieldValueEditableControl(fvFirstName);
            fvFirstName_1.setFieldName(Lead.FirstName.ToString());
            fvFirstName_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvFirstName.getKey()] = fvFirstName_1;

            //LastName
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 3)+" "+DataReaderUtils.GetStringOrNull(reader, 4);
            FieldValueKey fvLastName = new FieldValueKey(index++, id, module, Lead.LastName.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueLabelControl fvLastName_1 = new FieldValueLabelControl(fvLastName);
            fvLastName_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvLastName.getKey()] = fvLastName_1;

            //Title
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 5);
            FieldValueKey fvTitle1 = new FieldValueKey(index++, id, module, Lead.Title.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvTitle1_1 = new FieldValueEditableControl(fvTitle1);
            fvTitle1_1.setFieldName(Lead.Title.ToString());
            fvTitle1_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvTitle1.getKey()] = fvTitle1_1;

            //Phone
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 7);
            FieldValueKey fvPhone1 = new FieldValueKey(index++, id, module, Lead.Phone.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvPhone1_1 = new FieldValueEditableControl(fvPhone1);
            fvPhone1_1.setFieldName(Lead.Phone.ToString());
            fvPhone1_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvPhone1.getKey()] = fvPhone1_1;

            //Email
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 6);
            // Email uses FieldValueEditableControl3 typed Email. The same text is passed both as
            // the link and through setEmail, with the Email module and a module id of 0 instead of
            // a record id.
            FieldValueKey fvEmail = new FieldValueKey(index++, id, module, Lead.Email.ToString(), fieldValue, DataTypes.Email.ToString());
            FieldValueEditableControl3 fvEmail_1 = new FieldValueEditableControl3(fvEmail);
            fvEmail_1.setFieldName(Lead.Email.ToString());
            fvEmail_1.setFieldValueLink(fieldValue);
            fvEmail_1.setModule(ModuleLink.Email.ToString());
            fvEmail_1.setModuleId(0);
            fvEmail_1.setEmail(fieldValue);
            fieldValueControls[fvEmail.getKey()] = fvEmail_1;

            //Cell
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 9);
            FieldValueKey fvCell1 = new FieldValueKey(index++, id, module, Lead.Cell.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvCell1_1 = new FieldValueEditableControl(fvCell1);
            fvCell1_1.setFieldName(Lead.Cell.ToString());
            fvCell1_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvCell1.getKey()] = fvCell1_1;

            //Fax
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 8);
            FieldValueKey fvFax = new FieldValueKey(index++, id, module, Lead.Fax.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvFax_1 = new FieldValueEditableControl(fvFax);
            fvFax_1.setFieldName(Lead.Fax.ToString());
            fvFax_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvFax.getKey()] = fvFax_1;

            //LeadSource
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 11);
            // Lead source is a combo-backed control filled from the lead source items, showing the
            // source name from column 11.
            FieldValueKey fvLeadSource = new FieldValueKey(index++, id, module, Lead.LeadSource.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl2 fvLeadSource_1 = new FieldValueEditableControl2(fvLeadSource);
            fvLeadSource_1.populateCombo(EditTableUtils.getLeadSourceItems());
            fvLeadSource_1.setFieldName(Lead.LeadSource.ToString());
            fvLeadSource_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvLeadSource.getKey()] = fvLeadSource_1;

            //Website
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 10);
            // Website also uses FieldValueEditableControl3 and is typed Url. Only the link text is
            // set; no module, id or email value is given.
            FieldValueKey fvWebsite = new FieldValueKey(index++, id, module, Lead.Website.ToString(), fieldValue, DataTypes.Url.ToString());
            FieldValueEditableControl3 fvWebsite_1 = new FieldValueEditableControl3(fvWebsite);
            fvWebsite_1.setFieldName(Lead.Website.ToString());
            fvWebsite_1.setFieldValueLink(fieldValue);
            fieldValueControls[fvWebsite.getKey()] = fvWebsite_1;

            //Industry
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 13);
            // Industry follows the same combo pattern, with the industry items and the industry
            // name from column 13.
            FieldValueKey fvIndustry = new FieldValueKey(index++, id, module, Lead.Industry.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl2 fvIndustry_1 = new FieldValueEditableControl2(fvIndustry);
            fvIndustry_1.populateCombo(EditTableUtils.getIndustryItems());
            fvIndustry_1.setFieldName(Lead.Industry.ToString());
            fvIndustry_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvIndustry.getKey()] = fvIndustry_1;

            //LeadStatus
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 12);
            // The module-info status control repeats the header one as a separate instance, filled
            // from the same status items and column 12.
            FieldValueKey fvLeadStatus1 = new FieldValueKey(index++, id, module, Lead.LeadStatus.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl2 fvLeadStatus1_1 = new FieldValueEditableControl2(fvLeadStatus1);
            fvLeadStatus1_1.populateCombo(EditTableUtils.getLeadStatusItems());
            fvLeadStatus1_1.setFieldName(Lead.LeadStatus.ToString());
            fvLeadStatus1_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvLeadStatus1.getKey()] = fvLeadStatus1_1;

            //AnnualRevenue
            fieldValue = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(reader, 15));
            FieldValueKey fvAnnualRevenue = new FieldValueKey(index++, id, module, Lead.AnnualRevenue.ToString(), fieldValue, DataTypes.Numeric.ToString());
            FieldValueEditableControl fvAnnualRevenue_1 = new FieldValueEditableControl(fvAnnualRevenue);
            fvAnnualRevenue_1.setFieldName(Lead.AnnualRevenue.ToString());
            fvAnnualRevenue_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvAnnualRevenue.getKey()] = fvAnnualRevenue_1;

            //NoOfEmployees
            fieldValue = DataReaderUtils.GetInt32OrNull(reader, 14).ToString();
            FieldValueKey fvNoOfEmployees = new FieldValueKey(index++, id, module, Lead.NoOfEmployees.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            FieldValueEditableControl fvNoOfEmployees_1 = new FieldValueEditableControl(fvNoOfEmployees);
            fvNoOfEmployees_1.setFieldName(Lead.NoOfEmployees.ToString());
            fvNoOfEmployees_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvNoOfEmployees.getKey()] = fvNoOfEmployees_1;

            //Modified By
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 28);
            FieldValueKey fvModified = new FieldValueKey(index++, id, module, Lead.Modified.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkAndLabelControl fvModified_1 = new FieldValueLinkAndLabelControl(fvModified);
            fvModified_1.setFieldName(Lead.Modified.ToString());
            fvModified_1.setFieldValueLink(fieldValue);
            // fieldValue is overwritten only after the key and the link have taken the name. So
            // the key keeps the name, and the timestamp goes only to the label.
            fieldValue = DataReaderUtils.GetDateTimeOrNull(reader, 27);
            fvModified_1.setFieldValueLabel(fieldValue);
            fvModified_1.setModule(ModuleLink.UserAccount.ToString());
            fvModified_1.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 30));
            fieldValueControls[fvModified.getKey()] = fvModified_1;

            //Rating
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 16);
            FieldValueKey fvRating = new FieldValueKey(index++, id, module, Lead.Rating.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl2 fvRating_1 = new FieldValueEditableControl2(fvRating);
            fvRating_1.populateCombo(EditTableUtils.getRatingItems());
            fvRating_1.setFieldName(Lead.Rating.ToString());
            fvRating_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvRating.getKey()] = fvRating_1;

            //Created By
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 1);
            FieldValueKey fvCreated = new FieldValueKey(index++, id, module, Lead.Created.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkAndLabelControl fvCreated_1 = new FieldValueLinkAndLabelControl(fvCreated);
            fvCreated_1.setFieldName(Lead.Created.ToString());
            fvCreated_1.setFieldValueLink(fieldValue);
            // As with Modified By, the timestamp replaces fieldValue only after the key and the
            // link have used the name.
            fieldValue = DataReaderUtils.GetDateTimeOrNull(reader, 26);
            fvCreated_1.setFieldValueLabel(fieldValue);
            fvCreated_1.setModule(ModuleLink.UserAccount.ToString());
            fvCreated_1.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 29));
            fieldValueControls[fvCreated.getKey()] = fvCreated_1;

            //SkypeID
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 18);
            FieldValueKey fvSkypeID = new FieldValueKey(index++, id, module, Lead.SkypeId.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl fvSkypeID_1 = new FieldValueLinkControl(fvSkypeID);
            fvSkypeID_1.setFieldName(Lead.SkypeId.ToString());
            fvSkypeID_1.setFieldValueLink(fieldValue);
            fvSkypeID_1.setModule("");
            fvSkypeID_1.setModuleId(0);
            fieldValueControls[fvSkypeID.getKey()] = fvSkypeID_1;

            //Secondary Email
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 19);
            FieldValueKey fvSecondaryEmail = new FieldValueKey(index++, id, module, Lead.SecondaryEmail.ToString(), fieldValue, DataTypes.Email.ToString());
            FieldValueEditableControl3 fvSecondaryEmail_1 = new FieldValueEditableControl3(fvSecondaryEmail);
            fvSecondaryEmail_1.setFieldName(Lead.SecondaryEmail.ToString());
            fvSecondaryEmail_1.setFieldValueLink(fieldValue);
            fvSecondaryEmail_1.setModule(ModuleLink.Email.ToString());
            fvSecondaryEmail_1.setModuleId(0);
            fvSecondaryEmail_1.setEmail(fieldValue);
            fieldValueControls[fvSecondaryEmail.getKey()] = fvSecondaryEmail_1;

            //Street
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 20);
            FieldValueKey fvStreet = new FieldValueKey(index++, id, module, Lead.Street.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvStreet_1 = new FieldValueEditableControl(fvStreet);
            fvStreet_1.setFieldName(Lead.Street.ToString());
            fvStreet_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvStreet.getKey()] = fvStreet_1;

            //City
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 21);
            FieldValueKey fvCity = new FieldValueKey(index++, id, module, Lead.City.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvCity_1 = new FieldValueEditableControl(fvCity);
            fvCity_1.setFieldName(Lead.City.ToString());
            fvCity_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvCity.getKey()] = fvCity_1;

            //State
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 22);
            FieldValueKey fvState = new FieldValueKey(index++, id, module, Lead.State.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvState_1 = new FieldValueEditableControl(fvState);
            fvState_1.setFieldName(Lead.State.ToString());
            fvState_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvState.getKey()] = fvState_1;

            //Zip
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 23);
            FieldValueKey fvZip = new FieldValueKey(index++, id, module, Lead.Zip.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvZip_1 = new FieldValueEditableControl(fvZip);
            fvZip_1.setFieldName(Lead.Zip.ToString());
            fvZip_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvZip.getKey()] = fvZip_1;

            //Country
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 24);
            FieldValueKey fvCountry = new FieldValueKey(index++, id, module, Lead.Country.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvCountry_1 = new FieldValueEditableControl(fvCountry);
            fvCountry_1.setFieldName(Lead.Country.ToString());
            fvCountry_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvCountry.getKey()] = fvCountry_1;

            //Description
            fieldValue = DataReaderUtils.GetStringOrNull(reader, 25);
            FieldValueKey fvDescription = new FieldValueKey(index++, id, module, Lead.Description.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvDescription_1 = new FieldValueEditableControl(fvDescription);
            // Description is the only control with multiline enabled, and it is switched on before
            // its text is assigned.
            fvDescription_1.enableMultiline();
            fvDescription_1.setFieldName(Lead.Description.ToString());
            fvDescription_1.setFieldValueLabel(fieldValue);
            fieldValueControls[fvDescription.getKey()] = fvDescription_1;

            // All columns have been read, so the row source can be released.
            reader.Close();
            // The reader is closed before its connection. Every value has already been copied into
            // controls, so nothing below reads from the database.
            conn.Close();

            // Clearing first removes the controls of the previously shown lead. Controls are then
            // added in caption/value pairs, so the add order sets each field's place in the panel.
            tlpHeader.Controls.Clear();
            tlpHeader.Controls.Add(fiLeadOwner);
            tlpHeader.Controls.Add(fvLeadOwner_1);
            tlpHeader.Controls.Add(fiTitle);
            tlpHeader.Controls.Add(fvTitle_1);
            tlpHeader.Controls.Add(fiPhone);
            tlpHeader.Controls.Add(fvPhone_1);
            tlpHeader.Controls.Add(fiCell);
            tlpHeader.Controls.Add(fvCell_1);
            tlpHeader.Controls.Add(fiLeadStatus);
            tlpHeader.Controls.Add(fvLeadStatus_1);

            // The module info pairs run in this order: owner, company, title, combined name,
            // contact numbers and email, lookups and website, revenue and head count, audit fields
            // and rating, then Skype and secondary email.
            tlpModuleInfo.Controls.Clear();
            tlpModuleInfo.Controls.Add(fiLeadOwner1);
            tlpModuleInfo.Controls.Add(fvLeadOwner1_1);
            tlpModuleInfo.Controls.Add(fiCompany);
            tlpModuleInfo.Controls.Add(fvCompany_1);
            tlpModuleInfo.Controls.Add(fiTitle1);
            tlpModuleInfo.Controls.Add(fvTitle1_1);
            tlpModuleInfo.Controls.Add(fiLeadName);
            tlpModuleInfo.Controls.Add(fvLastName_1);
            tlpModuleInfo.Controls.Add(fiPhone1);
            tlpModuleInfo.Controls.Add(fvPhone1_1);
            tlpModuleInfo.Controls.Add(fiEmail);
            tlpModuleInfo.Controls.Add(fvEmail_1);
            tlpModuleInfo.Controls.Add(fiCell1);
            tlpModuleInfo.Controls.Add(fvCell1_1);
            tlpModuleInfo.Controls.Add(fiFax);
            tlpModuleInfo.Controls.Add(fvFax_1);
            tlpModuleInfo.Controls.Add(fiLeadSource);
            tlpModuleInfo.Controls.Add(fvLeadSource_1);
            tlpModuleInfo.Controls.Add(fiWebsite);
            tlpModuleInfo.Controls.Add(fvWebsite_1);
            tlpModuleInfo.Controls.Add(fiIndustry);
            tlpModuleInfo.Controls.Add(fvIndustry_1);
            tlpModuleInfo.Controls.Add(fiLeadStatus1);
            tlpModuleInfo.Controls.Add(fvLeadStatus1_1);
            tlpModuleInfo.Controls.Add(fiAnnualRevenue);
            tlpModuleInfo.Controls.Add(fvAnnualRevenue_1);
            tlpModuleInfo.Controls.Add(fiNoOfEmployees);
            tlpModuleInfo.Controls.Add(fvNoOfEmployees_1);
            tlpModuleInfo.Controls.Add(fiModifiedBy);
            tlpModuleInfo.Controls.Add(fvModified_1);
            tlpModuleInfo.Controls.Add(fiRating);
            tlpModuleInfo.Controls.Add(fvRating_1);
            tlpModuleInfo.Controls.Add(fiCreatedBy);
            tlpModuleInfo.Controls.Add(fvCreated_1);
            tlpModuleInfo.Controls.Add(fiSkypeID);
            tlpModuleInfo.Controls.Add(fvSkypeID_1);
            tlpModuleInfo.Controls.Add(fiSecondaryEmail);
            tlpModuleInfo.Controls.Add(fvSecondaryEmail_1);

            // The address panel holds Street, City, State, Zip and Country pairs in that order.
            tlpAddressInfo.Controls.Clear();
            tlpAddressInfo.Controls.Add(fiStreet);
            tlpAddressInfo.Controls.Add(fvStreet_1);
            tlpAddressInfo.Controls.Add(fiCity);
            tlpAddressInfo.Controls.Add(fvCity_1);
            tlpAddressInfo.Controls.Add(fiState);
            tlpAddressInfo.Controls.Add(fvState_1);
            tlpAddressInfo.Controls.Add(fiZip);
            tlpAddressInfo.Controls.Add(fvZip_1);
            tlpAddressInfo.Controls.Add(fiCountry);
            tlpAddressInfo.Controls.Add(fvCountry_1);

            // The description panel holds just one caption/value pair.
            tlpDescriptionInfo.Controls.Clear();
            tlpDescriptionInfo.Controls.Add(fiDescription);
            tlpDescriptionInfo.Controls.Add(fvDescription_1);

            // Each value control gets the registration routine that matches its class. Link
            // controls use the Link routine, FieldValueEditableControl the plain routine,
            // FieldValueEditableControl2 variant 2, FieldValueEditableControl3 variant 3, and
            // link-and-label controls their own routine. Registration happens only after every
            // control is placed in its panel.
            registerHeaderLinkEvents(fvLeadOwner_1); 
            registerHeaderEditableEvents(fvTitle_1);
            registerHeaderEditableEvents(fvPhone_1); 
            registerHeaderEditableEvents(fvCell_1); 
            registerHeaderEditableEvents2(fvLeadStatus_1);

            // The module-info copies are registered separately from the header ones because they
            // are distinct control instances.
            registerHeaderLinkEvents(fvLeadOwner1_1); 
            registerHeaderEditableEvents(fvCompany_1);
            registerHeaderEditableEvents(fvTitle1_1);
            registerHeaderEditableEvents(fvPhone1_1); 
            registerHeaderEditableEvents3(fvEmail_1);
            registerHeaderEditableEvents(fvCell1_1);
            registerHeaderEditableEvents(fvFax_1);
            registerHeaderEditableEvents2(fvLeadSource_1);
            registerHeaderEditableEvents3(fvWebsite_1);
            registerHeaderEditableEvents2(fvIndustry_1);
            registerHeaderEditableEvents2(fvLeadStatus1_1);
            registerHeaderEditableEvents(fvAnnualRevenue_1);
            registerHeaderEditableEvents(fvNoOfEmployees_1);
            // The two audit fields, Modified By and Created By, are the only ones using the
            // link-and-label registration.
            registerHeaderLinkAndLabelEvents(fvModified_1); 
            registerHeaderEditableEvents2(fvRating_1);
            registerHeaderLinkAndLabelEvents(fvCreated_1);
            registerHeaderLinkEvents(fvSkypeID_1); 
            registerHeaderEditableEvents3(fvSecondaryEmail_1);

            // Address and description controls all use the plain editable registration.
            registerHeaderEditableEvents(fvStreet_1);
            registerHeaderEditableEvents(fvCity_1);
            registerHeaderEditableEvents(fvState_1); 
            registerHeaderEditableEvents(fvZip_1); 
            registerHeaderEditableEvents(fvCountry_1);
            registerHeaderEditableEvents(fvDescription_1);

            // Reached only when a row was found, after every panel has been rebuilt and wired.
            showLeadFields();
        }
    }
}
