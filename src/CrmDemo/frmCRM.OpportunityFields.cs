/*
 * Loads one opportunity row, with its owner, account, contact, lookup and modifier details, in a
 * single joined query, then turns that row into pairs of caption and value controls on the form.
 * Every value is pulled from the open reader before the reader and the form's connection are
 * closed. Each value control gets a FieldValueKey built from a running counter, the opportunity
 * id, a field name, the displayed text and a data type, and is stored in fieldValueControls under
 * that key. The controls are then placed in three table panels and the interactive ones get event
 * handlers, after which showOpportunityFields runs. Two small helpers reset the product and refund
 * flow panels so that each holds only its header row.
 */
using System; 
using System.ComponentModel; 
using System.Windows.Forms; 
using System.Data.SqlClient; 
using CrmDemo.DataModel; 
using CrmDemo.Controls; 
namespace CrmDemo 
{ 
    public partial class frmCRM : Form 
    { 
        /// <summary>
        /// Empties the product details flow panel and puts a fresh header control back as its only
        /// child, so any rows added later appear below that header.
        /// </summary>
        private void clearProductDetailsFlowPanel() 
        { 
            this.flpProductDetails.Controls.Clear(); 
            ProductDetailsHeaderControl productDetailsHeaderControl = new ProductDetailsHeaderControl(); 
            flpProductDetails.Controls.Add(productDetailsHeaderControl); 
        } 

        /// <summary>
        /// Same reset as for product details, applied to the refund items flow panel with its own
        /// header control.
        /// </summary>
        private void clearRefundItemsFlowPanel() 
        { 
            this.flpRefundItems.Controls.Clear(); 
            RefundItemsHeaderControl refundItemsHeaderControl = new RefundItemsHeaderControl(); 
            flpRefundItems.Controls.Add(refundItemsHeaderControl);
        } 

        /// <summary>
        /// Builds the detail view for the opportunity with the given id. If the query returns no
        /// row, it closes the reader and connection and returns, leaving the panels as they were.
        /// </summary>
        private void populateOpportunityFields(long id) 
        { 
            // Ordinals used below follow this select list: 1 owner name, 2 opportunity name, 3
            // account id, 4 account name, 6 contact name, 7 type, 8 next step, 9 lead source, 10
            // amount, 11 closing date, 12 stage, 13 probability, 14 expected revenue, 15
            // description, 26 created, 27 modified, 28 modifier name, 29 owner id, 30 modifier id,
            // 31 contact id. Inserting or reordering a column shifts every later ordinal. The
            // owner join is inner, so an opportunity with no matching owner yields no row. The
            // other joins are outer, so their columns may be null.
            string switchSQL = 
        "select " + 
        "o.OpportunityId, " + 
        "ua.FirstName + ' ' + ua.LastName As FullName, " + 
        "o.OpportunityName, " + 
        "o.AccountId, " + 
        "a.AccountName, " + 
        "o.DefaultRoleContactId," + 
        "c.FirstName + ' ' + c.LastName As ContactName , " + 
        "ot.type, " + 
        "o.NextStep, " + 
        "ls.Source,  " + 
        "o.Amount, " + 
        "o.ClosingDate, " + 
        "s.Stage, o.ProbabilityPercentage,    " + 
        "o.ExpectedRevenue, " + 
        "o.Description," + 
        "c.MailingStreet, " + 
        "c.MailingCity, " + 
        "c.MailingState, " + 
        "c.MailingZip, " + 
        "c.MailingCountry, " + 
        "c.OtherStreet, " + 
        "c.OtherCity, " + 
        "c.OtherState,  " + 
        "c.OtherZip, " + 
        "c.OtherCountry, " + 
        "o.Created, " + 
        "o.Modified, " + 
        "ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, " + 
        "ua.UserId, ua2.UserId, c.ContactId  " + 
        " From Opportunity o" + 
        "    inner join UserAccount ua on o.OpportunityOwnerId = ua.UserId " + 
        "  left outer join OpportunityType ot on o.OpportunityTypeId = ot.id " + 
        "  left outer join LeadSource ls on o.LeadSourceId = ls.Id " + 
        "   left outer join Stage s on o.StageId = s.id " + 
        "   left outer join Account a on a.AccountId = o.AccountId" + 
        " left outer join Contact c on o.DefaultRoleContactId = c.ContactId" + 
        " left outer join UserAccount ua2 on o.ModifiedBy = ua2.UserId" + 
        " where o.OpportunityId = "; 
            // The connection is kept in the form's conn field and is closed on both exit paths of
            // this method.
            conn = CrmDatabase.GetConnection(); 
            // The query text ends with the id comparison left open, and the id is handed to
            // sqlDataReader along with it.
            SqlDataReader da = sqlDataReader(switchSQL, id); 
            // Only the first row is read; everything below assumes this read succeeded.
            if (!da.Read()) 
            { 
                da.Close(); 
                conn.Close(); 
                return; 
            } 

            // i numbers the caption controls in creation order. The five header captions take 0 to
            // 4, the fourteen right-side captions take 5 to 18, and the description caption takes
            // 19.
            int i = 0; 
            //Left side or header labels 
            FieldNameLabelControl opportunityOwnerLabelControl = new FieldNameLabelControl(i++); opportunityOwnerLabelControl.setFieldNameLabel("Opportunity Owner"); 
            // A required field gets a leading asterisk in its caption text and is also flagged
            // through setRequired.
            FieldNameLabelControl stageLabelControl = new FieldNameLabelControl(i++); stageLabelControl.setFieldNameLabel("*Stage"); stageLabelControl.setRequired(true); 
            FieldNameLabelControl probabilityLabelControl = new FieldNameLabelControl(i++); probabilityLabelControl.setFieldNameLabel("Probability (%)"); 
            FieldNameLabelControl expectedRevenueLabelControl = new FieldNameLabelControl(i++); expectedRevenueLabelControl.setFieldNameLabel("Expected Revenue"); 
            FieldNameLabelControl closingDateLabelControl = new FieldNameLabelControl(i++); closingDateLabelControl.setFieldNameLabel("*Closing Date"); closingDateLabelControl.setRequired(true); 

            //Right side 
            FieldNameLabelControl opportunityOwnerLabelControl2 = new FieldNameLabelControl(i++); opportunityOwnerLabelControl2.setFieldNameLabel("Opportunity Owner"); 
            FieldNameLabelControl amountLabelControl = new FieldNameLabelControl(i++); amountLabelControl.setFieldNameLabel("Amount"); 
            FieldNameLabelControl opportunityNameLabelControl = new FieldNameLabelControl(i++); opportunityNameLabelControl.setFieldNameLabel("Opportunity Name"); 
            FieldNameLabelControl closingDateLabelControl2 = new FieldNameLabelControl(i++); closingDateLabelControl2.setFieldNameLabel("*Closing Date"); closingDateLabelControl2.setRequired(true); 
            FieldNameLabelControl accountLabelControl = new FieldNameLabelControl(i++); accountLabelControl.setFieldNameLabel("*Account Name"); accountLabelControl.setRequired(true); 
            FieldNameLabelControl stageLabelControl2 = new FieldNameLabelControl(i++); stageLabelControl2.setFieldNameLabel("*Stage"); stageLabelControl2.setRequired(true); 
            FieldNameLabelControl typeLabelControl = new FieldNameLabelControl(i++); typeLabelControl.setFieldNameLabel("Type"); 
            FieldNameLabelControl probabilityLabelControl2 = new FieldNameLabelControl(i++); probabilityLabelControl2.setFieldNameLabel("Probability (%)"); 
            FieldNameLabelControl nextStepLabelControl = new FieldNameLabelControl(i++); nextStepLabelControl.setFieldNameLabel("Next Step"); 
            FieldNameLabelControl expectedRevenueLabelControl2 = new FieldNameLabelControl(i++); expectedRevenueLabelControl2.setFieldNameLabel("Expected Revenue"); 
            FieldNameLabelControl leadSourceLabelControl = new FieldNameLabelControl(i++); leadSourceLabelControl.setFieldNameLabel("Lead Source"); 
            FieldNameLabelControl contactNameLabelControl = new FieldNameLabelControl(i++); contactNameLabelControl.setFieldNameLabel("ContactName"); 
            FieldNameLabelControl createdLabelControl = new FieldNameLabelControl(i++); createdLabelControl.setFieldNameLabel("Created By"); 
            FieldNameLabelControl modifiedLabelControl = new FieldNameLabelControl(i++); modifiedLabelControl.setFieldNameLabel("Modified By"); 
            //Horizontal 
            FieldNameLabelControl descLabelControl = new FieldNameLabelControl(i++); descLabelControl.setFieldNameLabel("Description"); 

            //Left side 
            int j = 0; 
            // j numbers the value keys the same way. Header keys take 0 to 4, right-side keys take
            // 5 to 18, and key25 for the description is built with j equal to 19.
            string fieldValType = "Opportunity"; 
            string valStr = ""; 
            // Every column read goes through an OrNull helper, because most of these columns can
            // be null after the outer joins.
            valStr = DataReaderUtils.GetStringOrNull(da, 1); 
            FieldValueKey key1 = new FieldValueKey(j++, id, fieldValType, Opportunity.OpportunityOwner.ToString(), valStr, DataTypes.Alphanumeric.ToString()); 
            var opportunityOwnerControl = new FieldValueLinkControl(key1); 
            opportunityOwnerControl.setFieldName(Opportunity.OpportunityOwner.ToString()); 
            opportunityOwnerControl.setFieldValueLink(valStr); 
            opportunityOwnerControl.setModule(ModuleLink.UserAccount.ToString()); 
            // The link target is the owner's UserId from column 29, not the displayed name.
            opportunityOwnerControl.setModuleId(DataReaderUtils.GetInt32OrNull(da, 29)); 
            fieldValueControls[key1.getKey()] = opportunityOwnerControl;

            // In the header, stage is an editable combo filled from the stage lookup items, with
            // the current stage text as its label.
            valStr = DataReaderUtils.GetStringOrNull(da, 12); 
            FieldValueKey key2 = new FieldValueKey(j++, id, fieldValType, Opportunity.Stage.ToString(), valStr, DataTypes.WholeNumber.ToString()); 
            // Header controls kept for later use are stored in form fields prefixed fvh_, and
            // their right-side counterparts use fv_. The same column can therefore back two
            // controls, each with its own key.
            fvh_Stage = new FieldValueEditableControl2(key2); 
            fvh_Stage.setRequired(true); 
            fvh_Stage.populateCombo(EditTableUtils.getStageItems()); 
            fvh_Stage.setFieldName(Opportunity.Stage.ToString()); 
            fvh_Stage.setFieldValueLabel(valStr); 
            fieldValueControls[key2.getKey()] = fvh_Stage; 

            // Probability and expected revenue are shown as plain labels in both places and are
            // not passed to any register method below, so they get no edit events here.
            valStr = DataReaderUtils.GetInt32OrNull(da, 13).ToString(); 
            FieldValueKey key3 = new FieldValueKey(j++, id, fieldValType, Opportunity.ProbabilityPercentage.ToString(), valStr, DataTypes.Numeric.ToString()); 
            fvh_ProbabilityPercentage = new FieldValueLabelControl(key3); 
            fvh_ProbabilityPercentage.setFieldName(Opportunity.ProbabilityPercentage.ToString()); 
            fvh_ProbabilityPercentage.setFieldValueLabel(valStr); fieldValueControls[key3.getKey()] = fvh_ProbabilityPercentage; 

            // Column 14 is read as a decimal and passed through roundOff2Decimal before display,
            // as is the amount.
            valStr = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(da, 14)); 
            FieldValueKey key4 = new FieldValueKey(j++, id, fieldValType, Opportunity.ExpectedRevenue.ToString(), valStr, DataTypes.Numeric.ToString()); 
            fvh_ExpectedRevenue = new FieldValueLabelControl(key4); 
            fvh_ExpectedRevenue.setFieldName(Opportunity.ExpectedRevenue.ToString()); 
            fvh_ExpectedRevenue.setFieldValueLabel(valStr); fieldValueControls[key4.getKey()] = fvh_ExpectedRevenue; 

            // Dates are turned into text by GetDateTimeOrNull and keyed with the Alphanumeric
            // type.
            valStr = DataReaderUtils.GetDateTimeOrNull(da, 11); 
            FieldValueKey key6 = new FieldValueKey(j++, id, fieldValType, Opportunity.ClosingDate.ToString(), valStr, DataTypes.Alphanumeric.ToString()); 
            var closingDateControl = new FieldValueEditableControl(key6); 
            closingDateControl.setRequired(true); 
            closingDateControl.setFieldName(Opportunity.ClosingDate.ToString()); 
            closingDateControl.setFieldValueLabel(valStr); 
            fieldValueControls[key6.getKey()] = closingDateControl; 

            // The form's title label shows the opportunity name from column 2.
            lblName.Text = DataReaderUtils.GetStringOrNull(da, 2); 

            //Right side 
            valStr = DataReaderUtils.GetStringOrNull(da, 1); 
            // The right-side owner control repeats the header one under its own key, built with j
            // equal to 5, so the two entries stay separate in fieldValueControls.
            FieldValueKey key10 = new FieldValueKey(j++, id, fieldValType, Opportunity.OpportunityOwner.ToString(), valStr, DataTypes.Alphanumeric.ToString()); 
            var opportunityOwnerControl2 = new FieldValueLinkControl(key10); 
            opportunityOwnerControl2.setFieldName(Opportunity.OpportunityOwner.ToString()); 
            opportunityOwnerControl2.setFieldValueLink(valStr); 
            opportunityOwnerControl2.setModule(ModuleLink.UserAccount.ToString());
            opportunityOwnerControl2.setModuleId(DataReaderUtils.GetInt32OrNull(da, 29));
            fieldValueControls[key10.getKey()] = opportunityOwnerControl2; 

            // The amount comes from column 10 and is editable on the right side only.
            valStr = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(da, 10));
            FieldValueKey key11 = new FieldValueKey(j++, id, fieldValType, Opportunity.Amount.ToString(), valStr, DataTypes.Numeric.ToString()); 
            fv_Amount = new FieldValueEditableControl(key11); 
            fv_Amount.setFieldName(Opportunity.Amount.ToString()); 
            fv_Amount.setFieldValueLabel(valStr); 
            fieldValueControls[key11.getKey()] = fv_Amount; 

            valStr = DataReaderUtils.GetStringOrNull(da, 2); 
            FieldValueKey key12 = new FieldValueKey(j++, id, fieldValType, Opportunity.OpportunityName.ToString(), valStr, DataTypes.Alphanumeric.ToString()); 
            var opportunityNameControl = new FieldValueEditableControl(key12); 
            opportunityNameControl.setFieldName(Opportunity.OpportunityName.ToString()); 
            opportunityNameControl.setFieldValueLabel(valStr); 
            fieldValueControls[key12.getKey()] = opportunityNameControl; 

            valStr = DataReaderUtils.GetDateTimeOrNull(da, 11); 
            FieldValueKey key13 = new FieldValueKey(j++, id, fieldValType, Opportunity.ClosingDate.ToString(), valStr, DataTypes.Alphanumeric.ToString()); 
            // The right-side closing date uses FieldValueEditableControl5 and is wired with
            // registerHeaderEditableEvents5, while the header date uses the plain editable
            // control. Each register call must match its control's class.
            var closingDateControl2 = new FieldValueEditableControl5(key13); 
            closingDateControl2.setRequired(true); 
            closingDateControl2.setFieldName(Opportunity.ClosingDate.ToString()); 
            closingDateControl2.setFieldValueLabel(valStr); 
            fieldValueControls[key13.getKey()] = closingDateControl2; 

            // The account link shows the account name from column 4 and targets the id in column
            // 3, which is read as a 64-bit value, whereas the user ids are read as 32-bit.
            valStr = DataReaderUtils.GetStringOrNull(da, 4); 
            FieldValueKey key14 = new FieldValueKey(j++, id, fieldValType, Opportunity.AccountId.ToString(), valStr, DataTypes.Alphanumeric.ToString()); 
            var opportunityNameControl10 = new FieldValueLinkControl(key14); 
            opportunityNameControl10.setFieldName(Opportunity.AccountId.ToString()); 
            opportunityNameControl10.setFieldValueLink(valStr); 
            opportunityNameControl10.setModule(ModuleLink.Account.ToString()); 
            opportunityNameControl10.setModuleId(DataReaderUtils.GetInt64OrNull(da, 3)); 
            fieldValueControls[key14.getKey()] = opportunityNameControl10; 

            valStr = DataReaderUtils.GetStringOrNull(da, 12); 
            FieldValueKey key15 = new FieldValueKey(j++, id, fieldValType, Opportunity.Stage.ToString(), valStr, DataTypes.WholeNumber.ToString()); 
            fv_Stage = new FieldValueLabelControl(key15); 
            fv_Stage.setFieldName(Opportunity.Stage.ToString()); 
            fv_Stage.setFieldValueLabel(valStr); 
            fieldValueControls[key15.getKey()] = fv_Stage; 

            // Type here and lead source below are combos like the header stage, each filled from
            // its own lookup items. The right-side stage above is a label only.
            valStr = DataReaderUtils.GetStringOrNull(da, 7); 
            FieldValueKey key16 = new FieldValueKey(j++, id, fieldValType, Opportunity.OpportunityType.ToString(), valStr, DataTypes.WholeNumber.ToString()); 
            var fv_OpportunityType = new FieldValueEditableControl2(key16); 
            fv_OpportunityType.populateCombo(EditTableUtils.getOpportunityTypeItems()); 
            fv_OpportunityType.setFieldName(Opportunity.OpportunityType.ToString()); 
            fv_OpportunityType.setFieldValueLabel(valStr); 
            fieldValueControls[key16.getKey()] = fv_OpportunityType; 

            valStr = DataReaderUtils.GetInt32OrNull(da, 13).ToString(); 
            FieldValueKey key17 = new FieldValueKey(j++, id, fieldValType, Opportunity.ProbabilityPercentage.ToString(), valStr, DataTypes.WholeNumber.ToString()); 
            fv_ProbabilityPercentage = new FieldValueLabelControl(key17); 
            fv_ProbabilityPercentage.setFieldName(Opportunity.ProbabilityPercentage.ToString()); 
            fv_ProbabilityPercentage.setFieldValueLabel(valStr); 
            fieldValueControls[key17.getKey()] = fv_ProbabilityPercentage; 

            valStr = DataReaderUtils.GetStringOrNull(da, 8); 
            FieldValueKey key18 = new FieldValueKey(j++, id, fieldValType, Opportunity.NextStep.ToString(), valStr, DataTypes.Alphanumeric.ToString()); 
            var opportunityNextStepControl = new FieldValueEditableControl(key18); 
            opportunityNextStepControl.setFieldName(Opportunity.NextStep.ToString()); 
            opportunityNextStepControl.setFieldValueLabel(valStr); 
            fieldValueControls[key18.getKey()] = opportunityNextStepControl; 

            valStr = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(da, 14)); 
            FieldValueKey key19 = new FieldValueKey(j++, id, fieldValType, Opportunity.ExpectedRevenue.ToString(), valStr, DataTypes.Numeric.ToString()); 
            fv_ExpectedRevenue = new FieldValueLabelControl(key19); 
            fv_ExpectedRevenue.setFieldName(Opportunity.ExpectedRevenue.ToString()); 
            fv_ExpectedRevenue.setFieldValueLabel(valStr); 
            fieldValueControls[key19.getKey()] = fv_ExpectedRevenue; 

            valStr = DataReaderUtils.GetStringOrNull(da, 9); 
            FieldValueKey key20 = new FieldValueKey(j++, id, fieldValType, Opportunity.LeadSource.ToString(), valStr, DataTypes.Numeric.ToString()); 
            var fv_LeadSource = new FieldValueEditableControl2(key20); 
            fv_LeadSource.populateCombo(EditTableUtils.getLeadSourceItems()); 
            fv_LeadSource.setFieldName(Opportunity.LeadSource.ToString()); 
            fv_LeadSource.setFieldValueLabel(valStr); 
            fieldValueControls[key20.getKey()] = fv_LeadSource; 

            // The contact link shows the joined contact name from column 6 and targets c.ContactId
            // from column 31.
            valStr = DataReaderUtils.GetStringOrNull(da, 6); 
            FieldValueKey key21 = new FieldValueKey(j++, id, fieldValType, Opportunity.DefaultRoleContactId.ToString(), valStr, DataTypes.Alphanumeric.ToString()); 
            var defaultRoleContactIdControl = new FieldValueLinkControl(key21); 
            defaultRoleContactIdControl.setFieldName(Opportunity.DefaultRoleContactId.ToString()); 
            defaultRoleContactIdControl.setFieldValueLink(valStr); 
            defaultRoleContactIdControl.setModule(ModuleLink.Contact.ToString()); 
            defaultRoleContactIdControl.setModuleId(DataReaderUtils.GetInt64OrNull(da, 31)); 
            fieldValueControls[key21.getKey()] = defaultRoleContactIdControl;

            // The created entry combines a link with a label. The link text and target come from
            // the owner columns 1 and 29, and the label holds the Created timestamp from column
            // 26.
            valStr = DataReaderUtils.GetStringOrNull(da, 1); 
            FieldValueKey key22 = new FieldValueKey(j++, id, fieldValType, Campaign.Created.ToString(), valStr, DataTypes.Alphanumeric.ToString()); 
            var createdControl = new FieldValueLinkAndLabelControl(key22);
            createdControl.setFieldName(Campaign.Created.ToString()); 
            createdControl.setFieldValueLink(valStr); 
            // valStr is reused here, so the link text has to be set before this read overwrites
            // it.
            valStr = DataReaderUtils.GetDateTimeOrNull(da, 26); 
            createdControl.setFieldValueLabel(valStr); 
            createdControl.setModule(ModuleLink.UserAccount.ToString()); 
            createdControl.setModuleId(DataReaderUtils.GetInt32OrNull(da, 29)); 
            fieldValueControls[key22.getKey()] = createdControl; 

            // The modified entry links to the modifier's name and UserId from columns 28 and 30,
            // and its label shows the Modified timestamp from column 27.
            valStr = DataReaderUtils.GetStringOrNull(da, 28); 
            FieldValueKey key23 = new FieldValueKey(j++, id, fieldValType, Campaign.Modified.ToString(), valStr, DataTypes.Alphanumeric.ToString()); 
            var modifiedControl = new FieldValueLinkAndLabelControl(key23); 
            modifiedControl.setFieldName(Campaign.Modified.ToString()); 
            modifiedControl.setFieldValueLink(valStr); 
            valStr = DataReaderUtils.GetDateTimeOrNull(da, 27); 
            modifiedControl.setFieldValueLabel(valStr); 
            modifiedControl.setModule(ModuleLink.UserAccount.ToString());
            modifiedControl.setModuleId(DataReaderUtils.GetInt32OrNull(da, 30));
            fieldValueControls[key23.getKey()] = modifiedControl; 

            // The description is the last column read. It has to be fetched before the reader
            // closes on the next line, because a closed reader can no longer be read.
            valStr = DataReaderUtils.GetStringOrNull(da, 15); 
            // The reader is closed before the connection. Nothing after this point touches the
            // database.
            da.Close(); 
            conn.Close(); 
            FieldValueKey key25 = new FieldValueKey(j++, id, fieldValType, Contact.Description.ToString(), valStr, DataTypes.Alphanumeric.ToString()); 
            var descControl = new FieldValueEditableControl(key25); 
            // The description control is switched to multiline before its text is set.
            descControl.enableMultiline(); 
            descControl.setFieldName(Contact.Description.ToString()); 
            descControl.setFieldValueLabel(valStr); 
            fieldValueControls[key25.getKey()] = descControl; 

            // Each panel is cleared before it is refilled, so controls left from a previously
            // shown opportunity do not remain. Captions and values are added alternately, and that
            // order decides which caption sits beside which value as the table fills its cells.
            tlpHeader.Controls.Clear(); 
            tlpHeader.Controls.Add(opportunityOwnerLabelControl); 
            tlpHeader.Controls.Add(opportunityOwnerControl); 
            tlpHeader.Controls.Add(stageLabelControl); 
            tlpHeader.Controls.Add(fvh_Stage); 
            tlpHeader.Controls.Add(probabilityLabelControl); 
            tlpHeader.Controls.Add(fvh_ProbabilityPercentage); 
            tlpHeader.Controls.Add(expectedRevenueLabelControl); 
            tlpHeader.Controls.Add(fvh_ExpectedRevenue); 
            tlpHeader.Controls.Add(closingDateLabelControl); 
            tlpHeader.Controls.Add(closingDateControl); 

            tlpModuleInfo.Controls.Clear(); 
            tlpModuleInfo.Controls.Add(opportunityOwnerLabelControl2); 
            tlpModuleInfo.Controls.Add(opportunityOwnerControl2); 
            tlpModuleInfo.Controls.Add(amountLabelControl); 
            tlpModuleInfo.Controls.Add(fv_Amount); 
            tlpModuleInfo.Controls.Add(opportunityNameLabelControl); 
            tlpModuleInfo.Controls.Add(opportunityNameControl); 
            tlpModuleInfo.Controls.Add(closingDateLabelControl2); 
            tlpModuleInfo.Controls.Add(closingDateControl2); 
            tlpModuleInfo.Controls.Add(accountLabelControl); 
            tlpModuleInfo.Controls.Add(opportunityNameControl10); 
            tlpModuleInfo.Controls.Add(stageLabelControl2); 
            tlpModuleInfo.Controls.Add(fv_Stage); 
            tlpModuleInfo.Controls.Add(typeLabelControl); 
            tlpModuleInfo.Controls.Add(fv_OpportunityType); 
            tlpModuleInfo.Controls.Add(probabilityLabelControl2); 
            tlpModuleInfo.Controls.Add(fv_ProbabilityPercentage); 
            tlpModuleInfo.Controls.Add(nextStepLabelControl); 
            tlpModuleInfo.Controls.Add(opportunityNextStepControl); 
            tlpModuleInfo.Controls.Add(expectedRevenueLabelControl2); 
            tlpModuleInfo.Controls.Add(fv_ExpectedRevenue); 
            tlpModuleInfo.Controls.Add(leadSourceLabelControl); 
            tlpModuleInfo.Controls.Add(fv_LeadSource); 
            tlpModuleInfo.Controls.Add(contactNameLabelControl); 
            tlpModuleInfo.Controls.Add(defaultRoleContactIdControl); 
            tlpModuleInfo.Controls.Add(createdLabelControl); 
            tlpModuleInfo.Controls.Add(createdControl); 
            tlpModuleInfo.Controls.Add(modifiedLabelControl); 
            tlpModuleInfo.Controls.Add(modifiedControl); 
            // descLabelControl is added here and again just below. A WinForms control has only one
            // parent, so the second add moves it into tlpDescriptionInfo.
            tlpModuleInfo.Controls.Add(descLabelControl); 

            tlpDescriptionInfo.Controls.Clear(); 
            tlpDescriptionInfo.Controls.Add(descLabelControl); 
            tlpDescriptionInfo.Controls.Add(descControl); 

            // Only the editable, link and link-and-label controls get handlers. Each control class
            // has its own register method, matched here one to one.
            registerHeaderLinkEvents(opportunityOwnerControl); 
            registerHeaderEditableEvents2(fvh_Stage); 
            registerHeaderEditableEvents(closingDateControl); 
            registerHeaderLinkEvents(opportunityOwnerControl2); 
            registerHeaderEditableEvents(fv_Amount); 
            registerHeaderEditableEvents(opportunityNameControl); 
            registerHeaderEditableEvents5(closingDateControl2); 
            registerHeaderLinkEvents(opportunityNameControl10); 
            registerHeaderEditableEvents2(fv_OpportunityType); 
            registerHeaderEditableEvents(opportunityNextStepControl); 
            registerHeaderEditableEvents2(fv_LeadSource); 
            registerHeaderLinkEvents(defaultRoleContactIdControl); 
            registerHeaderEditableEvents(descControl); 
            registerHeaderLinkAndLabelEvents(createdControl); 
            registerHeaderLinkAndLabelEvents(modifiedControl); 

            // Runs only after every panel is filled and every handler is attached.
            showOpportunityFields(); 
        } 
    } 
} 
