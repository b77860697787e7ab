/*
 * Loads one Account row by id and builds the account detail screen from it. A single joined query
 * supplies every value, and each value is wrapped in a FieldValueKey and a field-value control.
 * The control class depends on how the field is edited: plain text, lookup combo, URL, or a link
 * to another record. Each control is stored in the form's fieldValueControls collection under its
 * key and paired with a FieldNameLabelControl caption. The pairs are placed, caption before value,
 * into four table panels (header summary, account details, addresses, description). Then each
 * control's events are hooked by the register method for its class, and showAccountFields is
 * called.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CrmDemo.Controls;
using CrmDemo.DataModel;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Builds every caption and value control for the given account id from one query, so the
        /// column indexes passed to DataReaderUtils below must stay in step with the select list.
        /// Calling it again clears and refills the four panels rather than appending to them.
        /// </summary>
        private void populateAccountFields(long id)
        {
			// The select list has 35 columns, read below by index: 1 owner name, 2 rating, 3
			// account name, 4 site, 5 phone, 6 fax, 7 parent id, 8 parent name, 9 website, 10
			// account number, 11 ticker, 12 type, 13 ownership, 14 industry, 15 employees, 16
			// revenue, 17-21 billing street/city/state/zip/country, 22-26 the same for shipping,
			// 27 description, 28 created, 29 modified, 30 modifier name, 31 SIC code, 32 credits,
			// 33 owner UserId, 34 modifier UserId. Left outer joins keep the account row and give
			// NULL names when a lookup has no match.
			string sql = @"select a.AccountId,ua.FirstName + ' ' + ua.LastName As FullName,r.Rating, a.AccountName, a.AccountSite,a.Phone,a.Fax, a.ParentAccountId,pa.AccountName as ParentAccountName, a.Website,a.AccountNumber, a.TickerSymbol, at.Type, o.Ownership, i.Industry, a.Employees, a.AnnualRevenue, a.BillingStreet,a.BillingCity, a.BillingState, a.BillingZip, a.BillingCountry, a.ShippingStreet,a.ShippingCity,  a.ShippingState, a.ShippingZip, a.ShippingCountry,a.Description, a.Created, a.Modified, ua2.FirstName + ' ' + ua2.LastName As ModifiedBy , a.SICCode , a.Credits, ua.UserId, ua2.UserId
from Account a
  left outer join UserAccount ua on a.AccountOwnerId = ua.UserId
  left outer join Rating r on a.RatingId = r.Id
  left outer join AccountType at on a.AccountTypeId = at.Id
  left outer join Ownership o on a.OwnershipId = o.Id
  left outer join Industry i on a.IndustryId = i.Id
  left outer join Account pa on a.ParentAccountId = pa.AccountId
  left outer join UserAccount ua2 on a.ModifiedBy = ua2.UserId where a.AccountId = " + id;

            // The connection is stored in the form's conn field and is set just before
            // sqlDataReader runs the query text built above, which ends with the id appended as
            // digits, e.g. id 42 gives "where a.AccountId = 42".
            conn = CrmDatabase.GetConnection();
            SqlDataReader reader = sqlDataReader(sql);
            // Read is called only when the query returned rows, and only once, so every value read
            // below comes from the first row.
            if(reader.HasRows)
				reader.Read();    	
		    
            // i numbers the captions in creation order: 0 to 4 for the header, 5 to 22 for the
            // details panel, 23 to 32 for addresses and 33 for the description. The value controls
            // get a matching count from fieldOrder below.
            int i=0;
            // Header captions repeat names that appear again in the details panel (Account Owner,
            // Industry, Employees, Annual Revenue, Phone). A WinForms control can have only one
            // parent, so each panel needs its own instance.
            FieldNameLabelControl lblAssignedTo = new FieldNameLabelControl(i++);
			lblAssignedTo.setFieldNameLabel("Account Owner");

			FieldNameLabelControl lblIndustry = new FieldNameLabelControl(i++);
			lblIndustry.setFieldNameLabel("Industry");

			FieldNameLabelControl lblEmployees = new FieldNameLabelControl(i++);
			lblEmployees.setFieldNameLabel("Employees");

			FieldNameLabelControl lblAnnualRevenue = new FieldNameLabelControl(i++);
			lblAnnualRevenue.setFieldNameLabel("Annual Revenue");

			FieldNameLabelControl lblPhone = new FieldNameLabelControl(i++);
			lblPhone.setFieldNameLabel("Phone");
			
			// Captions 5 to 22 are for the details panel and are created in the same order they
			// are later added to it.
			FieldNameLabelControl lblAccountOwner = new FieldNameLabelControl(i++);
			lblAccountOwner.setFieldNameLabel("Account Owner");

			FieldNameLabelControl lblRating = new FieldNameLabelControl(i++);
			lblRating.setFieldNameLabel("Rating");

			FieldNameLabelControl lblAccountName = new FieldNameLabelControl(i++);
			// The account name is the only field marked required, on this caption and later on its
			// value control; the caption text also carries a leading asterisk.
			lblAccountName.setFieldNameLabel("*Account Name");
			lblAccountName.setRequired(true);
			
			FieldNameLabelControl lblPhone2 = new FieldNameLabelControl(i++);
			lblPhone2.setFieldNameLabel("Phone");

			FieldNameLabelControl lblAccountSite = new FieldNameLabelControl(i++);
			lblAccountSite.setFieldNameLabel("Account Site");

			FieldNameLabelControl lblFax = new FieldNameLabelControl(i++);
			lblFax.setFieldNameLabel("Fax");
			
			FieldNameLabelControl lblParentAccount = new FieldNameLabelControl(i++);
			lblParentAccount.setFieldNameLabel("Parent Account");

			FieldNameLabelControl lblWebsite = new FieldNameLabelControl(i++);
			lblWebsite.setFieldNameLabel("Website");

			FieldNameLabelControl lblAccountNumber = new FieldNameLabelControl(i++);
			lblAccountNumber.setFieldNameLabel("Account Number");
			
			FieldNameLabelControl lblTickerSymbol = new FieldNameLabelControl(i++);
			lblTickerSymbol.setFieldNameLabel("Ticker Symbol");

			FieldNameLabelControl lblAccountType = new FieldNameLabelControl(i++);
			lblAccountType.setFieldNameLabel("Account Type");

			FieldNameLabelControl lblOwnership = new FieldNameLabelControl(i++);
			lblOwnership.setFieldNameLabel("Ownership");

			FieldNameLabelControl lblIndustry2 = new FieldNameLabelControl(i++);
			lblIndustry2.setFieldNameLabel("Industry");

			FieldNameLabelControl lblEmployees2 = new FieldNameLabelControl(i++);
			lblEmployees2.setFieldNameLabel("Employees");

			FieldNameLabelControl lblAnnualRevenue2 = new FieldNameLabelControl(i++);
			lblAnnualRevenue2.setFieldNameLabel("Annual Revenue");

			FieldNameLabelControl lblSicCode = new FieldNameLabelControl(i++);
			lblSicCode.setFieldNameLabel("SIC Code");

			// In the details panel Created By is placed before Modified By, although their value
			// controls are built in the opposite order below.
			FieldNameLabelControl lblCreated = new FieldNameLabelControl(i++);
			lblCreated.setFieldNameLabel("Created By");

			FieldNameLabelControl lblModified = new FieldNameLabelControl(i++);
			lblModified.setFieldNameLabel("Modified By");
			
			// Captions 23 to 32 alternate billing and shipping for each address part, matching the
			// add order of the address panel, so each billing caption is followed by its shipping
			// counterpart.
			FieldNameLabelControl lblBillingStreet = new FieldNameLabelControl(i++);
			lblBillingStreet.setFieldNameLabel("Billing Street");

			FieldNameLabelControl lblShippingStreet = new FieldNameLabelControl(i++);
			lblShippingStreet.setFieldNameLabel("Shipping Street");

			FieldNameLabelControl lblBillingCity = new FieldNameLabelControl(i++);
			lblBillingCity.setFieldNameLabel("Billing City");

			FieldNameLabelControl lblShippingCity = new FieldNameLabelControl(i++);
			lblShippingCity.setFieldNameLabel("Shipping City");
			
			FieldNameLabelControl lblBillingState = new FieldNameLabelControl(i++);
			lblBillingState.setFieldNameLabel("Billing State");

			FieldNameLabelControl lblShippingState = new FieldNameLabelControl(i++);
			lblShippingState.setFieldNameLabel("Shipping State");

			FieldNameLabelControl lblBillingZip = new FieldNameLabelControl(i++);
			lblBillingZip.setFieldNameLabel("Billing Zip");

			FieldNameLabelControl lblShippingZip = new FieldNameLabelControl(i++);
			lblShippingZip.setFieldNameLabel("Shipping Zip");
			
			FieldNameLabelControl lblBillingCountry = new FieldNameLabelControl(i++);
			lblBillingCountry.setFieldNameLabel("Billing Country");

			FieldNameLabelControl lblShippingCountry = new FieldNameLabelControl(i++);
			lblShippingCountry.setFieldNameLabel("Shipping Country");

			FieldNameLabelControl lblDescription = new FieldNameLabelControl(i++);
			lblDescription.setFieldNameLabel("Description");


			
			// fieldOrder counts the value controls from 0 to 33 and is the first argument of every
			// FieldValueKey. id and tableName are the same for every key, so keys differ by order
			// number, field name, value and data type.
			int fieldOrder = 0;
			string tableName = TableNames.Account.ToString();
			string fieldValue = "";
				
			// Column 1 is FirstName + ' ' + LastName, e.g. "A" and "B" give "A B". When the owner
			// join finds no user, SQL Server's default NULL handling makes the whole name NULL,
			// and that NULL is what GetStringOrNull receives.
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 1);
			FieldValueKey key = new FieldValueKey(fieldOrder++, id, tableName, Account.AccountOwner.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueLinkControl fieldValueLink = new FieldValueLinkControl(key);
			fieldValueLink.setFieldName(Account.AccountOwner.ToString());
			fieldValueLink.setFieldValueLink(fieldValue);
			// setModule and setModuleId give the link its target: the UserAccount module and the
			// owner's UserId from column 33.
			fieldValueLink.setModule(ModuleLink.UserAccount.ToString());
			fieldValueLink.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 33));
			fieldValueControls[key.getKey()] = fieldValueLink;

			// Lookup fields (industry, rating, account type, ownership) use
			// FieldValueEditableControl2. It is filled with its item list from EditTableUtils
			// before the joined name from the query is set as its label.
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 14);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.Industry.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
			FieldValueEditableControl2 fieldValueIdLink = new FieldValueEditableControl2(key);
			fieldValueIdLink.populateCombo(EditTableUtils.getIndustryItems());
			fieldValueIdLink.setFieldName(Account.Industry.ToString());
			fieldValueIdLink.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueIdLink;
			
			// Employees is read as a 32-bit integer and turned into text, because FieldValueKey
			// and the label setter take strings.
			fieldValue = DataReaderUtils.GetInt32OrNull(reader, 15).ToString();
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.Employees.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
			FieldValueEditableControl fieldValueEditable = new FieldValueEditableControl(key);
			fieldValueEditable.setFieldName(Account.Employees.ToString());
			fieldValueEditable.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable;
			
			// Revenue is read as a decimal and formatted by StringUtils.roundOff2Decimal; its key
			// uses the Numeric data type rather than WholeNumber.
			fieldValue = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(reader, 16));
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.AnnualRevenue.ToString(), fieldValue, DataTypes.Numeric.ToString());
			FieldValueEditableControl fieldValueEditableRevenue = new FieldValueEditableControl(key);
			fieldValueEditableRevenue.setFieldName(Lead.AnnualRevenue.ToString());
			fieldValueEditableRevenue.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditableRevenue;
			
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 5);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.Phone.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditablePhone = new FieldValueEditableControl(key);
			fieldValueEditablePhone.setFieldName(Account.Phone.ToString());
			fieldValueEditablePhone.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditablePhone;

			// The form's title label takes the account name from column 3, which is read again
			// below for the editable Account Name field.
			lblName.Text = DataReaderUtils.GetStringOrNull(reader, 3);
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 1);
			// Second owner control, for the details panel; it gets fieldOrder 5, so its key
			// differs from the header owner control built with 0.
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.AccountOwner.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueLinkControl fieldValueLink2H = new FieldValueLinkControl(key);
			fieldValueLink2H.setFieldName(Account.AccountOwner.ToString());
			fieldValueLink2H.setFieldValueLink(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueLink2H;
			
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 2);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.Rating.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
			FieldValueEditableControl2 fieldValueEditable2H = new FieldValueEditableControl2(key);
			fieldValueEditable2H.populateCombo(EditTableUtils.getRatingItems());
			fieldValueEditable2H.setFieldName(Account.Rating.ToString());
			fieldValueEditable2H.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable2H;

			// Account Name (fieldOrder 7) is the required value control, matching its asterisked
			// caption.
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 3);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.AccountName.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable2 = new FieldValueEditableControl(key);
			fieldValueEditable2.setRequired(true);
			fieldValueEditable2.setFieldName(Account.AccountName.ToString());
			fieldValueEditable2.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable2;

			fieldValue = DataReaderUtils.GetStringOrNull(reader, 5);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.Phone.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable3 = new FieldValueEditableControl(key);
			fieldValueEditable3.setFieldName(Account.Phone.ToString());
			fieldValueEditable3.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable3;
			
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 4);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.AccountSite.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable6 = new FieldValueEditableControl(key);
			fieldValueEditable6.setFieldName(Account.AccountSite.ToString());
			fieldValueEditable6.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable6;

			fieldValue = DataReaderUtils.GetStringOrNull(reader, 6);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.Fax.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable7 = new FieldValueEditableControl(key);
			fieldValueEditable7.setFieldName(Account.Fax.ToString());
			fieldValueEditable7.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable7;
			
			// The parent account's name (column 8) is the link text and ParentAccountId (column 7)
			// is the target. The id is read as 64-bit because the query joins it to AccountId, the
			// same kind of value as the long id parameter.
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 8);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.ParentAccount.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueLinkControl fieldValueLink3 = new FieldValueLinkControl(key);
			fieldValueLink3.setFieldName(Account.ParentAccount.ToString());
			fieldValueLink3.setFieldValueLink(fieldValue);
			fieldValueLink3.setModule(ModuleLink.Account.ToString());
			fieldValueLink3.setModuleId(DataReaderUtils.GetInt64OrNull(reader, 7));
			fieldValueControls[key.getKey()] = fieldValueLink3;

			// The website uses FieldValueEditableControl3 with the Url data type and is set
			// through setFieldValueLink instead of setFieldValueLabel.
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 9);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.Website.ToString(), fieldValue, DataTypes.Url.ToString());
			FieldValueEditableControl3 fieldValueEditableLink = new FieldValueEditableControl3(key);
			fieldValueEditableLink.setFieldName(Account.Website.ToString());
			fieldValueEditableLink.setFieldValueLink(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditableLink;
			
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 10);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.AccountNumber.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable8 = new FieldValueEditableControl(key);
			fieldValueEditable8.setFieldName(Account.AccountNumber.ToString());
			fieldValueEditable8.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable8;
			
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 11);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.TickerSymbol.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable9 = new FieldValueEditableControl(key);
			fieldValueEditable9.setFieldName(Account.TickerSymbol.ToString());
			fieldValueEditable9.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable9;
			
			// Account type and ownership read their joined names from columns 12 and 13 and get
			// their combo items from separate EditTableUtils lists.
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 12);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.AccountType.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
			FieldValueEditableControl2 fieldValueEditable10 = new FieldValueEditableControl2(key);
			fieldValueEditable10.populateCombo(EditTableUtils.getAccountTypeItems());
			fieldValueEditable10.setFieldName(Account.AccountType.ToString());
			fieldValueEditable10.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable10;

			fieldValue = DataReaderUtils.GetStringOrNull(reader, 13);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.Ownership.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
			FieldValueEditableControl2 fieldValueEditable11 = new FieldValueEditableControl2(key);
			fieldValueEditable11.populateCombo(EditTableUtils.getOwnershipItems());
			fieldValueEditable11.setFieldName(Account.Ownership.ToString());
			fieldValueEditable11.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable11;

			fieldValue = DataReaderUtils.GetStringOrNull(reader, 14);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.Industry.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
			FieldValueEditableControl2 fieldValueEditable12 = new FieldValueEditableControl2(key);
			fieldValueEditable12.populateCombo(EditTableUtils.getIndustryItems());
			fieldValueEditable12.setFieldName(Account.Industry.ToString());
			fieldValueEditable12.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable12;
			
			fieldValue = DataReaderUtils.GetInt32OrNull(reader, 15).ToString();
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.Employees.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
			FieldValueEditableControl fieldValueEditable13 = new FieldValueEditableControl(key);
			fieldValueEditable13.setFieldName(Account.Employees.ToString());
			fieldValueEditable13.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable13;
			
			fieldValue = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(reader, 16));
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.AnnualRevenue.ToString(), fieldValue, DataTypes.Numeric.ToString());
			FieldValueEditableControl fieldValueEditable14 = new FieldValueEditableControl(key);
			fieldValueEditable14.setFieldName(Account.AnnualRevenue.ToString());
			fieldValueEditable14.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable14;
			
			// The SIC code comes from column 31, near the end of the select list rather than
			// beside the other account columns.
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 31);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.SICCode.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable16 = new FieldValueEditableControl(key);
			fieldValueEditable16.setFieldName(Account.SICCode.ToString());
			fieldValueEditable16.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable16;
			
			// FieldValueLinkAndLabelControl shows two values: the modifier's name (column 30) as a
			// link to the UserAccount module with UserId column 34, and the Modified timestamp
			// (column 29) as a label. fieldValue is overwritten with the timestamp only after the
			// key is built, so the key keeps the name.
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 30);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.ModifiedBy.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueLinkAndLabelControl fieldValueLink17A = new FieldValueLinkAndLabelControl(key);
			fieldValueLink17A.setFieldName(Account.ModifiedBy.ToString());
			fieldValueLink17A.setFieldValueLink(fieldValue);
			fieldValue = DataReaderUtils.GetDateTimeOrNull(reader, 29);
			fieldValueLink17A.setFieldValueLabel(fieldValue);
			fieldValueLink17A.setModule(ModuleLink.UserAccount.ToString());
			fieldValueLink17A.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 34));
			fieldValueControls[key.getKey()] = fieldValueLink17A;

			// Created By takes the owner's name (column 1) and owner UserId (column 33), since the
			// query selects no other user for creation, and pairs them with the Created timestamp
			// (column 28).
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 1);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.Created.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueLinkAndLabelControl fieldValueLinkAndLabel = new FieldValueLinkAndLabelControl(key);
			fieldValueLinkAndLabel.setFieldName(Account.Created.ToString());
			fieldValueLinkAndLabel.setFieldValueLink(fieldValue);
			fieldValue = DataReaderUtils.GetDateTimeOrNull(reader, 28);
			fieldValueLinkAndLabel.setFieldValueLabel(fieldValue);
			fieldValueLinkAndLabel.setModule(ModuleLink.UserAccount.ToString());
			fieldValueLinkAndLabel.setModuleId(DataReaderUtils.GetInt32OrNull(reader, 33));
			fieldValueControls[key.getKey()] = fieldValueLinkAndLabel;
			
			// Address controls are built billing then shipping for each part, reading columns 17
			// and 22, 18 and 23, and so on up to 21 and 26. Each shipping column is its billing
			// column plus 5.
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 17);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.BillingStreet.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable17 = new FieldValueEditableControl(key);
			fieldValueEditable17.setFieldName(Account.BillingStreet.ToString());
			fieldValueEditable17.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable17;
			
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 22);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.ShippingStreet.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable18 = new FieldValueEditableControl(key);
			fieldValueEditable18.setFieldName(Account.ShippingStreet.ToString());
			fieldValueEditable18.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable18;
			
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 18);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.BillingCity.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable19 = new FieldValueEditableControl(key);
			fieldValueEditable19.setFieldName(Account.BillingCity.ToString());
			fieldValueEditable19.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable19;
			
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 23);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.ShippingCity.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable20 = new FieldValueEditableControl(key);
			fieldValueEditable20.setFieldName(Account.BillingCity.ToString());
			fieldValueEditable20.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable20;
			
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 19);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.BillingState.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable21 = new FieldValueEditableControl(key);
			fieldValueEditable21.setFieldName(Account.BillingState.ToString());
			fieldValueEditable21.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable21;
			
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 24);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.ShippingState.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable22 = new FieldValueEditableControl(key);
			fieldValueEditable22.setFieldName(Lead.State.ToString());
			fieldValueEditable22.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable22;
			
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 20);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.BillingZip.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable23 = new FieldValueEditableControl(key);
			fieldValueEditable23.setFieldName(Account.BillingZip.ToString());
			fieldValueEditable23.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable23;

			fieldValue = DataReaderUtils.GetStringOrNull(reader, 25);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.ShippingZip.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable24 = new FieldValueEditableControl(key);
			fieldValueEditable24.setFieldName(Account.ShippingZip.ToString());
			fieldValueEditable24.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable24;

			fieldValue = DataReaderUtils.GetStringOrNull(reader, 21);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.BillingCountry.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable25 = new FieldValueEditableControl(key);
			fieldValueEditable25.setFieldName(Account.BillingCountry.ToString());
			fieldValueEditable25.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable25;
			
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 26);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.ShippingCountry.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable26 = new FieldValueEditableControl(key);
			fieldValueEditable26.setFieldName(Account.ShippingCountry.ToString());
			fieldValueEditable26.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable26;
			
			// Description is the last value control (fieldOrder 33) and the only one switched to
			// multiline.
			fieldValue = DataReaderUtils.GetStringOrNull(reader, 27);
			key = new FieldValueKey(fieldOrder++, id, tableName, Account.Description.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
			FieldValueEditableControl fieldValueEditable3H = new FieldValueEditableControl(key);
			fieldValueEditable3H.enableMultiline();
			fieldValueEditable3H.setFieldName(Account.Description.ToString());
			fieldValueEditable3H.setFieldValueLabel(fieldValue);
			fieldValueControls[key.getKey()] = fieldValueEditable3H;

			// Receivables come from a separate lookup by account id rather than from the reader.
			// Both totals pass through StringUtils.zeroIfNullOrEmpty before display.
			lblReceivablesValue.Text = StringUtils.zeroIfNullOrEmpty(EditTableUtils.getReceivablesByAccountId(id));
			// Unused credits come from column 32, the Credits column, read as a decimal.
			lblUnusedCreditsValue.Text = StringUtils.zeroIfNullOrEmpty(DataReaderUtils.GetDecimalOrNull(reader, 32));

			// Each panel is cleared before filling, so a later call for another account replaces
			// the previous rows. Controls go in as caption then value, so in a table that fills
			// cells in add order each caption sits next to its value.
			tlpHeader.Controls.Clear();
			tlpHeader.Controls.Add(lblAssignedTo);
			tlpHeader.Controls.Add(fieldValueLink);
		    tlpHeader.Controls.Add(lblIndustry);
		    tlpHeader.Controls.Add(fieldValueIdLink);
		    tlpHeader.Controls.Add(lblEmployees);
		    tlpHeader.Controls.Add(fieldValueEditable);
		    tlpHeader.Controls.Add(lblAnnualRevenue);
		    tlpHeader.Controls.Add(fieldValueEditableRevenue);
		    tlpHeader.Controls.Add(lblPhone);
		    tlpHeader.Controls.Add(fieldValueEditablePhone);
		    
			// The details panel receives 18 caption/value pairs in caption order 5 to 22.
			tlpModuleInfo.Controls.Clear();
			tlpModuleInfo.Controls.Add(lblAccountOwner);
			tlpModuleInfo.Controls.Add(fieldValueLink2H);
			tlpModuleInfo.Controls.Add(lblRating);
			tlpModuleInfo.Controls.Add(fieldValueEditable2H);
			tlpModuleInfo.Controls.Add(lblAccountName);
			tlpModuleInfo.Controls.Add(fieldValueEditable2);
			tlpModuleInfo.Controls.Add(lblPhone2);
			tlpModuleInfo.Controls.Add(fieldValueEditable3);
			tlpModuleInfo.Controls.Add(lblAccountSite);
			tlpModuleInfo.Controls.Add(fieldValueEditable6);
			tlpModuleInfo.Controls.Add(lblFax);
			tlpModuleInfo.Controls.Add(fieldValueEditable7);
			tlpModuleInfo.Controls.Add(lblParentAccount);
			tlpModuleInfo.Controls.Add(fieldValueLink3);
			tlpModuleInfo.Controls.Add(lblWebsite);
			tlpModuleInfo.Controls.Add(fieldValueEditableLink);
			tlpModuleInfo.Controls.Add(lblAccountNumber);
			tlpModuleInfo.Controls.Add(fieldValueEditable8);
			tlpModuleInfo.Controls.Add(lblTickerSymbol);
			tlpModuleInfo.Controls.Add(fieldValueEditable9);
			tlpModuleInfo.Controls.Add(lblAccountType);
			tlpModuleInfo.Controls.Add(fieldValueEditable10);
			tlpModuleInfo.Controls.Add(lblOwnership);
			tlpModuleInfo.Controls.Add(fieldValueEditable11);
			tlpModuleInfo.Controls.Add(lblIndustry2);
			tlpModuleInfo.Controls.Add(fieldValueEditable12);
			tlpModuleInfo.Controls.Add(lblEmployees2);
			tlpModuleInfo.Controls.Add(fieldValueEditable13);
			tlpModuleInfo.Controls.Add(lblAnnualRevenue2);
			tlpModuleInfo.Controls.Add(fieldValueEditable14);
			tlpModuleInfo.Controls.Add(lblSicCode);
			tlpModuleInfo.Controls.Add(fieldValueEditable16);
			tlpModuleInfo.Controls.Add(lblCreated);
			tlpModuleInfo.Controls.Add(fieldValueLinkAndLabel);
			tlpModuleInfo.Controls.Add(lblModified);
			tlpModuleInfo.Controls.Add(fieldValueLink17A);

			// Address pairs alternate billing and shipping, ten pairs in all.
			tlpAddressInfo.Controls.Clear();
			tlpAddressInfo.Controls.Add(lblBillingStreet);
			tlpAddressInfo.Controls.Add(fieldValueEditable17);
			tlpAddressInfo.Controls.Add(lblShippingStreet);
			tlpAddressInfo.Controls.Add(fieldValueEditable18);
			tlpAddressInfo.Controls.Add(lblBillingCity);
			tlpAddressInfo.Controls.Add(fieldValueEditable19);
			tlpAddressInfo.Controls.Add(lblShippingCity);
			tlpAddressInfo.Controls.Add(fieldValueEditable20);
			tlpAddressInfo.Controls.Add(lblBillingState);
			tlpAddressInfo.Controls.Add(fieldValueEditable21);
			tlpAddressInfo.Controls.Add(lblShippingState);
			tlpAddressInfo.Controls.Add(fieldValueEditable22);
			tlpAddressInfo.Controls.Add(lblBillingZip);
			tlpAddressInfo.Controls.Add(fieldValueEditable23);
			tlpAddressInfo.Controls.Add(lblShippingZip);
			tlpAddressInfo.Controls.Add(fieldValueEditable24);
			tlpAddressInfo.Controls.Add(lblBillingCountry);
			tlpAddressInfo.Controls.Add(fieldValueEditable25);
			tlpAddressInfo.Controls.Add(lblShippingCountry);
			tlpAddressInfo.Controls.Add(fieldValueEditable26);
			
			// The description panel holds a single pair.
			tlpDescriptionInfo.Controls.Clear();
			tlpDescriptionInfo.Controls.Add(lblDescription);
			tlpDescriptionInfo.Controls.Add(fieldValueEditable3H);

			// Events are hooked only after every control is placed, and the method follows the
			// control class. registerHeaderLinkEvents handles links, registerHeaderEditableEvents2
			// combos, and registerHeaderEditableEvents3 the website control.
			// registerHeaderLinkAndLabelEvents handles the two timestamp controls and
			// registerHeaderEditableEvents the plain fields. A value control added above needs its
			// own call here.
			registerHeaderLinkEvents(fieldValueLink);				
			registerHeaderEditableEvents2(fieldValueIdLink);				
			registerHeaderEditableEvents(fieldValueEditable);				
			registerHeaderEditableEvents(fieldValueEditableRevenue);				
			registerHeaderEditableEvents(fieldValueEditablePhone);				
			registerHeaderLinkEvents(fieldValueLink2H);				
			registerHeaderEditableEvents2(fieldValueEditable2H);				
			registerHeaderEditableEvents(fieldValueEditable2);				
			registerHeaderEditableEvents(fieldValueEditable3);				
			registerHeaderEditableEvents(fieldValueEditable6);				
			registerHeaderEditableEvents(fieldValueEditable7);				
			registerHeaderLinkEvents(fieldValueLink3);				
			registerHeaderEditableEvents3(fieldValueEditableLink);				
			registerHeaderEditableEvents(fieldValueEditable8);				
			registerHeaderEditableEvents(fieldValueEditable9);				
			registerHeaderEditableEvents2(fieldValueEditable10);				
			registerHeaderEditableEvents2(fieldValueEditable11);				
			registerHeaderEditableEvents2(fieldValueEditable12);				
			registerHeaderEditableEvents(fieldValueEditable13);				
			registerHeaderEditableEvents(fieldValueEditable14);				
			registerHeaderEditableEvents(fieldValueEditable16);				
			registerHeaderLinkAndLabelEvents(fieldValueLink17A);				
			registerHeaderLinkAndLabelEvents(fieldValueLinkAndLabel);				
			// Address controls are registered all billing first, then all shipping, unlike the
			// panel order. Across this block each of the 34 value controls is registered exactly
			// once.
			registerHeaderEditableEvents(fieldValueEditable17);				
			registerHeaderEditableEvents(fieldValueEditable19);				
			registerHeaderEditableEvents(fieldValueEditable21);				
			registerHeaderEditableEvents(fieldValueEditable23);							    
			registerHeaderEditableEvents(fieldValueEditable25);				
			registerHeaderEditableEvents(fieldValueEditable18);				
			registerHeaderEditableEvents(fieldValueEditable20);				
			registerHeaderEditableEvents(fieldValueEditable22);				
			registerHeaderEditableEvents(fieldValueEditable24);				
			registerHeaderEditableEvents(fieldValueEditable26);				
			registerHeaderEditableEvents(fieldValueEditable3H);				

			// showAccountFields is called last, once every panel has been filled and every control
			// has its events hooked.
			showAccountFields();
	    }
    }
}
