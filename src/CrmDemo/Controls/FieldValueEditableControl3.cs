/*
 * Switches one field between a view mode, where the value is a clickable link, and an edit mode,
 * where a text box appears with Save, "or" and Cancel. The host drives the switch by calling
 * showControls, hideControls or hideAllControls, usually in answer to the events this control
 * raises. Each link handler only forwards the stored key. Nothing here copies the text box value
 * into the link or back, so the caller moves values between them with the get and set pairs.
 * Module, module id, email and activity type are only held here for the host to read.
 */
using System;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo.Controls
{
    /// <summary>
    /// Inline editor for a value shown as a link (e-mail address, website). The link raises
    /// FieldValueLink_Clicked; a text box replaces it in edit mode. Every event passes this
    /// control's key.
    /// </summary>
    public partial class FieldValueEditableControl3 : UserControl
    {
        /// <summary>
        /// Set only by the internal constructor; after the parameterless constructor it keeps its
        /// default, and every event passes that default.
        /// </summary>
        private FieldValueKey key;
        private string fieldName;
        /// <summary>
        /// Only stored and returned; nothing in this control checks it.
        /// </summary>
        private bool required = false;
        // The host compares the module with Equals, so controls that never get one (Website)
        // must hold "" rather than null.
        private string module = "";
        private long moduleId;
        private string email;
        /// <summary>
        /// Has a getter but no setter, so it stays "" for the life of the control.
        /// </summary>
        private string activityType = "";

        internal delegate void EditLink_ClickedHandler(FieldValueKey key);
        internal event EditLink_ClickedHandler EditLink_Clicked;

        internal delegate void SaveLink_ClickedHandler(FieldValueKey key);
        internal event SaveLink_ClickedHandler SaveLink_Clicked;

        internal delegate void CancelLink_ClickedHandler(FieldValueKey key);
        internal event CancelLink_ClickedHandler CancelLink_Clicked;

        internal delegate void FieldValueLink_ClickedHandler(FieldValueKey key);
        internal event FieldValueLink_ClickedHandler FieldValueLink_Clicked;

        public FieldValueEditableControl3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the designer's child controls exist before the key is stored.
        /// </summary>
        internal FieldValueEditableControl3(FieldValueKey key) : this()
        {
            this.key = key;
        }

        internal FieldValueKey getKey()
        {
            return key;
        }

        public string getFieldName()
        {
            return fieldName;
        }

        public void setFieldName(string fieldName)
        {
            this.fieldName = fieldName;
        }

        public void setRequired(bool value)
        {
            required = value;
        }

        public bool isRequired()
        {
            return required;
        }

        public void setFieldValueLink(string value)
        {
            linkFieldValue.Text = value;
        }

        public string getFielValueLink()
        {
            return linkFieldValue.Text;
        }

        public void setFieldValueTextbox(string value)
        {
            txtFieldValue.Text = value;
        }

        public string getFieldValueTextbox()
        {
            return txtFieldValue.Text;
        }

        public string getModule()
        {
            return module;
        }

        public void setModule(string module)
        {
            this.module = module;
        }

        public long getModuleId()
        {
            return moduleId;
        }

        public void setModuleId(long moduleId)
        {
            this.moduleId = moduleId;
        }

        public string getEmail()
        {
            return email;
        }

        public void setEmail(string email)
        {
            this.email = email;
        }

        public string getActivityType()
        {
            return activityType;
        }

        private void linkFieldValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            FieldValueLink_ClickedHandler handler = FieldValueLink_Clicked;
            if (handler != null)
                handler(key);
        }

        private void linkSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SaveLink_ClickedHandler handler = SaveLink_Clicked;
            if (handler != null)
                handler(key);
        }

        private void linkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EditLink_ClickedHandler handler = EditLink_Clicked;
            if (handler != null)
                handler(key);
        }

        private void linkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CancelLink_ClickedHandler handler = CancelLink_Clicked;
            if (handler != null)
                handler(key);
        }

        private void FieldValueEditableControl3_MouseHover(object sender, EventArgs e)
        {
            // linkSave is visible only in edit mode, so this keeps Edit hidden while the user is
            // editing.
            if (!linkSave.Visible)
                linkEdit.Visible = true;
        }

        private void FieldValueEditableControl3_Leave(object sender, EventArgs e)
        {
            // Leave is a focus event, so an Edit link shown by hovering stays visible until focus
            // moves out of this control.
            linkEdit.Visible = false;
        }

        /// <summary>
        /// Edit mode: the text box with Save or Cancel in place of the link and Edit.
        /// </summary>
        public void showControls()
        {
            setModeVisibility(true);
        }

        /// <summary>
        /// Returns to view mode with Edit left visible; hideAllControls returns to view mode with
        /// Edit hidden.
        /// </summary>
        public void hideControls()
        {
            setModeVisibility(false);
            linkEdit.Visible = true;
        }

        public void hideAllControls()
        {
            setModeVisibility(false);
        }

        public void hideEditControl()
        {
            linkEdit.Visible = false;
        }

        /// <summary>
        /// Save, Cancel, "or" and the text box are always shown together, and the value link the
        /// opposite way. For example, true shows the text box and hides the link, and false does
        /// the reverse. Edit is hidden in both modes, so callers that want it must show it again
        /// afterwards.
        /// </summary>
        private void setModeVisibility(bool edit)
        {
            linkEdit.Visible = false;
            linkSave.Visible = edit;
            linkCancel.Visible = edit;
            lblOr.Visible = edit;
            txtFieldValue.Visible = edit;
            linkFieldValue.Visible = !edit;
        }
    }
}
