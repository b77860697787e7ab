/*
 * Shows one field value as read-only text that can be switched into an editable text box with Save
 * and Cancel links. The control never saves or cancels anything itself: each link click is
 * forwarded as an event carrying the stored key, and the owner then calls showControls or
 * hideControls to change mode. Index, field name, existence and required flags are only held here
 * for the owner to read back. Hovering reveals the Edit link only while not editing, and losing
 * focus hides it again.
 */
using System;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo.Controls
{
    public partial class FieldValueEditableControl : UserControl
    {
        /// <summary>
        /// Held only for the owner through setIndex and getIndex; this class never uses it itself.
        /// </summary>
        private int index = 0;
        private Boolean exist = false;
        private FieldValueKey key;
        private string fieldName;
        private Boolean required = false;

        /// <summary>
        /// Every event passes the key stored at click time, not the control. That key stays at its
        /// default unless the keyed constructor or setKey supplied one.
        /// </summary>
        internal delegate void FieldValueLabel_ClickedHandler(FieldValueKey key);
        internal event FieldValueLabel_ClickedHandler FieldValueLabel_Clicked;

        internal delegate void EditLink_ClickedHandler(FieldValueKey key);
        internal event EditLink_ClickedHandler EditLink_Clicked;
        
        internal delegate void SaveLink_ClickedHandler(FieldValueKey key);
        internal event SaveLink_ClickedHandler SaveLink_Clicked;
        
        internal delegate void CancelLink_ClickedHandler(FieldValueKey key);
        internal event CancelLink_ClickedHandler CancelLink_Clicked;

        public FieldValueEditableControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keyed constructor; the parameterless one exists for the designer and leaves the key
        /// unset.
        /// </summary>
        internal FieldValueEditableControl(FieldValueKey key)
        {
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
            return index;
        }
        public void setIndex(int i)
        {
            index = i;
        }

        public string getFieldName()
        {
            return fieldName;
        }
        public void setFieldName(string fieldName)
        {
            this.fieldName = fieldName;
        }
        public void setIsExist(Boolean value)
        {
            exist = value;
        }
        public Boolean isExist()
        {
            return exist;
        }

        public void setRequired(Boolean value)
        {
            required = value;
        }
        public Boolean isRequired()
        {
            return required;
        }
        /// <summary>
        /// Switching to multiline also lets the vertical scroll bar set in the designer take
        /// effect. Height 30 allows about two lines, and disableMultiline restores the designer
        /// height of 20.
        /// </summary>
        public void enableMultiline()
        {
            txtFieldValue.Multiline = true;
            txtFieldValue.Height = 30;
        }
        public void disableMultiline()
        {
            txtFieldValue.Multiline = false;
            txtFieldValue.Height = 20;
        }
        
        /// <summary>
        /// With no subscriber the click does nothing, and the control stays in whatever mode it is
        /// in.
        /// </summary>
        private void linkSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (SaveLink_Clicked != null)
            {
                SaveLink_Clicked(key);
            }
        }

        private void linkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (EditLink_Clicked != null)
            {
                EditLink_Clicked(key);
            }
        }

        private void linkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (CancelLink_Clicked != null)
            {
                CancelLink_Clicked(key);
            }
        }

        private void lblFieldValue_Click(object sender, EventArgs e)
        {
            if (FieldValueLabel_Clicked != null)
            {
                FieldValueLabel_Clicked(key);
            }
        }
              
        /// <summary>
        /// The display text and the edit text are stored separately. Nothing here copies one into
        /// the other, so each mode shows whatever its box was last given.
        /// </summary>
        public void setFieldValueLabel(string value)
        {
            lblFieldValue.Text = value;
        }
        public void setFieldValueTextbox(string value)
        {
            txtFieldValue.Text = value;
        }

        public String getFielValueLabel()
        {
            return lblFieldValue.Text;
        }
        public String getFieldValueTextbox()
        {
            return txtFieldValue.Text;
        }
            
        /// <summary>
        /// A visible Save link marks edit mode, and in that mode the Edit link must stay hidden.
        /// </summary>
        private void FieldValueEditableControl_MouseHover(object sender, EventArgs e)
        {
            if (!linkSave.Visible)
                linkEdit.Visible = true;
        }

        private void FieldValueEditableControl_MouseEnter(object sender, EventArgs e)
        {
        }

        private void FieldValueEditableControl_MouseLeave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Edit mode: swaps the read-only box for the text box and shows Save, the "or" label and
        /// Cancel. Save's visibility is what the hover handler checks.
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
        /// Same as hideControls except the Edit link also stays hidden, so the value is shown with
        /// no way to start editing until hover or showEditControl.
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

        /// <summary>
        /// Hides Edit when focus moves elsewhere; in edit mode it is already hidden.
        /// </summary>
        private void FieldValueEditableControl_Leave(object sender, EventArgs e)
        {
            linkEdit.Visible = false;
        }

        private void FieldValueEditableControl_Load(object sender, EventArgs e)
        {

        }

    }
}
