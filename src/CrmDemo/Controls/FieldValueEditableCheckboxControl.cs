/*
 * The host supplies the key, field name, required flag and both displayed values, and it listens
 * for the Edit, Save and Cancel events. This control only switches between view mode (read-only
 * text) and edit mode (check box with Save or Cancel). It never copies the check box state into
 * the text and never saves anything itself. The host calls showControls and hideControls in
 * response to the events.
 */
using System;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo.Controls
{
    /// <summary>
    /// Inline editor for a yes/no field. A read-only text shows the value, and a check box
    /// replaces it in edit mode. Every event passes this control's key.
    /// </summary>
    public partial class FieldValueEditableCheckboxControl : UserControl
    {
        private FieldValueKey key;
        private string fieldName;
        /// <summary>
        /// This flag is only stored and returned by isRequired; the control does not act on it.
        /// </summary>
        private bool required = false;

        internal delegate void EditLink_ClickedHandler(FieldValueKey key);
        internal event EditLink_ClickedHandler EditLink_Clicked;

        internal delegate void SaveLink_ClickedHandler(FieldValueKey key);
        internal event SaveLink_ClickedHandler SaveLink_Clicked;

        internal delegate void CancelLink_ClickedHandler(FieldValueKey key);
        internal event CancelLink_ClickedHandler CancelLink_Clicked;

        /// <summary>
        /// Leaves the key unset until setKey is called, so events pass null until then.
        /// </summary>
        public FieldValueEditableCheckboxControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The key given here is what getKey returns and what every event passes.
        /// </summary>
        internal FieldValueEditableCheckboxControl(FieldValueKey key) : this()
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

        /// <summary>
        /// The text and the check box are independent, so setting one does not update the other.
        /// The host must keep them in step.
        /// </summary>
        public void setFieldValueLabel(string value)
        {
            lblFieldValue.Text = value;
        }

        public string getFieldValueLabel()
        {
            return lblFieldValue.Text;
        }

        public void setFieldValueCheckbox(bool value)
        {
            chkFieldValue.Checked = value;
        }

        public bool getFieldValueCheckbox()
        {
            return chkFieldValue.Checked;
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

        /// <summary>
        /// A hover shows Edit only in view mode; a visible Save link means edit mode is active.
        /// </summary>
        private void FieldValueEditableCheckboxControl_MouseHover(object sender, EventArgs e)
        {
            if (!linkSave.Visible)
                linkEdit.Visible = true;
        }

        private void FieldValueEditableCheckboxControl_Leave(object sender, EventArgs e)
        {
            // This hides Edit once focus leaves the control, so Edit does not linger after the
            // user moves on.
            linkEdit.Visible = false;
        }

        /// <summary>
        /// Edit mode: the check box with Save or Cancel in place of the Yes/No text and Edit.
        /// </summary>
        public void showControls()
        {
            setModeVisibility(true);
        }

        public void hideControls()
        {
            setModeVisibility(false);
            // After editing ends, Edit stays visible at once, whereas on first load it appears
            // only on hover.
            linkEdit.Visible = true;
        }

        /// <summary>
        /// All mode visibility is set in one place so the two modes never mix. Edit is always
        /// hidden here, and hideControls turns it back on.
        /// </summary>
        private void setModeVisibility(bool edit)
        {
            linkEdit.Visible = false;
            linkSave.Visible = edit;
            linkCancel.Visible = edit;
            lblOr.Visible = edit;
            chkFieldValue.Visible = edit;
            lblFieldValue.Visible = !edit;
        }
    }
}
