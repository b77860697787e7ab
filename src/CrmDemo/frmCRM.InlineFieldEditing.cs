/*
 * Runs in-place editing of record fields on the CRM form. Each field is a user control held in
 * fieldValueControls, and its Edit, Save, Cancel and link clicks arrive here as FieldValueKey
 * callbacks. Edit stores the current display value in shared fields such as prevValue. Save checks
 * the value with isValid and stores it through editSingleField, which picks an EditTableUtils
 * method by table name; Cancel or a failed store puts the stored value back. A successful save
 * also copies the new value to a second control that shows the same field, found by the
 * getMatching helpers. Link clicks open a user dialog, an email view, a URL or another workplace
 * item, depending on the control's module string.
 */
using System;
using System.Windows.Forms;
using CrmDemo.Controls;
using CrmDemo.DataModel;
using MigraDoc.DocumentObjectModel.Shapes;
using PdfSharp.Drawing;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Subscribes the four events of the text-and-link control. Of the register methods here,
        /// only this one and registerHeaderLinkAndLabelEvents hook a link click. C# events are
        /// multicast, so registering the same control twice makes each handler run twice per click.
        /// </summary>
        private void registerHeaderEditableEvents3(FieldValueEditableControl3 fieldValueEditable)
        {
            fieldValueEditable.EditLink_Clicked +=
                HandleFieldValueEditable3_Edit_Clicked;
            fieldValueEditable.SaveLink_Clicked +=
                HandleFieldValueEditable3_Save_Clicked;
            fieldValueEditable.CancelLink_Clicked +=
                HandleFieldValueEditable3_Cancel_Clicked;
            fieldValueEditable.FieldValueLink_Clicked +=
                HandleFieldValueEditable3_Link_Clicked;
        }

        /// <summary>
        /// Like registerHeaderEditableEvents3, but for the date-picker control, which raises no
        /// link event, so only Edit, Save and Cancel are wired.
        /// </summary>
        private void registerHeaderEditableEvents5(FieldValueEditableControl5 fieldValueEditable)
        {
            fieldValueEditable.EditLink_Clicked +=
                HandleFieldValueEditable5_Edit_Clicked;
            fieldValueEditable.SaveLink_Clicked +=
                HandleFieldValueEditable5_Save_Clicked;
            fieldValueEditable.CancelLink_Clicked +=
                HandleFieldValueEditable5_Cancel_Clicked;
        }

        /// <summary>
        /// Wires the checkbox control's Edit, Save and Cancel to handlers that track both a bool
        /// and a Yes/No label, instead of the single prevValue string that the other editors share.
        /// </summary>
        private void registerHeaderEditableCheckboxEvents(
            FieldValueEditableCheckboxControl fieldValueEditable)
        {
            fieldValueEditable.EditLink_Clicked +=
                HandleFieldValueEditableCheckbox_Edit_Clicked;
            fieldValueEditable.SaveLink_Clicked +=
                HandleFieldValueEditableCheckbox_Save_Clicked;
            fieldValueEditable.CancelLink_Clicked +=
                HandleFieldValueEditableCheckbox_Cancel_Clicked;
        }

        /// <summary>
        /// No Edit, Save or Cancel handler is attached, so this control responds only to link
        /// clicks.
        /// </summary>
        private void registerHeaderLinkAndLabelEvents(FieldValueLinkAndLabelControl fieldValueLinkAndLabel)
        {
            fieldValueLinkAndLabel.FieldValueLink_Clicked
                += HandleFieldValueLinkAndLabel_Link_Clicked;
        }

        /// <summary>
        /// Finds the link control whose field name equals the key's field name, then opens what its
        /// module string names: a user dialog, an email view, or a workplace item for that module
        /// and id.
        /// </summary>
        private void HandleFieldValueLink_Clicked(FieldValueKey key)
        {
            FieldValueLinkControl fieldValueLink = null;
            // Scans every control by type and name instead of indexing by key.getKey(), and stops
            // at the first link control whose field name matches.
            for (int i = 0; i < fieldValueControls.Count; i++)
            {
                UserControl control = (UserControl)fieldValueControls[i];
                if (control is FieldValueLinkControl)
                {
                    fieldValueLink = (FieldValueLinkControl)control;
                    if (fieldValueLink.getFieldName().Equals(key.getFieldName()))
                        break;
                }
            }
            String module = fieldValueLink.getModule();
            long moduleId = fieldValueLink.getModuleId();
            String email = "";
            String activityType = "";
            // Module strings are compared with the ModuleLink member names using String.Equals,
            // which is ordinal, so the module text must match the member name exactly, including
            // case.
            if(module.Equals(ModuleLink.UserAccount.ToString()))
            {
                frmViewUser viewUser = new frmViewUser();
                viewUser.setUserId(moduleId);
                // ShowDialog is modal, so this handler returns only after the user window closes.
                viewUser.ShowDialog();               
            }
            else if (module.Equals(ModuleLink.Email.ToString()))
            {
                // The address comes from the control itself, not from moduleId.
                email = fieldValueLink.getEmail();
                sendEmailWorplaceItem_ForView(email);
            }
            else if (module.Equals(ModuleLink.Activity.ToString()))
            {
                activityType = fieldValueLink.getActivityType();
            }
            else
            {
                // WORKPLACE_STATE takes the module name before the item is shown; other handlers,
                // such as the Status save and disabelModulePanels, read it to decide which screen
                // is active. On this branch activityType is still the empty string.
                WORKPLACE_STATE = module;
                viewWorplaceItem(module, moduleId, activityType);
            }
        }

        /// <summary>
        /// Same lookup and module dispatch as HandleFieldValueLink_Clicked, applied to the
        /// link-and-label control type.
        /// </summary>
        private void HandleFieldValueLinkAndLabel_Link_Clicked(FieldValueKey key)
        {
            FieldValueLinkAndLabelControl fieldValueLinkAndLabel = null;
            for (int i = 0; i < fieldValueControls.Count; i++)
            {
                UserControl control = (UserControl)fieldValueControls[i];
                if (control is FieldValueLinkAndLabelControl)
                {
                    fieldValueLinkAndLabel = (FieldValueLinkAndLabelControl)control;
                    if (fieldValueLinkAndLabel.getFieldName().Equals(key.getFieldName()))
                        break;
                }
            }
            String module = fieldValueLinkAndLabel.getModule();
            long moduleId = fieldValueLinkAndLabel.getModuleId();
            String email = "";
            String activityType = "";
            if (module.Equals(ModuleLink.UserAccount.ToString()))
            {
                frmViewUser viewUser = new frmViewUser();
                viewUser.setUserId(moduleId);
                viewUser.ShowDialog();
            }
            else if (module.Equals(ModuleLink.Email.ToString()))
            {
                email = fieldValueLinkAndLabel.getEmail();
                sendEmailWorplaceItem_ForView(email);
            }
            else if (module.Equals(ModuleLink.Activity.ToString()))
            {
                activityType = fieldValueLinkAndLabel.getActivityType();
            }
            else
            {
                WORKPLACE_STATE = module;
                viewWorplaceItem(module, moduleId, activityType);
            }
        }

        /// <summary>
        /// Dispatch for the text-and-link control adds a URL case. When the module matches none of
        /// the three ModuleLink names and the key's data type is Url, the link text is opened
        /// instead of a workplace item. The module checks come first, so a Url field whose module
        /// is UserAccount, Email or Activity follows that branch.
        /// </summary>
        private void HandleFieldValueEditable3_Link_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl3 fieldValueEditable = null;
            for (int i = 0; i < fieldValueControls.Count; i++)
            {
                UserControl control = (UserControl)fieldValueControls[i];
                if (control is FieldValueEditableControl3)
                {
                    fieldValueEditable = (FieldValueEditableControl3)control;
                    if (fieldValueEditable.getFieldName().Equals(key.getFieldName()))
                        break;
                }
            }
            String module = fieldValueEditable.getModule();
            long moduleId = fieldValueEditable.getModuleId();
            String email = "";
            String activityType = "";
            if (module.Equals(ModuleLink.UserAccount.ToString()))
            {
                frmViewUser viewUser = new frmViewUser();
                viewUser.setUserId(moduleId);
                viewUser.ShowDialog();
            }
            else if (module.Equals(ModuleLink.Email.ToString()))
            {
                email = fieldValueEditable.getEmail();
                sendEmailWorplaceItem_ForView(email);
            }
            else if (module.Equals(ModuleLink.Activity.ToString()))
            {
                activityType = fieldValueEditable.getActivityType();
            }
            else if (key.getDataType().Equals(DataTypes.Url.ToString()))
            {
                // The Website link has no module: it opens the address in the browser.
                String url = fieldValueEditable.getFielValueLink();
                if (!String.IsNullOrEmpty(url))
                    ShellOpen.Start(url.Contains("://") ? url : "http://" + url);
            }
            else
            {
                // Any other module is treated as a workplace item. The screen state switches to
                // that module before the item opens, as in the other link handlers.
                WORKPLACE_STATE = module;
                viewWorplaceItem(module, moduleId, activityType);
            }
        }

        /// <summary>
        /// Edit for the plain text control. key.getKey() is used directly as the index into
        /// fieldValueControls, so each control's key must equal its position in that collection;
        /// otherwise the cast picks up a different control or fails.
        /// </summary>
        private void HandleFieldValueEditable_Edit_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl fieldValueEditable =
                (FieldValueEditableControl)fieldValueControls[key.getKey()];
            fieldValueEditable.showControls();
            // prevValue is one field shared by the text, combo, link and date editors. Only the
            // latest Edit's value survives, so starting an edit in another control replaces the
            // value that this control's Save failure or Cancel would restore.
            hideAllControlsButThis(key.getKey());
            prevValue = fieldValueEditable.getFielValueLabel();
            // The textbox starts from the label text, so the user edits the value currently shown.
            fieldValueEditable.setFieldValueTextbox(fieldValueEditable.getFielValueLabel());
        }

        /// <summary>
        /// Returns another plain text control that shows the same field name under a different key,
        /// that is, the second copy of a field shown twice on the form, or null when none exists.
        /// Save uses it to keep both copies in step.
        /// </summary>
        private FieldValueEditableControl getMatching_FieldValueEditableControl(
            FieldValueEditableControl control)
        {
            FieldValueEditableControl retVal = null;
            String com_fieldName;
            String ctrl_fieldName;
            int com_key = 0;
            int ctrl_key = 0;
            for (int i = 0; i < fieldValueControls.Count; i++)
            {
                UserControl userControl = (UserControl)fieldValueControls[i];
                if (userControl is FieldValueEditableControl)
                {
                    retVal = (FieldValueEditableControl)userControl;
                    com_fieldName = retVal.getFieldName();
                    ctrl_fieldName = control.getFieldName();
                    // A null key leaves the key from an earlier pass in com_key or ctrl_key. Both
                    // start at 0.
                    if(retVal.getKey() != null)
                        com_key = retVal.getKey().getKey();
                    if(control.getKey() != null)
                        ctrl_key = control.getKey().getKey();
                    // For two controls named Phone with keys 3 and 12, a search from key 3 returns
                    // the one at 12. The control itself is skipped because its own keys are equal.
                    if (com_fieldName.Equals(ctrl_fieldName) && com_key != ctrl_key)
                        return retVal;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies a saved value into lblName only for the listed name-like fields. Each listed case
        /// breaks out to reach the assignment, and any other field name returns early. Saving
        /// AccountName sets lblName to the new text; saving Phone leaves it unchanged. The switch
        /// compares strings by exact case.
        /// </summary>
        private void updateNameLabel(String fieldName, String newFieldValue)
        {
            switch (fieldName)
            {
                case "LeadName":
                    break;
                case "ContactName":
                    break;
                case "SolutionTitle":
                    break;
                case "Subject":
                    break;
                case "AccountName":
                    break;
                case "OpportunityName":
                    break;
                case "VendorName":
                    break;
                case "CampaignName":
                    break;
                case "ProductName":
                    break;
                default:
                    return;
            }
            lblName.Text = newFieldValue;
        }

        /// <summary>
        /// Save for the plain text control. A required field left empty, or a value that fails
        /// validation, shows a message and skips hideControls, so the editor stays open for
        /// correction. A valid value is stored. On success the label, lblName and the second copy
        /// get the new text. On a false result the label returns to prevValue. Either way the
        /// editor closes.
        /// </summary>
        private void HandleFieldValueEditable_Save_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl fieldValueEditable =
                (FieldValueEditableControl)fieldValueControls[key.getKey()];
            // The second copy is found before storing so both copies can be updated together when
            // the store succeeds.
            FieldValueEditableControl matching_fieldValueEditableControl = getMatching_FieldValueEditableControl(fieldValueEditable);
            bool isValueEdited = false;
            String fieldValue = fieldValueEditable.getFieldValueTextbox();
            // StringUtils.isEmptyOrNull makes the required check catch both null and empty textbox
            // text.
            if (fieldValueEditable.isRequired() && StringUtils.isEmptyOrNull(fieldValue))
            {
                MessageBox.Show("This is the required field");
            }
            else
            {
                // This isValid call also passes the required flag, so an optional field can be
                // judged differently from a required one.
                if (isValid(fieldValue, key.getDataType(), fieldValueEditable.isRequired()))
                {
                    // editSingleField returns false for a table name it does not route, as well as
                    // for a false result from EditTableUtils. Both cases lead to the prevValue
                    // branch below.
                    isValueEdited = editSingleField(key.getTableName(), key.getId(),
                        key.getFieldName(), fieldValue, key.getDataType());
                    if (isValueEdited == true)
                    {
                        fieldValueEditable.setFieldValueLabel(fieldValue);
                        updateNameLabel(fieldValueEditable.getFieldName(), fieldValue);
                        if(matching_fieldValueEditableControl != null)
                            matching_fieldValueEditableControl.setFieldValueLabel(fieldValue);
                    }
                    else
                    {
                        fieldValueEditable.setFieldValueLabel(prevValue);
                    }
                    // The editor closes on success and on a false store alike. Only validation
                    // failures keep it open.
                    fieldValueEditable.hideControls();
                }
                else
                {
                    // The message names both the expected type and the field, for example "Please
                    // enter valid Email value for " followed by the field name.
                    MessageBox.Show("Please enter valid " + key.getDataType()
                        + " value for " + key.getFieldName());
                }
            }
        }

        /// <summary>
        /// Cancel for the plain text control puts the Edit-time label back, closes the editor and
        /// clears the textbox. Nothing is stored.
        /// </summary>
        private void HandleFieldValueEditable_Cancel_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl fieldValueEditable =
                (FieldValueEditableControl)fieldValueControls[key.getKey()];
            fieldValueEditable.setFieldValueLabel(prevValue);
            fieldValueEditable.hideControls();
            fieldValueEditable.setFieldValueTextbox("");
            if (fieldValueEditable.getFieldName().Equals("Stage"))
            {
                fvh_ProbabilityPercentage.setFieldName(prevProbabilityPercentage);
                fv_ProbabilityPercentage.setFieldName(prevProbabilityPercentage);
                fvh_ExpectedRevenue.setFieldName(prevExpectedRevenue);
                fv_ExpectedRevenue.setFieldName(prevExpectedRevenue);
            }
        }

        /// <summary>
        /// Edit for the combo control. For Stage it also records the probability and revenue from
        /// the fvh_ labels, because HandleFieldValueEditable2_Combo_Changed rewrites those labels
        /// while the user is still choosing, and Cancel must undo that.
        /// </summary>
        private void HandleFieldValueEditable2_Edit_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl2 fieldValueEditable =
                (FieldValueEditableControl2)fieldValueControls[key.getKey()];
            fieldValueEditable.showControls();
            hideAllControlsButThis(key.getKey());
            prevValue = fieldValueEditable.getFieldValueLabel();
            if (fieldValueEditable.getFieldName().Equals("Stage"))
            {
                prevProbabilityPercentage = fvh_ProbabilityPercentage.getFieldValueLabel();
                prevExpectedRevenue = fvh_ExpectedRevenue.getFieldValueLabel();
            }
            // The combo is preset to the label text, so it opens on the value currently shown.
            fieldValueEditable.setFieldValueCombo(fieldValueEditable.getFieldValueLabel());
        }

        /// <summary>
        /// Recomputes probability and expected revenue each time the Stage combo changes. It writes
        /// them, with the chosen stage, to both the fvh_ and fv_ labels. Nothing is stored here;
        /// HandleFieldValueEditable2_Save_Clicked later reads these labels and stores them.
        /// </summary>
        private void HandleFieldValueEditable2_Combo_Changed(FieldValueKey key)
        {
            FieldValueEditableControl2 fieldValueEditable =
                (FieldValueEditableControl2)fieldValueControls[key.getKey()];
            if (fieldValueEditable.getFieldName().Equals("Stage"))
            {
                String stage = fieldValueEditable.getFieldValueCombobox();
                int probabilityPercentage = 0;
                double amount = Convert.ToDouble(StringUtils.roundOff2Decimal(fv_Amount.getFielValueLabel()));
                double expectedRevenue = 0;
                // Each stage maps to a fixed percentage. A stage text that no case matches keeps
                // 0, because the switch has no default.
                switch (stage)
                {
                    case "-None-":
                        probabilityPercentage = 0;
                        break;
                    case "Qualification":
                        probabilityPercentage = 10;
                        break;
                    case "Needs Analysis":
                        probabilityPercentage = 20;
                        break;                    
                    case "Value Proposition":
                        probabilityPercentage = 40;
                        break;
                    case "Id. Decision Makers":
                        probabilityPercentage = 60;
                        break;
                    case "Proposal/Price Quote":
                        probabilityPercentage = 75;
                        break;
                    case "Negotiation/Review":
                        probabilityPercentage = 90;
                        break;
                    case "Closed Won":
                        probabilityPercentage = 100;
                        break;
                    case "Closed Lost":
                        probabilityPercentage = 0;
                        break;
                    case "Closed Lost to Competition":
                        probabilityPercentage = 0;
                        break;
                }
                // With an amount of 5000 and "Value Proposition", this gives 5000 * 40 / 100 =
                // 2000; "Closed Won" gives 5000 and any closed-lost stage gives 0. The double
                // amount makes the product a double before the division, so 333.33 with 75 gives
                // 249.9975 and not a truncated whole number.
                expectedRevenue = (amount * probabilityPercentage) / 100;
                // The stage labels are updated here because the Stage save reads the chosen stage
                // from fvh_Stage, not from the combo.
                fvh_Stage.setFieldValueLabel(stage);
                fv_Stage.setFieldValueLabel(stage);
                fvh_ProbabilityPercentage.setFieldValueLabel("" + probabilityPercentage);
                fvh_ExpectedRevenue.setFieldValueLabel("" + expectedRevenue);
                fv_ProbabilityPercentage.setFieldValueLabel("" + probabilityPercentage);
                fv_ExpectedRevenue.setFieldValueLabel("" + expectedRevenue);
            }
        }

        /// <summary>
        /// Same search as getMatching_FieldValueEditableControl, applied to combo controls. It
        /// returns the first other combo control with the same field name and a different key, or
        /// null.
        /// </summary>
        private FieldValueEditableControl2 getMatching_FieldValueEditableControl2(
            FieldValueEditableControl2 control)
        {
            FieldValueEditableControl2 retVal = null;
            String com_fieldName;
            String ctrl_fieldName;
            int com_key;
            int ctrl_key;
            for (int i = 0; i < fieldValueControls.Count; i++)
            {
                UserControl userControl = (UserControl)fieldValueControls[i];
                if (userControl is FieldValueEditableControl2)
                {
                    retVal = (FieldValueEditableControl2)userControl;
                    com_fieldName = retVal.getFieldName();
                    ctrl_fieldName = control.getFieldName();
                    com_key = retVal.getKey().getKey();
                    ctrl_key = control.getKey().getKey();
                    if (com_fieldName.Equals(ctrl_fieldName) && com_key != ctrl_key)
                        return retVal;
                }
            }
            return null;
        }

        /// <summary>
        /// Locks a record's screen. It picks the lock message for the active screen from
        /// WORKPLACE_STATE, then disables the five panels. In WinForms this also disables every
        /// control inside them, so no field editor can be opened. For any other screen, lblMessage
        /// keeps its text while the panels are still disabled.
        /// </summary>
        private void disabelModulePanels()
        {
            if (WORKPLACE_STATE.Equals("PurchaseOrder"))
                lblMessage.Text = Constants.PURCHASE_ORDER_NON_EDITABLE;
            else if (WORKPLACE_STATE.Equals("Invoice"))
                lblMessage.Text = Constants.INVOICE_NON_EDITABLE;
            else if (WORKPLACE_STATE.Equals("SalesOrder"))
                lblMessage.Text = Constants.SALESORDER_ORDER_NON_EDITABLE;
            tlpHeader.Enabled = false;
            tlpModuleInfo.Enabled = false;
            tlpAddressInfo.Enabled = false;
            tlpDescriptionInfo.Enabled = false;
            tlpTermsAndConditions.Enabled = false;
        }

        /// <summary>
        /// Reverses disabelModulePanels: it clears the message and re-enables the same five panels.
        /// </summary>
        private void enableModulePanels()
        {
            lblMessage.Text = "";
            tlpHeader.Enabled = true;
            tlpModuleInfo.Enabled = true;
            tlpAddressInfo.Enabled = true;
            tlpDescriptionInfo.Enabled = true;
            tlpTermsAndConditions.Enabled = true;
        }

        /// <summary>
        /// Save for the combo control. A field other than Stage stores the combo text through
        /// editSingleField and then updates or reverts the labels. Stage takes a separate path that
        /// stores stage, probability and revenue together.
        /// </summary>
        private void HandleFieldValueEditable2_Save_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl2 fieldValueEditable =
                (FieldValueEditableControl2)fieldValueControls[key.getKey()];
            FieldValueEditableControl2 matching_fieldValueEditableControl2 =
                getMatching_FieldValueEditableControl2(fieldValueEditable);
            bool isValueEdited = false;
            String fieldValue = fieldValueEditable.getFieldValueCombobox();
            if (!fieldValueEditable.getFieldName().Equals("Stage"))
            {
                isValueEdited = editSingleField(key.getTableName(), key.getId(),
                    key.getFieldName(), fieldValue, key.getDataType());
                if (isValueEdited == true)
                {
                    // On success both this control and its second copy show the new value.
                    fieldValueEditable.setFieldValueLabel(fieldValue);
                    if (matching_fieldValueEditableControl2 != null)
                        matching_fieldValueEditableControl2.setFieldValueLabel(fieldValue);
                    // Only purchase orders, sales orders and invoices react to Status. Saving
                    // "Delivered" locks every module panel. Any other successful save on these
                    // screens, including a different field or a different status, unlocks them again.
                    if (WORKPLACE_STATE.Equals("PurchaseOrder")
                        || WORKPLACE_STATE.Equals("SalesOrder")
                        || WORKPLACE_STATE.Equals("Invoice"))
                    {
                        if (fieldValueEditable.getFieldName().Equals("Status")
                            && fieldValue.Equals("Delivered"))
                        {
                            // Status is compared with "Delivered" by exact text and case, so
                            // "delivered" re-enables the panels instead of locking them.
                            disabelModulePanels();
                        }
                        else
                        {
                            enableModulePanels();
                        }
                    }
                }
                else
                {
                    // A false store puts the Edit-time text back in the label.
                    fieldValueEditable.setFieldValueLabel(prevValue);
                }
                fieldValueEditable.hideControls();
            }
            else
            {
                String stage = fvh_Stage.getFieldValueLabel();
                int probabilityPercentage = Convert.ToInt32(fvh_ProbabilityPercentage.getFieldValueLabel());
                double expectedRevenue = Convert.ToDouble(fvh_ExpectedRevenue.getFieldValueLabel());
                EditTableUtils.editStageField_Opportunity(moduleId, stage, probabilityPercentage, expectedRevenue);
                fieldValueEditable.hideControls();
            }
        }

        /// <summary>
        /// Cancel for the combo control puts the Edit-time label back, closes the editor and clears
        /// the combo text. Nothing is stored.
        /// </summary>
        private void HandleFieldValueEditable2_Cancel_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl2 fieldValueEditable =
                (FieldValueEditableControl2)fieldValueControls[key.getKey()];
            fieldValueEditable.setFieldValueLabel(prevValue);
            fieldValueEditable.hideControls();
            fieldValueEditable.setFieldValueCombo("");
            // For Stage, both copies of stage, probability and revenue go back to the Edit-time
            // values.
            if (fieldValueEditable.getFieldName().Equals("Stage"))
            {
                fvh_Stage.setFieldValueLabel(prevValue);
                fv_Stage.setFieldValueLabel(prevValue);
                fvh_ProbabilityPercentage.setFieldValueLabel(prevProbabilityPercentage);
                fv_ProbabilityPercentage.setFieldValueLabel(prevProbabilityPercentage);
                fvh_ExpectedRevenue.setFieldValueLabel(prevExpectedRevenue);
                fv_ExpectedRevenue.setFieldValueLabel(prevExpectedRevenue);
            }
        }
       
        /// <summary>
        /// Edit for the text-and-link control. Its value is the link text, so both prevValue and
        /// the textbox are taken from getFielValueLink instead of a label.
        /// </summary>
        private void HandleFieldValueEditable3_Edit_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl3 fieldValueEditable =
                (FieldValueEditableControl3)
                fieldValueControls[key.getKey()];
            fieldValueEditable.showControls();
            hideAllControlsButThis(key.getKey());
            prevValue = fieldValueEditable.getFielValueLink();
            fieldValueEditable.setFieldValueTextbox(fieldValueEditable.getFielValueLink());
        }

        /// <summary>
        /// Same search as getMatching_FieldValueEditableControl, applied to text-and-link controls.
        /// It returns the other control with the same field name and a different key, or null.
        /// </summary>
        private FieldValueEditableControl3 getMatching_FieldValueEditableControl3(
            FieldValueEditableControl3 control)
        {
            FieldValueEditableControl3 retVal = null;
            String com_fieldName;
            String ctrl_fieldName;
            for (int i = 0; i < fieldValueControls.Count; i++)
            {
                UserControl userControl = (UserControl)fieldValueControls[i];
                if (userControl is FieldValueEditableControl3)
                {
                    retVal = (FieldValueEditableControl3)userControl;
                    com_fieldName = retVal.getFieldName();
                    ctrl_fieldName = control.getFieldName();
                    if (retVal.getFieldName().Equals(control.getFieldName())
                        && (retVal.getKey().getKey() !=
                        control.getKey().getKey()))
                        return retVal;
                }
            }
            return null;
        }

        /// <summary>
        /// Edit for the date control. The label text is handed to the date-time picker, and
        /// prevValue keeps the label text so Cancel can show it again.
        /// </summary>
        private void HandleFieldValueEditable5_Edit_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl5 fieldValueEditable =
                (FieldValueEditableControl5)
                fieldValueControls[key.getKey()];
            fieldValueEditable.showControls();
            hideAllControlsButThis(key.getKey());
            prevValue = fieldValueEditable.getFielValueLabel();
            fieldValueEditable.setFieldValueDateTimePicker(fieldValueEditable.getFielValueLabel());
        }

        /// <summary>
        /// Same search as getMatching_FieldValueEditableControl, applied to date controls. It
        /// returns another date control with the same field name and a different key, or null.
        /// </summary>
        private FieldValueEditableControl5 getMatching_FieldValueEditableControl5(
            FieldValueEditableControl5 control)
        {
            FieldValueEditableControl5 retVal = null;
            String com_fieldName;
            String ctrl_fieldName;
            for (int i = 0; i < fieldValueControls.Count; i++)
            {
                UserControl userControl = (UserControl)fieldValueControls[i];
                if (userControl is FieldValueEditableControl5)
                {
                    retVal = (FieldValueEditableControl5)userControl;
                    com_fieldName = retVal.getFieldName();
                    ctrl_fieldName = control.getFieldName();
                    if (retVal.getFieldName().Equals(control.getFieldName())
                        && (retVal.getKey().getKey() !=
                        control.getKey().getKey()))
                        return retVal;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as getMatching_FieldValueEditableControl, applied to checkbox controls.
        /// </summary>
        private FieldValueEditableCheckboxControl getMatching_FieldValueEditableCheckboxControl(
            FieldValueEditableCheckboxControl control)
        {
            FieldValueEditableCheckboxControl retVal = null;
            String com_fieldName;
            String ctrl_fieldName;
            for (int i = 0; i < fieldValueControls.Count; i++)
            {
                UserControl userControl = (UserControl)fieldValueControls[i];
                if (userControl is FieldValueEditableCheckboxControl)
                {
                    retVal = (FieldValueEditableCheckboxControl)userControl;
                    com_fieldName = retVal.getFieldName();
                    ctrl_fieldName = control.getFieldName();
                    if (retVal.getFieldName().Equals(control.getFieldName())
                        && (retVal.getKey().getKey() !=
                        control.getKey().getKey()))
                        return retVal;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Save for the text-and-link control. There is no required-field check; validation uses
        /// only the two-argument isValid on the key's data type. An invalid value shows a message
        /// and leaves the editor open. Otherwise the result of the store decides whether the link
        /// shows the new text or prevValue.
        /// </summary>
        private void HandleFieldValueEditable3_Save_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl3 fieldValueEditable =
                (FieldValueEditableControl3)fieldValueControls[
                key.getKey()];
            FieldValueEditableControl3 matching_fieldValueEditableControl3 =
                getMatching_FieldValueEditableControl3(fieldValueEditable);
            bool isValueEdited = false;
            String fieldValue = fieldValueEditable.getFieldValueTextbox();
            if (isValid(fieldValue, key.getDataType()))
            {
                isValueEdited = editSingleField(key.getTableName(), key.getId(),
                    key.getFieldName(), fieldValue, key.getDataType());
                if (isValueEdited == true)
                {
                    // The value goes into the link text of this control and of its second copy.
                    fieldValueEditable.setFieldValueLink(fieldValue);
                    if (matching_fieldValueEditableControl3 != null)
                        matching_fieldValueEditableControl3.setFieldValueLink(fieldValue);
                }
                else
                {
                    fieldValueEditable.setFieldValueLink(prevValue);
                }
                fieldValueEditable.hideControls();
            }
            else
            {
                MessageBox.Show("Please enter valid value for " + key.getFieldName());
            }
        }

        /// <summary>
        /// Cancel for the text-and-link control puts the Edit-time link text back, closes the
        /// editor and clears the textbox.
        /// </summary>
        private void HandleFieldValueEditable3_Cancel_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl3 fieldValueEditable =
                (FieldValueEditableControl3)fieldValueControls[key.getKey()];
            fieldValueEditable.setFieldValueLink(prevValue);
            fieldValueEditable.hideControls();
            fieldValueEditable.setFieldValueTextbox("");
        }

        /// <summary>
        /// Save for the date control. The picker's value is read as text and checked against the
        /// key's data type; for Date that is StringUtils.IsValidDate. An invalid value keeps the
        /// editor open. A valid one is stored, and the label then shows either the new text or
        /// prevValue.
        /// </summary>
        private void HandleFieldValueEditable5_Save_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl5 fieldValueEditable =
                (FieldValueEditableControl5)fieldValueControls[key.getKey()];
            FieldValueEditableControl5 matching_fieldValueEditableControl5 =
                getMatching_FieldValueEditableControl5(fieldValueEditable);
            bool isValueEdited = false;
            String fieldValue = fieldValueEditable.getFieldValueDateTimePicker();
            if (isValid(fieldValue, key.getDataType()))
            {
                isValueEdited = editSingleField(key.getTableName(), key.getId(),
                    key.getFieldName(), fieldValue, key.getDataType());
                if (isValueEdited == true)
                {
                    fieldValueEditable.setFieldValueLabel(fieldValue);
                    if (matching_fieldValueEditableControl5 != null)
                        matching_fieldValueEditableControl5.setFieldValueLabel(fieldValue);
                }
                else
                {
                    fieldValueEditable.setFieldValueLabel(prevValue);
                }
                fieldValueEditable.hideControls();
            }
            else
            {
                MessageBox.Show("Please enter valid value for " + key.getFieldName());
            }
        }

        /// <summary>
        /// Cancel for the date control restores the label text and closes the editor. The picker is
        /// not reset, and the next Edit sets it again from the label.
        /// </summary>
        private void HandleFieldValueEditable5_Cancel_Clicked(FieldValueKey key)
        {
            FieldValueEditableControl5 fieldValueEditable =
                (FieldValueEditableControl5)fieldValueControls[key.getKey()];
            fieldValueEditable.setFieldValueLabel(prevValue);
            fieldValueEditable.hideControls();
        }

        /// <summary>
        /// Edit for the checkbox control. It stores the checkbox state in prevBoolValue and the
        /// label text in prevYesNoValue, then rewrites the label from the checkbox with toYesNo, so
        /// label and box agree while editing.
        /// </summary>
        private void HandleFieldValueEditableCheckbox_Edit_Clicked(FieldValueKey key)
        {
            FieldValueEditableCheckboxControl fieldValueEditable =
                (FieldValueEditableCheckboxControl)
                fieldValueControls[key.getKey()];
            fieldValueEditable.showControls();
            hideAllControlsButThis(key.getKey());
            prevBoolValue = fieldValueEditable.getFieldValueCheckbox();
            prevYesNoValue = fieldValueEditable.getFieldValueLabel();
            fieldValueEditable.setFieldValueLabel(StringUtils.toYesNo(
                fieldValueEditable.getFieldValueCheckbox()));
        }

        /// <summary>
        /// Save for the checkbox control. There is no validation step. The bool goes through the
        /// string overload of editSingleField as bool.ToString text, "True" or "False", with the
        /// key's data type. On success the box and label show the new state and a notification may
        /// be sent. On a false result both go back to the Edit-time values.
        /// </summary>
        private void HandleFieldValueEditableCheckbox_Save_Clicked(FieldValueKey key)
        {
            FieldValueEditableCheckboxControl fieldValueEditable =
                (FieldValueEditableCheckboxControl)
                fieldValueControls[key.getKey()];
            bool isValueEdited = false;
            bool fieldValue = fieldValueEditable.getFieldValueCheckbox();
            isValueEdited = editSingleField(key.getTableName(), key.getId(),
                key.getFieldName(), fieldValue.ToString(), key.getDataType());
            if (isValueEdited == true)
            {
                fieldValueEditable.setFieldValueCheckbox(fieldValue);
                fieldValueEditable.setFieldValueLabel(StringUtils.toYesNo(
                    fieldValue));
                String toEmail = "";
                // A notification goes out only for the field named after the SendNotificationEmail
                // member of Task or Event, and only when the activityType field names that
                // activity. It is sent only when previousSendEmailNotification is false and the
                // box is now checked. Unchecking, or saving while it was already true, sends
                // nothing. previousSendEmailNotification is not changed here.
                if (fieldValueEditable.getFieldName().Equals(Task.SendNotificationEmail.ToString())
                    && activityType.Equals("Task"))
                {
                    // The recipient is looked up for the record in moduleId before the on-or-off
                    // check, so the lookup runs even when no mail is sent.
                    toEmail = EditTableUtils.getToEmailAddress_Task(moduleId);
                    if (!previousSendEmailNotification && fieldValueEditable.getFieldValueCheckbox())
                    {
                        EditTableUtils.sendNotificationEmail_Task(Constants.USERNAME, toEmail,
                            fv_TaskSubject.getFielValueLabel(),
                            fv_TaskDueDate.getFielValueLabel());
                    }
                }
                else if (fieldValueEditable.getFieldName().Equals(Event.SendNotificationEmail.ToString())
                    && activityType.Equals("Event"))
                {
                    toEmail = EditTableUtils.getToEmailAddress_Event(moduleId);
                    if (!previousSendEmailNotification && fieldValueEditable.getFieldValueCheckbox())
                    {
                        // The event mail takes subject, venue, start and end from the form's
                        // labels, the user's full name, an empty string, and the description
                        // label.
                        EditTableUtils.sendNotificationEmail_Event(Constants.USERNAME, toEmail,
                            fv_Subject.getFielValueLabel(),
                            fv_Venue.getFielValueLabel(),
                            fv_StartDateTime.getFieldValueLabel(),
                            fv_EndDateTime.getFieldValueLabel(),
                            Constants.USER_FULL_NAME, "",
                            fv_Description.getFielValueLabel());
                    }                    
                }
            }
            else
            {
                // A false store puts back both the checkbox state and the label text captured by
                // Edit.
                fieldValueEditable.setFieldValueCheckbox(prevBoolValue);
                fieldValueEditable.setFieldValueLabel(prevYesNoValue);
            }
            fieldValueEditable.hideControls();
        }

        /// <summary>
        /// Cancel puts back both values captured by Edit and closes the editor without storing.
        /// </summary>
        private void HandleFieldValueEditableCheckbox_Cancel_Clicked(FieldValueKey key)
        {
            FieldValueEditableCheckboxControl fieldValueEditable =
                (FieldValueEditableCheckboxControl)fieldValueControls[key.getKey()];
            fieldValueEditable.setFieldValueCheckbox(prevBoolValue);
            fieldValueEditable.setFieldValueLabel(prevYesNoValue);
            fieldValueEditable.hideControls();
        }

        /// <summary>
        /// Routes a text value to the EditTableUtils method for tableName and returns its result.
        /// Table names are matched exactly: "Lead" goes to editSingleField_Lead, while "lead" or
        /// any other name not listed returns false. Callers treat that like a failed store and
        /// revert the label.
        /// </summary>
        private bool editSingleField(String tableName, long Id, String fieldName,
            String fieldValue, String dataType)
        {
            bool isValueEdited = false;
            switch (tableName)
            {
                case "Account":
                    isValueEdited = EditTableUtils.editSingleField_Account(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Campaign":
                    isValueEdited = EditTableUtils.editSingleField_Campaign(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Case":
                    isValueEdited = EditTableUtils.editSingleField_Case(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Contact":
                    isValueEdited = EditTableUtils.editSingleField_Contact(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Event":
                    isValueEdited = EditTableUtils.editSingleField_Event(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Task":
                    isValueEdited = EditTableUtils.editSingleField_Task(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Call":
                    isValueEdited = EditTableUtils.editSingleField_Call(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Invoice":
                    isValueEdited = EditTableUtils.editSingleField_Invoice(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Lead":
                    isValueEdited = EditTableUtils.editSingleField_Lead(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Opportunity":
                    isValueEdited = EditTableUtils.editSingleField_Opportunity(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "PriceBook":
                    isValueEdited = EditTableUtils.editSingleField_PriceBook(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Product":
                    isValueEdited = EditTableUtils.editSingleField_Product(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "PurchaseOrder":
                    isValueEdited = EditTableUtils.editSingleField_PurchaseOrder(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Quote":
                    isValueEdited = EditTableUtils.editSingleField_Quote(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "SalesOrder":
                    isValueEdited = EditTableUtils.editSingleField_SalesOrder(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Solution":
                    isValueEdited = EditTableUtils.editSingleField_Solution(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Vendor":
                    isValueEdited = EditTableUtils.editSingleField_Vendor(Id,
                        fieldName, fieldValue, dataType);
                    break;
                case "Expense":
                    isValueEdited = EditTableUtils.editSingleField_Expense(Id,
                        fieldName, fieldValue, dataType);
                    break;
            }
            return isValueEdited;
        }

        /// <summary>
        /// Same exact-name routing for bool values, with no data type argument. It covers the same
        /// eighteen table names as the text overload, and any other name returns false.
        /// </summary>
        private bool editSingleField(String tableName, long Id, String fieldName,
            bool fieldValue)
        {
            bool isValueEdited = false;
            switch (tableName)
            {
                case "Account":
                    isValueEdited = EditTableUtils.editSingleField_Account(Id,
                        fieldName, fieldValue);
                    break;
                case "Call":
                    isValueEdited = EditTableUtils.editSingleField_Call(Id,
                        fieldName, fieldValue);
                    break;
                case "Campaign":
                    isValueEdited = EditTableUtils.editSingleField_Campaign(Id,
                        fieldName, fieldValue);
                    break;
                case "Case":
                    isValueEdited = EditTableUtils.editSingleField_Case(Id,
                        fieldName, fieldValue);
                    break;
                case "Contact":
                    isValueEdited = EditTableUtils.editSingleField_Contact(Id,
                        fieldName, fieldValue);
                    break;
                case "Event":
                    isValueEdited = EditTableUtils.editSingleField_Event(Id,
                        fieldName, fieldValue);
                    break;
                case "Invoice":
                    isValueEdited = EditTableUtils.editSingleField_Invoice(Id,
                        fieldName, fieldValue);
                    break;
                case "Lead":
                    isValueEdited = EditTableUtils.editSingleField_Lead(Id,
                        fieldName, fieldValue);
                    break;
                case "Opportunity":
                    isValueEdited = EditTableUtils.editSingleField_Opportunity(Id,
                        fieldName, fieldValue);
                    break;
                case "PriceBook":
                    isValueEdited = EditTableUtils.editSingleField_PriceBook(Id,
                        fieldName, fieldValue);
                    break;
                case "Product":
                    isValueEdited = EditTableUtils.editSingleField_Product(Id,
                        fieldName, fieldValue);
                    break;
                case "PurchaseOrder":
                    isValueEdited = EditTableUtils.editSingleField_PurchaseOrder(Id,
                        fieldName, fieldValue);
                    break;
                case "Quote":
                    isValueEdited = EditTableUtils.editSingleField_Quote(Id,
                        fieldName, fieldValue);
                    break;
                case "SalesOrder":
                    isValueEdited = EditTableUtils.editSingleField_SalesOrder(Id,
                        fieldName, fieldValue);
                    break;
                case "Solution":
                    isValueEdited = EditTableUtils.editSingleField_Solution(Id,
                        fieldName, fieldValue);
                    break;
                case "Task":
                    isValueEdited = EditTableUtils.editSingleField_Task(Id,
                        fieldName, fieldValue);
                    break;
                case "Vendor":
                    isValueEdited = EditTableUtils.editSingleField_Vendor(Id,
                        fieldName, fieldValue);
                    break;
                case "Expense":
                    isValueEdited = EditTableUtils.editSingleField_Expense(Id,
                        fieldName, fieldValue);
                    break;
            }
            return isValueEdited;
        }

        /// <summary>
        /// Checks a value against the rule for its data type name. A type not listed, such as a
        /// picklist name, or a null type, matches no case and returns true. Numeric and WholeNumber
        /// differ only in the flag passed to StringUtils.IsNumber.
        /// </summary>
        private bool isValid(String fieldValue, String dataType)
        {
            bool isFieldValueValid = true;
            switch (dataType)
            {
                case "Alphanumeric":
                    isFieldValueValid = StringUtils.isAlphaNumericWithSpecialChars(
                        fieldValue);
                    break;
                case "Numeric":
                    isFieldValueValid = StringUtils.IsNumber(fieldValue, true);
                    break;
                case "WholeNumber":
                    isFieldValueValid = StringUtils.IsNumber(fieldValue, false);
                    break;
                case "Email":
                    isFieldValueValid = StringUtils.IsValidEmailAddress(fieldValue);
                    break;
                case "Url":
                    isFieldValueValid = StringUtils.IsValidUrl(fieldValue);
                    break;
                case "Date":
                    isFieldValueValid = StringUtils.IsValidDate(fieldValue);
                    break;
            }
            return isFieldValueValid;
        }        
    }
}
