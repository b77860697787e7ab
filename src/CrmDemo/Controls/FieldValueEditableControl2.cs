using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo.Controls
{
    /// <summary>
    /// Inline editor for one field picked from a list. A read-only text box shows the value, and a
    /// drop-down list replaces it in edit mode. Every event passes this control's key.
    /// </summary>
    public partial class FieldValueEditableControl2 : UserControl
    {
        private FieldValueKey key;
        private string fieldName;
        private bool required = false;
        // True between showControls and hideControls, so only a selection made while editing
        // raises Combo_Changed (Cancel empties the combo after leaving edit mode).
        private bool editing = false;

        internal delegate void EditLink_ClickedHandler(FieldValueKey key);
        internal event EditLink_ClickedHandler EditLink_Clicked;

        internal delegate void SaveLink_ClickedHandler(FieldValueKey key);
        internal event SaveLink_ClickedHandler SaveLink_Clicked;

        internal delegate void CancelLink_ClickedHandler(FieldValueKey key);
        internal event CancelLink_ClickedHandler CancelLink_Clicked;

        internal delegate void Combo_ChangedHandler(FieldValueKey key);
        internal event Combo_ChangedHandler Combo_Changed;

        public FieldValueEditableControl2()
        {
            InitializeComponent();
        }

        internal FieldValueEditableControl2(FieldValueKey key) : this()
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
        /// Replaces the list items. The shown value is not changed.
        /// </summary>
        public void populateCombo(List<string> items)
        {
            cboFieldValue.Items.Clear();
            if (items == null)
                return;
            foreach (string item in items)
            {
                if (item != null)
                    cboFieldValue.Items.Add(item);
            }
        }

        public void setFieldValueLabel(string value)
        {
            lblFieldValue.Text = value;
        }

        public string getFieldValueLabel()
        {
            return lblFieldValue.Text;
        }

        /// <summary>
        /// Selects the item with exactly this text; a value not in the list (or "" or null) leaves
        /// nothing selected.
        /// </summary>
        public void setFieldValueCombo(string value)
        {
            cboFieldValue.SelectedIndex = value == null ? -1 : cboFieldValue.Items.IndexOf(value);
        }

        /// <summary>
        /// The selected item's text, or "" when nothing is selected; never null.
        /// </summary>
        public string getFieldValueCombobox()
        {
            return cboFieldValue.SelectedItem == null ? "" : cboFieldValue.SelectedItem.ToString();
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

        private void cboFieldValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            Combo_ChangedHandler handler = Combo_Changed;
            if (editing && handler != null)
                handler(key);
        }

        /// <summary>
        /// Save is visible only in edit mode, so hovering shows Edit just while the value is
        /// read-only.
        /// </summary>
        private void FieldValueEditableControl2_MouseHover(object sender, EventArgs e)
        {
            if (!linkSave.Visible)
                linkEdit.Visible = true;
        }

        private void FieldValueEditableControl2_Leave(object sender, EventArgs e)
        {
            linkEdit.Visible = false;
        }

        /// <summary>
        /// Edit mode: the list with Save or Cancel in place of the value and Edit.
        /// </summary>
        public void showControls()
        {
            setModeVisibility(true);
        }

        /// <summary>
        /// Read-only view with Edit shown.
        /// </summary>
        public void hideControls()
        {
            setModeVisibility(false);
            linkEdit.Visible = true;
        }

        /// <summary>
        /// Read-only view without Edit; hover brings Edit back.
        /// </summary>
        public void hideAllControls()
        {
            setModeVisibility(false);
        }

        public void hideEditControl()
        {
            linkEdit.Visible = false;
        }

        private void setModeVisibility(bool edit)
        {
            editing = edit;
            linkEdit.Visible = false;
            linkSave.Visible = edit;
            linkCancel.Visible = edit;
            lblOr.Visible = edit;
            cboFieldValue.Visible = edit;
            lblFieldValue.Visible = !edit;
        }
    }
}
