/*
 * Hosts one editable field value that switches between a read-only display box and an editable
 * text box, with Edit, Save and Cancel links beside them. Each link click and each click on the
 * display box raises an internal event carrying the control's key. The control never changes mode
 * on its own after a click; the host reacts to the event and calls showControls, hideControls or
 * hideAllControls. All child controls start hidden, so nothing shows until one of those methods is
 * called.
 */
using System;
using System.Windows.Forms;
using CrmDemo.DataModel;
namespace CrmDemo.Controls
{
    public partial class FieldValueEditableControl4 : UserControl
    {
        /// <summary>
        /// Passed as the only argument of every raised event so the host can tell which field was
        /// clicked; the parameterless constructor leaves it at its default until setKey is called.
        /// </summary>
        private FieldValueKey key;
        /// <summary>
        /// Index, field name and the two flags are stored for the host; nothing else in this class
        /// reads them.
        /// </summary>
        private int index;
        private string fieldName;
        private bool exist = false;
        private bool required = false;
        public FieldValueEditableControl4()
        {
            InitializeComponent();
        }

        internal FieldValueEditableControl4(FieldValueKey key) {
            InitializeComponent();
            this.key = key;
        }

        internal FieldValueKey getKey()
        {
            return key;
        }

        internal void setKey(FieldValueKey key)
        {
            this.key = key;
        }

        public int getIndex()
        {
            return this.index;
        }

        public void setIndex(int i)
        {
            this.index = i;
        }

        public string getFieldName() {
            return fieldName;
        }

        public void setFieldName(String fieldName)
        {
            this.fieldName = fieldName;
        }

        public void setIsExist(bool value)
        {
            this.exist = value;
        }

        public bool isExist()
        {
            return exist;
        }

        public void setRequired(bool value)
        {
            this.required = value;
        }

        public bool isRequired()
        {
            return required;
        }

        #region Actions
        private void linkSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copying the event to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation; the other three handlers follow the
            // same pattern.
            SaveLink_ClickedHandler ev = SaveLink_Clicked;

            if (ev != null)
            {
                // With no subscriber the click does nothing, and the control stays in its current
                // mode.
                ev(key);
            }            
        }

        private void linkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EditLink_ClickedHandler ev = EditLink_Clicked;

            if (ev != null)
            {
                ev(key);
            }            
        }

        private void linkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CancelLink_ClickedHandler ev = CancelLink_Clicked;

            if (ev != null)
            {
                ev(key);
            }
        }

        private void lblFieldValue_Click(object sender, EventArgs e)
        {
            FieldValueLabel_ClickedHandler ev = FieldValueLabel_Clicked;

            if (ev != null)
            {
                ev(key);
            }     
        }
        #endregion Actions

        /// <summary>
        /// Only the display box changes; the host must copy values into the text box itself, for
        /// example with setFieldValueTextbox before showControls.
        /// </summary>
        public void setFieldValueLabel(string value)
        {
            this.lblFieldValue.Text = value;
        }

        public void setFieldValueTextbox(string value) {
            this.txtFieldValue.Text = value;
        }

        public string getFielValueLabel()
        {
            return this.lblFieldValue.Text;
        }

        public string getFieldValueTextbox()
        {
            return this.txtFieldValue.Text;
        }        

        private void FieldValueEditableControl_MouseHover(object sender, EventArgs e)
        {
            // Save is visible only in edit mode, so hovering there never shows Edit next to Save
            // and Cancel.
            if ( !linkSave.Visible )
                linkEdit.Visible = true;
        }

        private void FieldValueEditableControl_MouseEnter(object sender, EventArgs e)
        {
        }

        private void FieldValueEditableControl_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Edit mode, showing the text box with the Save or Cancel links.
        /// </summary>
        public void showControls()
        {
            linkEdit.Visible = false;
            linkSave.Visible = true;
            linkCancel.Visible = true;
            lblFieldValue.Visible = false;
            txtFieldValue.Visible = true;
            lblOr.Visible = true;            
        }

        public void hideControls()
        {
            linkEdit.Visible = true;
            linkSave.Visible = false;
            linkCancel.Visible = false;
            lblFieldValue.Visible = true;
            txtFieldValue.Visible = false;
            lblOr.Visible = false;
        }

        /// <summary>
        /// Even after this, hovering brings Edit back, because Save is hidden.
        /// </summary>
        public void hideAllControls()
        {
            linkEdit.Visible = false;
            linkSave.Visible = false;
            linkCancel.Visible = false;
            lblFieldValue.Visible = true;
            txtFieldValue.Visible = false;
            lblOr.Visible = false;
        }

        public void hideEditControl()
        {
            linkEdit.Visible = false;
        }

        public void showEditControl()
        {
            linkEdit.Visible = true;
        }

        private void FieldValueEditableControl_Leave(object sender, EventArgs e)
        {
            // Only the Edit link is hidden; an open edit mode stays open.
            linkEdit.Visible = false;
        }
    }
}
