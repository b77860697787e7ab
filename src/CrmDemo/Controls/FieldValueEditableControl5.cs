/*
 * Shows one field value in a read-only text box and, on demand, swaps it for a short-format date
 * picker with Save, "or" and Cancel links. Clicks on the Edit, Save and Cancel links are not
 * handled here; each raises an event carrying the stored key, and the subscriber decides when to
 * call showControls, hideControls or hideAllControls to switch modes. The index, exist, field name
 * and required values are only stored for the caller. The text box and the picker hold their text
 * separately, so the caller must copy a value across when moving between modes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo.Controls
{
    public class FieldValueEditableControl5 : UserControl
    {

        /// <summary>
        /// Each event passes the instance's key, so one subscriber attached to many instances can
        /// tell which field was clicked.
        /// </summary>
        internal delegate void EditLink_ClickedHandler(FieldValueKey key);
        internal event EditLink_ClickedHandler EditLink_Clicked;

        internal delegate void SaveLink_ClickedHandler(FieldValueKey key);
        internal event SaveLink_ClickedHandler SaveLink_Clicked;

        internal delegate void CancelLink_ClickedHandler(FieldValueKey key);
        internal event CancelLink_ClickedHandler CancelLink_Clicked;

        /// <summary>
        /// These four fields are only written and read through the accessor pairs below; nothing
        /// else in this class consults them.
        /// </summary>
        private int index;
        private bool exist;
        private FieldValueKey key;
        private string fieldName;
        private bool required;

        public FieldValueEditableControl5()

        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

        }

        /// <summary>
        /// Unlike the parameterless constructor, which leaves key at its default until setKey is
        /// called, this one stores the key straight away.
        /// </summary>
        internal FieldValueEditableControl5(FieldValueKey key)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            this.key = key;
        }

        internal FieldValueKey getKey()
        {
            return this.key;
        }

        internal void setKey(FieldValueKey key)
        {
            this.key = key;
        }

        public int getIndex()
        {
            return this.index;
        }

        public void setIndex(int i )
        {
            this.index = i;
        }

        public string getFieldName()
        {
            return this.fieldName;
        }

        public void setFieldName(string fieldName)
        {
            this.fieldName = fieldName;
        }

        public void setIsExist(bool value)
        {
            this.exist = value;

        }
        public bool isExist()
        {
            return this.exist;
        }


        public void setRequired(bool value)
        {
            this.required = value;

        }
        public bool isRequired()
        {
            return this.required;
        }

        private void linkSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copying the event to a local before the null check keeps the call from failing if
            // the last subscriber detaches in between; with no subscribers the click does nothing.
            SaveLink_ClickedHandler handler = SaveLink_Clicked;
            if (handler != null)
            {
            handler(key);
            }
            
        }

        private void linkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EditLink_ClickedHandler handler = EditLink_Clicked;
            if (handler != null)
            {
            handler(this.key);
            }
        }

        private void linkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CancelLink_ClickedHandler handler = CancelLink_Clicked;
            if (handler != null)
            {
            handler(key);
            }
        }

        public void setFieldValueLabel(String value)
        {
            this.lblFieldValue.Text = value;
           
        }

        
        /// <summary>
        /// Writes only the picker's Text; the read-only text box keeps its old text until
        /// setFieldValueLabel is called.
        /// </summary>
        public void setFieldValueDateTimePicker(String value)
        {
            this.dtpFieldValue.Text = value;
        }
        
        
        
        public String getFielValueLabel()
        {
            return this.lblFieldValue.Text;
        }

        public String getFieldValueDateTimePicker()
        {
            return this.dtpFieldValue.Text;
        }

        /// <summary>
        /// A visible Save link means edit mode is on, so Edit is shown on hover only while the
        /// control is in display mode.
        /// </summary>
        private void FieldValueEditableControl5_MouseHover(object sender, EventArgs e)
        {
            if (!this.linkSave.Visible)
                linkEdit.Visible = true;
        }

        /// <summary>
        /// Hides Edit when focus leaves, even in display mode, so it returns only on the next
        /// hover.
        /// </summary>
        private void FieldValueEditableControl5_Leave(object sender, EventArgs e)
        {
            linkEdit.Visible = false;
        }

        /// <summary>
        /// Enters edit mode: the picker replaces the text box and Save/or/Cancel replace Edit.
        /// </summary>
        public void showControls()
        {
            linkEdit.Visible = false;
            linkSave.Visible = true;
            linkCancel.Visible = true;
            lblFieldValue.Visible = false;
            dtpFieldValue.Visible = true;
            lblOr.Visible = true;

        }

        /// <summary>
        /// Returns to display mode with Edit left visible, whereas hideAllControls below does the
        /// same but also hides Edit.
        /// </summary>
        public void hideControls()
        {
            linkEdit.Visible = true; ;
            linkSave.Visible = false;
            linkCancel.Visible = false;
            lblFieldValue.Visible = true;
            dtpFieldValue.Visible = false;
            lblOr.Visible = false;
        }

        public void hideAllControls()
        {
            linkEdit.Visible = false;
            linkSave.Visible = false;
            linkCancel.Visible = false;
            lblFieldValue.Visible = true;
            dtpFieldValue.Visible = false;
            lblOr.Visible = false;
        }

        public void hideEditControl()
        {
            linkEdit.Visible =  false;
        }

        public void showEditControl()
        {
            linkEdit.Visible =  true;
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.linkCancel = new System.Windows.Forms.LinkLabel();
            this.linkSave = new System.Windows.Forms.LinkLabel();
            this.lblOr = new System.Windows.Forms.Label();
			this.linkEdit = new System.Windows.Forms.LinkLabel();
			this.dtpFieldValue = new System.Windows.Forms.DateTimePicker();
			this.lblFieldValue = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// linkCancel
			// 
			this.linkCancel.AutoSize = true;
			this.linkCancel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkCancel.Location = new System.Drawing.Point(209, 9);
			this.linkCancel.Name = "linkCancel";
			this.linkCancel.Size = new System.Drawing.Size(40, 13);
			this.linkCancel.TabIndex = 14;
			this.linkCancel.TabStop = true;
			this.linkCancel.Text = "Cancel";
			this.linkCancel.Visible = false;
			this.linkCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCancel_LinkClicked);
			// 
			// linkSave
			// 
			this.linkSave.AutoSize = true;
			this.linkSave.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkSave.Location = new System.Drawing.Point(164, 9);
			this.linkSave.Name = "linkSave";
			this.linkSave.Size = new System.Drawing.Size(32, 13);
			this.linkSave.TabIndex = 13;
			this.linkSave.TabStop = true;
			this.linkSave.Text = "Save";
			this.linkSave.Visible = false;
			this.linkSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSave_LinkClicked);
			// 
			// lblOr
			// 
			this.lblOr.AutoSize = true;
			this.lblOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOr.Location = new System.Drawing.Point(195, 8);
			this.lblOr.Name = "lblOr";
			this.lblOr.Size = new System.Drawing.Size(18, 13);
			this.lblOr.TabIndex = 12;
			this.lblOr.Text = "or";
			this.lblOr.Visible = false;
			// 
			// linkEdit
			// 
			this.linkEdit.AutoSize = true;
			this.linkEdit.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkEdit.Location = new System.Drawing.Point(247, 9);
			this.linkEdit.Name = "linkEdit";
			this.linkEdit.Size = new System.Drawing.Size(25, 13);
			this.linkEdit.TabIndex = 11;
			this.linkEdit.TabStop = true;
			this.linkEdit.Text = "Edit";
			this.linkEdit.Visible = false;
			this.linkEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEdit_LinkClicked);
			// 
			// dtpFieldValue
			// 
			this.dtpFieldValue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFieldValue.Location = new System.Drawing.Point(8, 7);
			this.dtpFieldValue.Name = "dtpFieldValue";
			this.dtpFieldValue.Size = new System.Drawing.Size(150, 20);
			this.dtpFieldValue.TabIndex = 15;
			this.dtpFieldValue.Visible = false;
			// 
			// lblFieldValue
			// 
			this.lblFieldValue.Location = new System.Drawing.Point(8, 6);
			this.lblFieldValue.Multiline = true;
			this.lblFieldValue.Name = "lblFieldValue";
			this.lblFieldValue.ReadOnly = true;
			this.lblFieldValue.Size = new System.Drawing.Size(150, 20);
			this.lblFieldValue.TabIndex = 16;
			// 
			// FieldValueEditableControl5
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dtpFieldValue);
			this.Controls.Add(this.linkCancel);
			this.Controls.Add(this.linkSave);
			this.Controls.Add(this.lblOr);
			this.Controls.Add(this.linkEdit);
			this.Controls.Add(this.lblFieldValue);
			this.Name = "FieldValueEditableControl5";
			this.Size = new System.Drawing.Size(280, 41);
			this.Leave += new System.EventHandler(this.FieldValueEditableControl5_Leave);
			this.MouseHover += new System.EventHandler(this.FieldValueEditableControl5_MouseHover);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// lblFieldValue is a multiline read-only TextBox, not a Label, so its text can still be
        /// selected and copied.
        /// </summary>
        private IContainer components = null;
        private LinkLabel linkCancel;
        private LinkLabel linkSave;
        private Label lblOr;
        private LinkLabel linkEdit;
        private DateTimePicker dtpFieldValue;
        private TextBox lblFieldValue;

    }
}
