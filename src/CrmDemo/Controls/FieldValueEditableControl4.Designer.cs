using System.Windows.Forms;
using CrmDemo.DataModel;
namespace CrmDemo.Controls
{
    partial class FieldValueEditableControl4
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.txtFieldValue = new System.Windows.Forms.TextBox();
            this.linkCancel = new System.Windows.Forms.LinkLabel();
            this.linkSave = new System.Windows.Forms.LinkLabel();
            this.lblOr = new System.Windows.Forms.Label();
            this.linkEdit = new System.Windows.Forms.LinkLabel();
            this.lblFieldValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtFieldValue
            // 
            this.txtFieldValue.Location = new System.Drawing.Point(30, 7);
            this.txtFieldValue.Name = "txtFieldValue";
            this.txtFieldValue.Size = new System.Drawing.Size(573, 20);
            this.txtFieldValue.TabIndex = 17;
            this.txtFieldValue.Visible = false;
            // 
            // linkCancel
            // 
            this.linkCancel.AutoSize = true;
            this.linkCancel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkCancel.Location = new System.Drawing.Point(664, 7);
            this.linkCancel.Name = "linkCancel";
            this.linkCancel.Size = new System.Drawing.Size(40, 13);
            this.linkCancel.TabIndex = 16;
            this.linkCancel.TabStop = true;
            this.linkCancel.Text = "Cancel";
            this.linkCancel.Visible = false;
            this.linkCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCancel_LinkClicked);
            // 
            // linkSave
            // 
            this.linkSave.AutoSize = true;
            this.linkSave.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkSave.Location = new System.Drawing.Point(619, 7);
            this.linkSave.Name = "linkSave";
            this.linkSave.Size = new System.Drawing.Size(32, 13);
            this.linkSave.TabIndex = 15;
            this.linkSave.TabStop = true;
            this.linkSave.Text = "Save";
            this.linkSave.Visible = false;
            this.linkSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSave_LinkClicked);
            // 
            // lblOr
            // 
            this.lblOr.AutoSize = true;
            this.lblOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOr.Location = new System.Drawing.Point(650, 6);
            this.lblOr.Name = "lblOr";
            this.lblOr.Size = new System.Drawing.Size(18, 13);
            this.lblOr.TabIndex = 14;
            this.lblOr.Text = "or";
            this.lblOr.Visible = false;
            // 
            // linkEdit
            // 
            this.linkEdit.AutoSize = true;
            this.linkEdit.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkEdit.Location = new System.Drawing.Point(702, 7);
            this.linkEdit.Name = "linkEdit";
            this.linkEdit.Size = new System.Drawing.Size(25, 13);
            this.linkEdit.TabIndex = 13;
            this.linkEdit.TabStop = true;
            this.linkEdit.Text = "Edit";
            this.linkEdit.Visible = false;
            this.linkEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEdit_LinkClicked);
            // 
            // lblFieldValue
            // 
            this.lblFieldValue.Location = new System.Drawing.Point(12, 7);
            this.lblFieldValue.Name = "lblFieldValue";
            this.lblFieldValue.ReadOnly = true;
            this.lblFieldValue.Size = new System.Drawing.Size(573, 20);
            this.lblFieldValue.TabIndex = 18;
            this.lblFieldValue.Visible = false;
            this.lblFieldValue.Click += new System.EventHandler(this.lblFieldValue_Click);
            this.lblFieldValue.MouseHover += new System.EventHandler(this.FieldValueEditableControl_MouseHover);
            // 
            // FieldValueEditableControl4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFieldValue);
            this.Controls.Add(this.txtFieldValue);
            this.Controls.Add(this.linkCancel);
            this.Controls.Add(this.linkSave);
            this.Controls.Add(this.lblOr);
            this.Controls.Add(this.linkEdit);
            this.Name = "FieldValueEditableControl4";
            this.Size = new System.Drawing.Size(730, 47);
            this.Leave += new System.EventHandler(this.FieldValueEditableControl_Leave);
            this.MouseHover += new System.EventHandler(this.FieldValueEditableControl_MouseHover);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal delegate void FieldValueLabel_ClickedHandler(FieldValueKey key);
        internal delegate void EditLink_ClickedHandler(FieldValueKey key);
        internal delegate void SaveLink_ClickedHandler(FieldValueKey key);
        internal delegate void CancelLink_ClickedHandler(FieldValueKey key);

        internal event FieldValueLabel_ClickedHandler FieldValueLabel_Clicked = null;
        internal event EditLink_ClickedHandler EditLink_Clicked = null;
        internal event SaveLink_ClickedHandler SaveLink_Clicked = null;
        internal event CancelLink_ClickedHandler CancelLink_Clicked = null;

        private TextBox txtFieldValue;
        private LinkLabel linkCancel;
        private LinkLabel linkSave;
        private Label lblOr;
        private LinkLabel linkEdit;
        private TextBox lblFieldValue;
    }
}
