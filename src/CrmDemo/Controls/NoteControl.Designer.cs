namespace CrmDemo.Controls
{
    partial class NoteControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblNoteTitle = new System.Windows.Forms.Label();
            this.lblNoteContent = new System.Windows.Forms.Label();
            this.flpFooter = new System.Windows.Forms.FlowLayoutPanel();
            this.lblBy = new System.Windows.Forms.Label();
            this.linkWrittenBy = new System.Windows.Forms.LinkLabel();
            this.lblOn = new System.Windows.Forms.Label();
            this.lblDateModified = new System.Windows.Forms.Label();
            this.linkMore = new System.Windows.Forms.LinkLabel();
            this.linkEdit = new System.Windows.Forms.LinkLabel();
            this.linkDel = new System.Windows.Forms.LinkLabel();
            this.flpFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNoteTitle
            // 
            this.lblNoteTitle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.lblNoteTitle.Location = new System.Drawing.Point(6, 6);
            this.lblNoteTitle.Name = "lblNoteTitle";
            this.lblNoteTitle.Size = new System.Drawing.Size(580, 15);
            this.lblNoteTitle.TabIndex = 2;
            // 
            // lblNoteContent
            // 
            this.lblNoteContent.Location = new System.Drawing.Point(6, 6);
            this.lblNoteContent.Name = "lblNoteContent";
            this.lblNoteContent.Size = new System.Drawing.Size(580, 15);
            this.lblNoteContent.TabIndex = 0;
            // 
            // flpFooter
            // 
            this.flpFooter.Controls.Add(this.lblBy);
            this.flpFooter.Controls.Add(this.linkWrittenBy);
            this.flpFooter.Controls.Add(this.lblOn);
            this.flpFooter.Controls.Add(this.lblDateModified);
            this.flpFooter.Controls.Add(this.linkMore);
            this.flpFooter.Controls.Add(this.linkEdit);
            this.flpFooter.Controls.Add(this.linkDel);
            this.flpFooter.Location = new System.Drawing.Point(3, 23);
            this.flpFooter.Name = "flpFooter";
            this.flpFooter.Size = new System.Drawing.Size(583, 20);
            this.flpFooter.TabIndex = 1;
            this.flpFooter.WrapContents = false;
            // 
            // lblBy
            // 
            this.lblBy.AutoSize = true;
            this.lblBy.ForeColor = System.Drawing.Color.Gray;
            this.lblBy.Name = "lblBy";
            this.lblBy.TabIndex = 0;
            this.lblBy.Text = "by";
            // 
            // linkWrittenBy
            // 
            this.linkWrittenBy.AutoSize = true;
            this.linkWrittenBy.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkWrittenBy.Name = "linkWrittenBy";
            this.linkWrittenBy.TabIndex = 1;
            this.linkWrittenBy.TabStop = true;
            this.linkWrittenBy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWrittenBy_LinkClicked);
            // 
            // lblOn
            // 
            this.lblOn.AutoSize = true;
            this.lblOn.ForeColor = System.Drawing.Color.Gray;
            this.lblOn.Name = "lblOn";
            this.lblOn.TabIndex = 2;
            this.lblOn.Text = "on";
            // 
            // lblDateModified
            // 
            this.lblDateModified.AutoSize = true;
            this.lblDateModified.ForeColor = System.Drawing.Color.Gray;
            this.lblDateModified.Name = "lblDateModified";
            this.lblDateModified.TabIndex = 3;
            // 
            // linkMore
            // 
            this.linkMore.AutoSize = true;
            this.linkMore.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkMore.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.linkMore.Name = "linkMore";
            this.linkMore.TabIndex = 4;
            this.linkMore.TabStop = true;
            this.linkMore.Text = "More";
            this.linkMore.Visible = false;
            this.linkMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMore_LinkClicked);
            // 
            // linkEdit
            // 
            this.linkEdit.AutoSize = true;
            this.linkEdit.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkEdit.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.linkEdit.Name = "linkEdit";
            this.linkEdit.TabIndex = 5;
            this.linkEdit.TabStop = true;
            this.linkEdit.Text = "Edit";
            this.linkEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEdit_LinkClicked);
            // 
            // linkDel
            // 
            this.linkDel.AutoSize = true;
            this.linkDel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkDel.Name = "linkDel";
            this.linkDel.TabIndex = 6;
            this.linkDel.TabStop = true;
            this.linkDel.Text = "Delete";
            this.linkDel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDel_LinkClicked);
            // 
            // NoteControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblNoteTitle);
            this.Controls.Add(this.lblNoteContent);
            this.Controls.Add(this.flpFooter);
            this.Name = "NoteControl";
            this.Size = new System.Drawing.Size(592, 50);
            this.flpFooter.ResumeLayout(false);
            this.flpFooter.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblNoteTitle;
        private System.Windows.Forms.Label lblNoteContent;
        private System.Windows.Forms.FlowLayoutPanel flpFooter;
        private System.Windows.Forms.Label lblBy;
        private System.Windows.Forms.LinkLabel linkWrittenBy;
        private System.Windows.Forms.Label lblOn;
        private System.Windows.Forms.Label lblDateModified;
        private System.Windows.Forms.LinkLabel linkMore;
        private System.Windows.Forms.LinkLabel linkEdit;
        private System.Windows.Forms.LinkLabel linkDel;
    }
}
