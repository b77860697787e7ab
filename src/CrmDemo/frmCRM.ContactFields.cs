/*
 * Loads one contact row, joined with its owner, account, vendor, lead source and last modifier,
 * and turns it into caption and value control pairs on the contact detail form.
 * populateContactFields reads the row once and builds 39 caption controls and 39 value controls,
 * whose index counters run in step. Each value control is stored in fieldValueControls under the
 * key built from its FieldValueKey. The method then clears and refills the header,
 * module-information, address and description panels and wires link, edit, combo, date, checkbox
 * or link-and-label events to the value controls by kind. It calls showContactFields last. Several
 * fields appear twice, once in the header and once in the module panel, and each copy has its own
 * key index.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;

using CrmDemo.Controls;
using CrmDemo.DataModel;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Shapes.Charts;
using MigraDoc.DocumentObjectModel.Fields;
namespace CrmDemo {
    public partial class frmCRM : Form {

        //contact
        #region PopulateContactFields
        private void populateContactFields(long id)        {
            
            // The form's conn field is assigned here, before the query runs.
            conn = CrmDatabase.GetConnection();
            // The select list fixes the column ordinals that every read below uses: 1 full name, 2
            // lead source name, 4/5 first/last name, 7 account name, 9 vendor name, 10–25 contact
            // details, 26–30 mailing address, 31–35 other address, 36 description, 37 created
            // date, 38 owner full name, 39 modified date, 40 modifier full name, 51 owner user id,
            // 52 modifier user id. The owner join is an inner join, so a contact with no matching
            // UserAccount row returns no row at all. The other joins are outer joins, so account,
            // vendor, source and modifier columns can come back NULL.
            SqlDataReader reader = sqlDataReader("select c.contactId, c.FirstName + ' ' + c.LastName As FullName,ls.Source, c.Prefix, c.FirstName, c.LastName, " +
                        "c. AccountId,a.AccountName , v.VendorId, v.VendorName,c.Title, c.Email, c.department, c.Phone, c.HomePhone, c.OtherPhone, c.Fax," +
                        "c.Cell,  c.DateOfBirth, c.Assistant, c.AsstPhone, c.ReportsTo, c.EmailOptOut, c.SkypeId,  c.AddToQuickBooks, " +
                        "c.SecondaryEmail, c.MailingStreet, c.MailingCity, c.MailingState, c.MailingZip, c.MailingCountry, c.OtherStreet, c.OtherCity, c.OtherState,  c.OtherZip, " +
                        "c.OtherCountry, c.Description , c.Created, ua.FirstName + ' ' + ua.LastName As FullName, c.Modified, ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, " +
                        "a.ShippingStreet, a.ShippingCity, a.ShippingState, a.ShippingZip, a.ShippingCountry, a.BillingStreet, a.BillingCity, a.BillingState, a.BillingZip, " +
                        "a.BillingCountry, ua.UserId, ua2.UserId " +
                        " from Contact c " +
                        " inner join UserAccount ua on c.ContactOwnerId = ua.UserId " +
                        " left outer join Account a on c.AccountId = a.AccountId " +
                        " left outer join Vendor v on c.VendorId = v.VendorId " +
                        " left outer join LeadSource ls on c.LeadSourceId = ls.Id " +
                        " left outer join UserAccount ua2 on c.ModifiedBy = ua2.UserId " +
                        "where c.ContactId =  ", id);
            // When no row comes back, for an unknown id or a missing owner, the reader is closed
            // and the method returns before any panel is cleared, so the panels keep whatever they
            // showed before.
            if (!reader.Read())
            {
                reader.Close();
                return;
            }
            // k numbers the caption controls in creation order, from 0 for "Contact Owner" to 38
            // for "Description". The value controls below are created in the same order with their
            // own counter i, so a caption and its value share the same index.
            int k = 0;
            FieldNameLabelControl leadOwner_name = new FieldNameLabelControl(k++);
            leadOwner_name.setFieldNameLabel("Contact Owner");
            FieldNameLabelControl email_name = new FieldNameLabelControl(k++);
            email_name.setFieldNameLabel("Email");
            FieldNameLabelControl phone_name = new FieldNameLabelControl(k++);
            phone_name.setFieldNameLabel("Phone");
            FieldNameLabelControl cell_name = new FieldNameLabelControl(k++);
            cell_name.setFieldNameLabel("Cell");
            FieldNameLabelControl department_name = new FieldNameLabelControl(k++);
            department_name.setFieldNameLabel("Department");
            FieldNameLabelControl ownerContact_name = new FieldNameLabelControl(k++);
            ownerContact_name.setFieldNameLabel("Account Owner");
            FieldNameLabelControl leadSource_name = new FieldNameLabelControl(k++);
            leadSource_name.setFieldNameLabel("Lead Source");
            FieldNameLabelControl accountId_name = new FieldNameLabelControl(k++);
            accountId_name.setFieldNameLabel("Account Name");
            FieldNameLabelControl contact_name = new FieldNameLabelControl(k++);
            contact_name.setFieldNameLabel("Contact Name");
            FieldNameLabelControl vendor_name = new FieldNameLabelControl(k++);
            vendor_name.setFieldNameLabel("Vendor Name");
            FieldNameLabelControl emailHeader_name = new FieldNameLabelControl(k++);
            emailHeader_name.setFieldNameLabel("Email");
            FieldNameLabelControl title_name = new FieldNameLabelControl(k++);
            title_name.setFieldNameLabel("Title");
            FieldNameLabelControl phoneHeader_name = new FieldNameLabelControl(k++);
            phoneHeader_name.setFieldNameLabel("Phone");
            FieldNameLabelControl departmentHeader_name = new FieldNameLabelControl(k++);
            departmentHeader_name.setFieldNameLabel("Department");
            FieldNameLabelControl otherPhone_name = new FieldNameLabelControl(k++);
            otherPhone_name.setFieldNameLabel("Other Phone");
            FieldNameLabelControl homePhone_name = new FieldNameLabelControl(k++);
            homePhone_name.setFieldNameLabel("Home Phone");
            FieldNameLabelControl cellHeader_name = new FieldNameLabelControl(k++);
            cellHeader_name.setFieldNameLabel("Cell");
            FieldNameLabelControl fax_name = new FieldNameLabelControl(k++);
            fax_name.setFieldNameLabel("Fax");
            FieldNameLabelControl assistant_name = new FieldNameLabelControl(k++);
            assistant_name.setFieldNameLabel("Assistant");
            FieldNameLabelControl dateOfBirth_name = new FieldNameLabelControl(k++);
            dateOfBirth_name.setFieldNameLabel("Date Of Birth");
            FieldNameLabelControl reportsTo_name = new FieldNameLabelControl(k++);
            reportsTo_name.setFieldNameLabel("Reports To");
            FieldNameLabelControl emailOptOut_name = new FieldNameLabelControl(k++);
            emailOptOut_name.setFieldNameLabel("Email Opt Out");
            FieldNameLabelControl asstPhone_name = new FieldNameLabelControl(k++);
            asstPhone_name.setFieldNameLabel("AsstPhone");
            FieldNameLabelControl skypeId_name = new FieldNameLabelControl(k++);
            skypeId_name.setFieldNameLabel("SkypeId");
            FieldNameLabelControl secondaryEmail_name = new FieldNameLabelControl(k++);
            secondaryEmail_name.setFieldNameLabel("Secondary Email");
            FieldNameLabelControl addToQuickBooks_name = new FieldNameLabelControl(k++);
            addToQuickBooks_name.setFieldNameLabel("Add To QuickBooks");
            FieldNameLabelControl modifiedBy_name = new FieldNameLabelControl(k++);
            modifiedBy_name.setFieldNameLabel("Modified By");
            FieldNameLabelControl createdBy_name = new FieldNameLabelControl(k++);
            createdBy_name.setFieldNameLabel("Created By");
            FieldNameLabelControl mailingStreet_name = new FieldNameLabelControl(k++);
            mailingStreet_name.setFieldNameLabel("Mailing Street");
            FieldNameLabelControl otherStreet_name = new FieldNameLabelControl(k++);
            otherStreet_name.setFieldNameLabel("Other Street");
            FieldNameLabelControl mailingCity_name = new FieldNameLabelControl(k++);
            mailingCity_name.setFieldNameLabel("Mailing City");
            FieldNameLabelControl otherCity_name = new FieldNameLabelControl(k++);
            otherCity_name.setFieldNameLabel("Other City");
            FieldNameLabelControl mailingState_name = new FieldNameLabelControl(k++);
            mailingState_name.setFieldNameLabel("Mailing State");
            FieldNameLabelControl otherState_name = new FieldNameLabelControl(k++);
            otherState_name.setFieldNameLabel("Other State");
            FieldNameLabelControl mailingZip_name = new FieldNameLabelControl(k++);
            mailingZip_name.setFieldNameLabel("Mailing Zip");
            FieldNameLabelControl  otherZip_name = new FieldNameLabelControl(k++);
            otherZip_name.setFieldNameLabel("Other Zip");
            FieldNameLabelControl mailingCountry_name = new FieldNameLabelControl(k++);
            mailingCountry_name.setFieldNameLabel("Mailing Country");
            FieldNameLabelControl otherCountry_name = new FieldNameLabelControl(k++);
            otherCountry_name.setFieldNameLabel("Other Country");
            FieldNameLabelControl description_name = new FieldNameLabelControl(k++);
            description_name.setFieldNameLabel("Description");
            // i is the per-field index passed to every FieldValueKey. It starts at 0 for the
            // header owner link and ends at 38 for the description, matching k one for one. The
            // table name "Contact" is passed with every key.
            int i=0;
            String table = "Contact";
            String value = "";
            // Column 38 is the owner's first and last name from the inner-joined UserAccount row.
            // The owner link's module id comes from column 51, that same user's UserId.
            value = DataReaderUtils.GetStringOrNull(reader, 38);
            FieldValueKey ownerContact_key = new FieldValueKey(i++, id, table, Contact.ContactOwner.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl ownerContact_value = new FieldValueLinkControl(ownerContact_key);
            ownerContact_value.setFieldName(Contact.ContactOwner.ToString());
            ownerContact_value.setFieldValueLink(value);          
            ownerContact_value.setModule(ModuleLink.UserAccount.ToString());
            // The module id is read with GetInt32OrNull, the same reader helper used for the
            // nullable columns.
            ownerContact_value.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 51));
            fieldValueControls[ownerContact_key.getKey()] = ownerContact_value;


            // The header email is a link control rather than an editable one. Its module is Email,
            // its module id is fixed at 0 and the raw address is passed a second time through
            // setEmail.
            value = DataReaderUtils.GetStringOrNull(reader, 11);
            FieldValueKey email_Key = new FieldValueKey(i++, id, table, Contact.Email.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl email_value = new FieldValueLinkControl(email_Key);
            email_value.setFieldName(Contact.Email.ToString());
            email_value.setFieldValueLink(value);
            email_value.setModule(ModuleLink.Email.ToString());
            email_value.setModuleId(0);
            email_value.setEmail(value);
            fieldValueControls[email_Key.getKey()] = email_value;

            // Phone, cell and department in the header are plain editable controls. Each one is
            // filled from a single string column (13, 17 and 12) that may be null.
            value = DataReaderUtils.GetStringOrNull(reader, 13);
            FieldValueKey phone_Key = new FieldValueKey(i++, id, table, Contact.Phone.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl phone_value = new FieldValueEditableControl(phone_Key);
            phone_value.setFieldName(Contact.Phone.ToString());
            phone_value.setFieldValueLabel(value);
            fieldValueControls[phone_Key.getKey()] = phone_value; 

            value = DataReaderUtils.GetStringOrNull(reader, 17);
            FieldValueKey cell_Key = new FieldValueKey(i++, id, table, Contact.Cell.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl cell_value = new FieldValueEditableControl(cell_Key);
            cell_value.setFieldName(Contact.Cell.ToString());
            cell_value.setFieldValueLabel(value);
            fieldValueControls[cell_Key.getKey()] = cell_value; 

            value = DataReaderUtils.GetStringOrNull(reader, 12);
            FieldValueKey department_Key = new FieldValueKey(i++, id, table, Contact.Department.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl department_value = new FieldValueEditableControl(department_Key);
            department_value.setFieldName(Contact.Department.ToString());
            department_value.setFieldValueLabel(value);
            fieldValueControls[department_Key.getKey()] = department_value; 

            // The form title joins first name (column 4) and last name (column 5) with one space.
            // C# concatenation treats null as empty, so a contact with first name "Ann" and no
            // last name shows "Ann ".
            lblName.Text = DataReaderUtils.GetStringOrNull(reader, 4) + " " +
                                        DataReaderUtils.GetStringOrNull(reader, 5);

            // This second owner link repeats the header one with the same columns 38 and 51 and
            // goes into the module panel. Because i has moved on to 5, it gets a different key
            // index from the header copy (index 0).
            value = DataReaderUtils.GetStringOrNull(reader, 38);
            FieldValueKey contactOwner_Key = new FieldValueKey(i++, id, table, Contact.ContactOwner.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl contactOwner_value = new FieldValueLinkControl(contactOwner_Key);
            contactOwner_value.setFieldName(Contact.ContactOwner.ToString());
            contactOwner_value.setFieldValueLink(value);
            contactOwner_value.setModule(ModuleLink.UserAccount.ToString());
            contactOwner_value.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 51));
            fieldValueControls[contactOwner_Key.getKey()] = contactOwner_value;

            // Lead source shows the joined LeadSource.Source text from column 2, which is NULL
            // when the contact has no source. The key is tagged WholeNumber while the value passed
            // to it is that name string.
            value = DataReaderUtils.GetStringOrNull(reader, 2);
            FieldValueKey leadSource_Key = new FieldValueKey(i++, id, table, Contact.LeadSource.ToString(), value, DataTypes.WholeNumber.ToString());
            FieldValueEditableControl2 leadSource_value = new FieldValueEditableControl2(leadSource_Key);
            // The combo's choices are loaded before the current value is set on the label.
            leadSource_value.populateCombo(EditTableUtils.getLeadSourceItems()); // for combo populate choices
            leadSource_value.setFieldName(Contact.LeadSource.ToString());
            leadSource_value.setFieldValueLabel(value);
            fieldValueControls[leadSource_Key.getKey()] = leadSource_value; 

            // The control is keyed under the AccountId field name but displays the joined
            // AccountName text from column 7, not the id in column 6.
            value = DataReaderUtils.GetStringOrNull(reader, 7);
            FieldValueKey accountId_Key = new FieldValueKey(i++, id, table, Contact.AccountId.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl accountId_value = new FieldValueEditableControl(accountId_Key);
            accountId_value.setFieldName(Contact.AccountId.ToString());
            accountId_value.setFieldValueLabel(value);
            fieldValueControls[accountId_Key.getKey()] = accountId_value; 

            // The full name from column 1 goes into a read-only label control keyed under the
            // ContactId field name. Because it is a label control, none of the event registrations
            // below include it.
            value = DataReaderUtils.GetStringOrNull(reader, 1); 
            FieldValueKey contactName_Key = new FieldValueKey(i++, id, table, Contact.ContactId.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLabelControl contactName_value = new FieldValueLabelControl(contactName_Key);
            contactName_value.setFieldName(Contact.ContactId.ToString());
            contactName_value.setFieldValueLabel(value);
            fieldValueControls[contactName_Key.getKey()] = contactName_value; 

            // The vendor name comes from column 9 and is NULL when the outer join finds no vendor.
            value = DataReaderUtils.GetStringOrNull(reader, 9);
            FieldValueKey vendor_Key = new FieldValueKey(i++, id, table, Contact.Vendor.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl vendor_value = new FieldValueEditableControl(vendor_Key);
            vendor_value.setFieldName(Contact.Vendor.ToString());
            vendor_value.setFieldValueLabel(value);
            fieldValueControls[vendor_Key.getKey()] = vendor_value; 

            // This module-panel email link duplicates the header email at index 1 but under index
            // 10. It uses the same column 11, Email module and module id 0.
            value = DataReaderUtils.GetStringOrNull(reader, 11);
            FieldValueKey emailHeader_key = new FieldValueKey(i++, id, table, Contact.Email.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl emailHeader_value = new FieldValueLinkControl(emailHeader_key);
            emailHeader_value.setFieldName(Contact.Email.ToString());
            emailHeader_value.setFieldValueLink(value);
            emailHeader_value.setModule(ModuleLink.Email.ToString());
            emailHeader_value.setModuleId(0);
            emailHeader_value.setEmail(value);
            fieldValueControls[emailHeader_key.getKey()] = emailHeader_value; 

            value = DataReaderUtils.GetStringOrNull(reader, 10);
            FieldValueKey title_Key = new FieldValueKey(i++, id, table, Contact.Title.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl title_value = new FieldValueEditableControl(title_Key);
            title_value.setFieldName(Contact.Title.ToString());
            title_value.setFieldValueLabel(value);
            fieldValueControls[title_Key.getKey()] = title_value; 

            // These header-named copies of phone (column 13) and department (column 12) are what
            // the module panel shows. The header panel uses the earlier controls at indexes 2 and
            // 4.
            value = DataReaderUtils.GetStringOrNull(reader, 13);
            FieldValueKey phoneHeader_key = new FieldValueKey(i++, id, table, Contact.Phone.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl phoneHeader_value = new FieldValueEditableControl(phoneHeader_key);
            phoneHeader_value.setFieldName(Contact.Phone.ToString());
            phoneHeader_value.setFieldValueLabel(value);
            fieldValueControls[phoneHeader_key.getKey()] = phoneHeader_value; 

            value = DataReaderUtils.GetStringOrNull(reader, 12);
            FieldValueKey departmentHeader_key = new FieldValueKey(i++, id, table, Contact.Department.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl departmentHeader_value = new FieldValueEditableControl(departmentHeader_key);
            departmentHeader_value.setFieldName(Contact.Department.ToString());
            departmentHeader_value.setFieldValueLabel(value);
            fieldValueControls[departmentHeader_key.getKey()] = departmentHeader_value; 

            // Other phone is column 15 and home phone is column 14. In the select list, home phone
            // comes first.
            value = DataReaderUtils.GetStringOrNull(reader, 15);
            FieldValueKey otherPhone_Key = new FieldValueKey(i++, id, table, Contact.OtherPhone.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl otherPhone_value = new FieldValueEditableControl(otherPhone_Key);
            otherPhone_value.setFieldName(Contact.OtherPhone.ToString());
            otherPhone_value.setFieldValueLabel(value);
            fieldValueControls[otherPhone_Key.getKey()] = otherPhone_value; 

            value = DataReaderUtils.GetStringOrNull(reader, 14);
            FieldValueKey homePhone_Key = new FieldValueKey(i++, id, table, Contact.HomePhone.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl homePhone_value = new FieldValueEditableControl(homePhone_Key);
            homePhone_value.setFieldName(Contact.HomePhone.ToString());
            homePhone_value.setFieldValueLabel(value);
            fieldValueControls[homePhone_Key.getKey()] = homePhone_value; 

            // The module-panel copy of cell reads column 17 again, under index 16.
            value = DataReaderUtils.GetStringOrNull(reader, 17);
            FieldValueKey cellHeader_key = new FieldValueKey(i++, id, table, Contact.Cell.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl cellHeader_value = new FieldValueEditableControl(cellHeader_key);
            cellHeader_value.setFieldName(Contact.Cell.ToString());
            cellHeader_value.setFieldValueLabel(value);
            fieldValueControls[cellHeader_key.getKey()] = cellHeader_value; 

            value = DataReaderUtils.GetStringOrNull(reader, 16);
            FieldValueKey fax_Key = new FieldValueKey(i++, id, table, Contact.Fax.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fax_value = new FieldValueEditableControl(fax_Key);
            fax_value.setFieldName(Contact.Fax.ToString());
            fax_value.setFieldValueLabel(value);
            fieldValueControls[fax_Key.getKey()] = fax_value; 

            value = DataReaderUtils.GetStringOrNull(reader, 19);
            FieldValueKey assistant_Key = new FieldValueKey(i++, id, table, Contact.Assistant.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl assistant_value = new FieldValueEditableControl(assistant_Key);
            assistant_value.setFieldName(Contact.Assistant.ToString());
            assistant_value.setFieldValueLabel(value);
            fieldValueControls[assistant_Key.getKey()] = assistant_value; 

            // The date of birth from column 18 comes back from GetDateTimeOrNull as a string,
            // since it is stored in the string variable value. It is shown in the date-specific
            // FieldValueEditableControl5, whose key is still tagged Alphanumeric.
            value = DataReaderUtils.GetDateTimeOrNull(reader, 18);
            FieldValueKey dateOfBirth_Key = new FieldValueKey(i++, id, table, Contact.DateOfBirth.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl5 dateOfBirth_value = new FieldValueEditableControl5(dateOfBirth_Key);
            dateOfBirth_value.setFieldName(Contact.DateOfBirth.ToString());
            dateOfBirth_value.setFieldValueLabel(value);
            fieldValueControls[dateOfBirth_Key.getKey()] = dateOfBirth_value;

            // Reports To is displayed as the raw column 21 text. No join resolves it to a name.
            value = DataReaderUtils.GetStringOrNull(reader, 21);
            FieldValueKey reportsTo_Key = new FieldValueKey(i++, id, table, Contact.ReportsTo.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl reportsTo_value = new FieldValueEditableControl(reportsTo_Key);
            reportsTo_value.setFieldName(Contact.ReportsTo.ToString());
            reportsTo_value.setFieldValueLabel(value);
            fieldValueControls[reportsTo_Key.getKey()] = reportsTo_value; 

            // Email opt-out is read directly with GetBoolean, so column 22 must hold a non-null
            // bit. The key stores bool.ToString(), so a set bit gives the key value "True".
            value =  reader.GetBoolean(22).ToString();
            FieldValueKey emailOptOut_Key = new FieldValueKey(i++, id, table, Contact.EmailOptOut.ToString(), value, DataTypes.Boolean.ToString());
            FieldValueEditableCheckboxControl  emailOptOut_value = new FieldValueEditableCheckboxControl (emailOptOut_Key);
            emailOptOut_value.setFieldName(Contact.EmailOptOut.ToString());
            // The same bit both checks the checkbox and feeds StringUtils.toYesNo for the
            // read-only label text.
            emailOptOut_value.setFieldValueCheckbox(reader.GetBoolean(22));
            emailOptOut_value.setFieldValueLabel(StringUtils.toYesNo(reader.GetBoolean(22)));
            fieldValueControls[emailOptOut_Key.getKey()] = emailOptOut_value; 

            // The assistant phone is column 20, one after the assistant name in column 19.
            value = DataReaderUtils.GetStringOrNull(reader, 20);
            FieldValueKey asstPhone_Key = new FieldValueKey(i++, id, table, Contact.AsstPhone.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl asstPhone_value = new FieldValueEditableControl(asstPhone_Key);
            asstPhone_value.setFieldName(Contact.AsstPhone.ToString());
            asstPhone_value.setFieldValueLabel(value);
            fieldValueControls[asstPhone_Key.getKey()] = asstPhone_value; 

            value = DataReaderUtils.GetStringOrNull(reader, 23);
            FieldValueKey skypeId_Key = new FieldValueKey(i++, id, table, Contact.SkypeId.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl skypeId_value = new FieldValueEditableControl(skypeId_Key);
            skypeId_value.setFieldName(Contact.SkypeId.ToString());
            skypeId_value.setFieldValueLabel(value);
            fieldValueControls[skypeId_Key.getKey()] = skypeId_value; 

            // The secondary email is column 25 and is a plain editable field, not an email link
            // like the primary address.
            value = DataReaderUtils.GetStringOrNull(reader, 25);
            FieldValueKey secondaryEmail_Key = new FieldValueKey(i++, id, table, Contact.SecondaryEmail.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl secondaryEmail_value = new FieldValueEditableControl(secondaryEmail_Key);
            secondaryEmail_value.setFieldName(Contact.SecondaryEmail.ToString());
            secondaryEmail_value.setFieldValueLabel(value);
            fieldValueControls[secondaryEmail_Key.getKey()] = secondaryEmail_value; 

            // Add To QuickBooks follows the opt-out pattern with column 24: the key stores "True"
            // or "False", the checkbox gets the bool and the label gets toYesNo of it. Like column
            // 22, the column must not be NULL for GetBoolean.
            value = reader.GetBoolean(24).ToString();
            FieldValueKey addToQuickBooks_Key = new FieldValueKey(i++, id, table, Contact.AddToQuickBooks.ToString(), value, DataTypes.Boolean.ToString());
            FieldValueEditableCheckboxControl addToQuickBooks_value = new FieldValueEditableCheckboxControl(addToQuickBooks_Key);
            addToQuickBooks_value.setFieldName(Contact.AddToQuickBooks.ToString());
            addToQuickBooks_value.setFieldValueCheckbox(reader.GetBoolean(24));
            addToQuickBooks_value.setFieldValueLabel(StringUtils.toYesNo(reader.GetBoolean(24)));
            fieldValueControls[addToQuickBooks_Key.getKey()] = addToQuickBooks_value; 

            // The key is built while value still holds the modifier's name from column 40, so the
            // key records the name and not the date. Moving the reassignment below it above this
            // line would change what the key stores.
            value = DataReaderUtils.GetStringOrNull(reader, 40);
            FieldValueKey modifiedBy_Key = new FieldValueKey(i++, id, table, Contact.ModifiedBy.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLinkAndLabelControl modifiedBy_value = new FieldValueLinkAndLabelControl(modifiedBy_Key);
            modifiedBy_value.setFieldName(Contact.ModifiedBy.ToString());
            modifiedBy_value.setFieldValueLink(value);
            // value is reused for the label part. It now holds the modified date text from column
            // 39, shown next to the modifier link.
            value = DataReaderUtils.GetDateTimeOrNull(reader, 39);
            modifiedBy_value.setFieldValueLabel(value);
            modifiedBy_value.setModule(ModuleLink.UserAccount.ToString());
            // The modifier's UserId (column 52) comes from the outer join on ModifiedBy. The
            // nullable read is needed because a contact that was never modified has no matching
            // user row.
            modifiedBy_value.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 52));
            fieldValueControls[modifiedBy_Key.getKey()] = modifiedBy_value; 

            // The created entry takes its link text from column 38 and its module id from column
            // 51, the same owner-join columns the owner links use. Its label shows the created
            // date from column 37.
            value = DataReaderUtils.GetStringOrNull(reader, 38);
            FieldValueKey createdBy_Key = new FieldValueKey(i++, id, table, Contact.Created.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLinkAndLabelControl createdBy_value = new FieldValueLinkAndLabelControl(createdBy_Key);
            createdBy_value.setFieldName(Contact.Created.ToString());
            createdBy_value.setFieldValueLink(value);
            value = DataReaderUtils.GetDateTimeOrNull(reader, 37);
            createdBy_value.setFieldValueLabel(value);
            createdBy_value.setModule(ModuleLink.UserAccount.ToString());
            createdBy_value.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 51));
            fieldValueControls[createdBy_Key.getKey()] = createdBy_value; 

            // The address fields are built in mailing/other pairs (street, city, state, zip,
            // country). The mailing parts are columns 26–30 and the other parts are columns 31–35,
            // so each pair's columns are five apart.
            value = DataReaderUtils.GetStringOrNull(reader, 26);
            FieldValueKey mailingStreet_Key = new FieldValueKey(i++, id, table, Contact.MailingStreet.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl mailingStreet_value = new FieldValueEditableControl(mailingStreet_Key);
            mailingStreet_value.setFieldName(Contact.MailingStreet.ToString());
            mailingStreet_value.setFieldValueLabel(value);
            fieldValueControls[mailingStreet_Key.getKey()] = mailingStreet_value; 

            value = DataReaderUtils.GetStringOrNull(reader, 31);
            FieldValueKey otherStreet_Key = new FieldValueKey(i++, id, table, Contact.OtherStreet.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl otherStreet_value = new FieldValueEditableControl(otherStreet_Key);
            otherStreet_value.setFieldName(Contact.OtherStreet.ToString());
            otherStreet_value.setFieldValueLabel(value);
            fieldValueControls[otherStreet_Key.getKey()] = otherStreet_value; 

            value = DataReaderUtils.GetStringOrNull(reader, 27);
            FieldValueKey mailingCity_Key = new FieldValueKey(i++, id, table, Contact.MailingCity.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl mailingCity_value = new FieldValueEditableControl(mailingCity_Key);
            mailingCity_value.setFieldName(Contact.MailingCity.ToString());
            mailingCity_value.setFieldValueLabel(value);
            fieldValueControls[mailingCity_Key.getKey()] = mailingCity_value; 

            value = DataReaderUtils.GetStringOrNull(reader, 32);
            FieldValueKey otherCity_Key = new FieldValueKey(i++, id, table, Contact.OtherCity.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl otherCity_value = new FieldValueEditableControl(otherCity_Key);
            otherCity_value.setFieldName(Contact.OtherCity.ToString());
            otherCity_value.setFieldValueLabel(value);
            fieldValueControls[otherCity_Key.getKey()] = otherCity_value;

            value = DataReaderUtils.GetStringOrNull(reader, 28);
            FieldValueKey mailingState_Key = new FieldValueKey(i++, id, table, Contact.MailingState.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl mailingState_value = new FieldValueEditableControl(mailingState_Key);
            mailingState_value.setFieldName(Contact.MailingState.ToString());
            mailingState_value.setFieldValueLabel(value);
            fieldValueControls[mailingState_Key.getKey()] = mailingState_value;

            value = DataReaderUtils.GetStringOrNull(reader, 33);
            FieldValueKey otherState_Key = new FieldValueKey(i++, id, table, Contact.OtherState.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl otherState_value = new FieldValueEditableControl(otherState_Key);
            otherState_value.setFieldName(Contact.OtherState.ToString());
            otherState_value.setFieldValueLabel(value);
            fieldValueControls[otherState_Key.getKey()] = otherState_value;

            value = DataReaderUtils.GetStringOrNull(reader, 29);
            FieldValueKey mailingZip_Key = new FieldValueKey(i++, id, table, Contact.MailingZip.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl mailingZip_value = new FieldValueEditableControl(mailingZip_Key);
            mailingZip_value.setFieldName(Contact.MailingZip.ToString());
            mailingZip_value.setFieldValueLabel(value);
            fieldValueControls[mailingZip_Key.getKey()] = mailingZip_value;

            value = DataReaderUtils.GetStringOrNull(reader, 34);
            FieldValueKey otherZip_Key = new FieldValueKey(i++, id, table, Contact.OtherZip.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl otherZip_value = new FieldValueEditableControl(otherZip_Key);
            otherZip_value.setFieldName(Contact.OtherZip.ToString());
            otherZip_value.setFieldValueLabel(value);
            fieldValueControls[otherZip_Key.getKey()] = otherZip_value;

            value = DataReaderUtils.GetStringOrNull(reader, 30);
            FieldValueKey mailingCountry_Key = new FieldValueKey(i++, id, table, Contact.MailingCountry.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl mailingCountry_value = new FieldValueEditableControl(mailingCountry_Key);
            mailingCountry_value.setFieldName(Contact.MailingCountry.ToString());
            mailingCountry_value.setFieldValueLabel(value);
            fieldValueControls[mailingCountry_Key.getKey()] = mailingCountry_value;

            value = DataReaderUtils.GetStringOrNull(reader, 35);
            FieldValueKey otherCountry_Key = new FieldValueKey(i++, id, table, Contact.OtherCountry.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl otherCountry_value = new FieldValueEditableControl(otherCountry_Key);
            otherCountry_value.setFieldName(Contact.OtherCountry.ToString());
            otherCountry_value.setFieldValueLabel(value);
            fieldValueControls[otherCountry_Key.getKey()] = otherCountry_value;

            // The description from column 36 is the only control switched to multiline. That
            // happens before its text is set.
            value = DataReaderUtils.GetStringOrNull(reader, 36);
            FieldValueKey description_Key = new FieldValueKey(i++, id, table, Contact.Description.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl description_value = new FieldValueEditableControl(description_Key);
            description_value.enableMultiline();
            description_value.setFieldName(Contact.Description.ToString());
            description_value.setFieldValueLabel(value);
            fieldValueControls[description_Key.getKey()] = description_value;

            //header
            tlpHeader.Controls.Clear();
            // Each panel is cleared first so a repeat call for another contact replaces the old
            // controls instead of appending after them. Controls are then added in caption/value
            // order. Here the header caption "Contact Owner" (leadOwner_name) is paired with the
            // ownerContact_value link, so the variable names do not match across the two panels.
            tlpHeader.Controls.Add(leadOwner_name);
            tlpHeader.Controls.Add(ownerContact_value);
            tlpHeader.Controls.Add(email_name);
            tlpHeader.Controls.Add(email_value);
            tlpHeader.Controls.Add(phone_name);
            tlpHeader.Controls.Add(phone_value);
            tlpHeader.Controls.Add(cell_name);
            tlpHeader.Controls.Add(cell_value);
            tlpHeader.Controls.Add(department_name);
            tlpHeader.Controls.Add(department_value);
            //module information
            tlpModuleInfo.Controls.Clear();
            // In the module panel, the caption created as "Account Owner" (ownerContact_name) sits
            // in front of the second owner link, contactOwner_value. Created and modified come
            // last, with created first, which is the reverse of their creation order.
            tlpModuleInfo.Controls.Add(ownerContact_name);
            tlpModuleInfo.Controls.Add(contactOwner_value);
            tlpModuleInfo.Controls.Add(leadSource_name);
            tlpModuleInfo.Controls.Add(leadSource_value);
            tlpModuleInfo.Controls.Add(accountId_name);
            tlpModuleInfo.Controls.Add(accountId_value);
            tlpModuleInfo.Controls.Add(contact_name);
            tlpModuleInfo.Controls.Add(contactName_value);
            tlpModuleInfo.Controls.Add(emailHeader_name);
            tlpModuleInfo.Controls.Add(emailHeader_value);
            tlpModuleInfo.Controls.Add(title_name);
            tlpModuleInfo.Controls.Add(title_value);
            tlpModuleInfo.Controls.Add(phoneHeader_name);
            tlpModuleInfo.Controls.Add(phoneHeader_value);
            tlpModuleInfo.Controls.Add(departmentHeader_name);
            tlpModuleInfo.Controls.Add(departmentHeader_value);
            tlpModuleInfo.Controls.Add(otherPhone_name);
            tlpModuleInfo.Controls.Add(otherPhone_value);
            tlpModuleInfo.Controls.Add(homePhone_name);
            tlpModuleInfo.Controls.Add(homePhone_value);
            tlpModuleInfo.Controls.Add(cellHeader_name);
            tlpModuleInfo.Controls.Add(cellHeader_value);
            tlpModuleInfo.Controls.Add(fax_name);
            tlpModuleInfo.Controls.Add(fax_value);
            tlpModuleInfo.Controls.Add(assistant_name);
            tlpModuleInfo.Controls.Add(assistant_value);
            tlpModuleInfo.Controls.Add(dateOfBirth_name);
            tlpModuleInfo.Controls.Add(dateOfBirth_value);
            tlpModuleInfo.Controls.Add(reportsTo_name);
            tlpModuleInfo.Controls.Add(reportsTo_value);
            tlpModuleInfo.Controls.Add(emailOptOut_name);
            tlpModuleInfo.Controls.Add(emailOptOut_value);
            tlpModuleInfo.Controls.Add(asstPhone_name);
            tlpModuleInfo.Controls.Add(asstPhone_value);
            tlpModuleInfo.Controls.Add(skypeId_name);
            tlpModuleInfo.Controls.Add(skypeId_value);
            tlpModuleInfo.Controls.Add(secondaryEmail_name);
            tlpModuleInfo.Controls.Add(secondaryEmail_value);
            tlpModuleInfo.Controls.Add(addToQuickBooks_name);
            tlpModuleInfo.Controls.Add(addToQuickBooks_value);
            tlpModuleInfo.Controls.Add(createdBy_name);
            tlpModuleInfo.Controls.Add(createdBy_value);
            tlpModuleInfo.Controls.Add(modifiedBy_name);
            tlpModuleInfo.Controls.Add(modifiedBy_value);
            //address
            tlpAddressInfo.Controls.Clear();
            // The address entries are added alternating mailing and other, so each mailing part is
            // immediately followed by its other counterpart.
            tlpAddressInfo.Controls.Add(mailingStreet_name);
            tlpAddressInfo.Controls.Add(mailingStreet_value);
            tlpAddressInfo.Controls.Add(otherStreet_name);
            tlpAddressInfo.Controls.Add(otherStreet_value);
            tlpAddressInfo.Controls.Add(mailingCity_name);
            tlpAddressInfo.Controls.Add(mailingCity_value);
            tlpAddressInfo.Controls.Add(otherCity_name);
            tlpAddressInfo.Controls.Add(otherCity_value);
            tlpAddressInfo.Controls.Add(mailingState_name);
            tlpAddressInfo.Controls.Add(mailingState_value);            
            tlpAddressInfo.Controls.Add(otherState_name);
            tlpAddressInfo.Controls.Add(otherState_value);
            tlpAddressInfo.Controls.Add(mailingZip_name);
            tlpAddressInfo.Controls.Add(mailingZip_value);
            tlpAddressInfo.Controls.Add(otherZip_name);
            tlpAddressInfo.Controls.Add(otherZip_value);
            tlpAddressInfo.Controls.Add(mailingCountry_name);
            tlpAddressInfo.Controls.Add(mailingCountry_value);
            tlpAddressInfo.Controls.Add(otherCountry_name);
            tlpAddressInfo.Controls.Add(otherCountry_value);
            //description
            tlpDescriptionInfo.Controls.Clear();
            // The description panel holds just this one caption/value pair.
            tlpDescriptionInfo.Controls.Add(description_name);
            tlpDescriptionInfo.Controls.Add(description_value);

            // Events are wired only after every control is in its panel. The registration method
            // must match the control type: link controls, plain editable controls, the combo
            // (Events2), the date control (Events5), checkboxes and link-and-label controls each
            // have their own registration method.
            registerHeaderLinkEvents(ownerContact_value);
            registerHeaderLinkEvents(email_value);
            registerHeaderEditableEvents(phone_value);
            registerHeaderEditableEvents(cell_value);
            registerHeaderEditableEvents(department_value);

            // The module-panel copies are registered separately from the header copies above,
            // since they are distinct control instances with their own keys.
            registerHeaderLinkEvents(contactOwner_value);
            registerHeaderEditableEvents2(leadSource_value);
            registerHeaderEditableEvents(accountId_value);
            registerHeaderLinkEvents(emailHeader_value);
            registerHeaderEditableEvents(title_value);
            registerHeaderEditableEvents(phoneHeader_value);
            registerHeaderEditableEvents(departmentHeader_value);
            registerHeaderEditableEvents(otherPhone_value);
            registerHeaderEditableEvents(homePhone_value);
            registerHeaderEditableEvents(cellHeader_value);
            registerHeaderEditableEvents(fax_value);
            registerHeaderEditableEvents(assistant_value);
            // The date-of-birth control uses the separate Events5 registration that matches its
            // FieldValueEditableControl5 type.
            registerHeaderEditableEvents5(dateOfBirth_value);
            registerHeaderEditableEvents(reportsTo_value);
            // Both boolean fields, email opt-out and Add To QuickBooks, go through the checkbox
            // registration.
            registerHeaderEditableCheckboxEvents(emailOptOut_value);
            registerHeaderEditableEvents(asstPhone_value);
            registerHeaderEditableEvents(skypeId_value);
            registerHeaderEditableEvents(secondaryEmail_value);
            registerHeaderEditableCheckboxEvents(addToQuickBooks_value);
            registerHeaderEditableEvents(mailingStreet_value);
            registerHeaderEditableEvents(mailingCity_value);
            registerHeaderEditableEvents(mailingState_value);
            registerHeaderEditableEvents(mailingZip_value);
            registerHeaderEditableEvents(mailingCountry_value);
            registerHeaderEditableEvents(otherStreet_value);
            registerHeaderEditableEvents(otherCity_value);
            registerHeaderEditableEvents(otherState_value);
            registerHeaderEditableEvents(otherZip_value);
            registerHeaderEditableEvents(otherCountry_value);
            // Created and modified are the only link-and-label controls, so they are the only ones
            // registered with registerHeaderLinkAndLabelEvents.
            registerHeaderLinkAndLabelEvents(createdBy_value);
            registerHeaderLinkAndLabelEvents(modifiedBy_value);
            registerHeaderEditableEvents(description_value);
            // showContactFields is called only after all four panels are filled and every
            // registration above has run.
            showContactFields();
        }

        #endregion

    }
}
