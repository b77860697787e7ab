namespace CrmDemo
{
    partial class frmConvertLead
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
            this.lblLead = new System.Windows.Forms.Label();
            this.lblLeadName = new System.Windows.Forms.Label();
            this.lblRecordOwner = new System.Windows.Forms.Label();
            this.cboRecordOwner = new System.Windows.Forms.ComboBox();
            this.chkDoNotCreateOpportunity = new System.Windows.Forms.CheckBox();
            this.lblOpportunityName = new System.Windows.Forms.Label();
            this.txtOpportunityName = new System.Windows.Forms.TextBox();
            this.lblClosingDate = new System.Windows.Forms.Label();
            this.dtpClosingDate = new System.Windows.Forms.DateTimePicker();
            this.lblStage = new System.Windows.Forms.Label();
            this.cboStage = new System.Windows.Forms.ComboBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblContactRole = new System.Windows.Forms.Label();
            this.cboContactRole = new System.Windows.Forms.ComboBox();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLead
            // 
            this.lblLead.AutoSize = true;
            this.lblLead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLead.Location = new System.Drawing.Point(12, 15);
            this.lblLead.Name = "lblLead";
            this.lblLead.Size = new System.Drawing.Size(35, 13);
            this.lblLead.Text = "Lead:";
            // 
            // lblLeadName
            // 
            this.lblLeadName.AutoSize = true;
            this.lblLeadName.Location = new System.Drawing.Point(140, 15);
            this.lblLeadName.Name = "lblLeadName";
            this.lblLeadName.Size = new System.Drawing.Size(0, 13);
            this.lblLeadName.Text = "";
            // 
            // lblRecordOwner
            // 
            this.lblRecordOwner.AutoSize = true;
            this.lblRecordOwner.Location = new System.Drawing.Point(12, 45);
            this.lblRecordOwner.Name = "lblRecordOwner";
            this.lblRecordOwner.Size = new System.Drawing.Size(91, 13);
            this.lblRecordOwner.Text = "Record Owner:";
            // 
            // cboRecordOwner
            // 
            this.cboRecordOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRecordOwner.FormattingEnabled = true;
            this.cboRecordOwner.Location = new System.Drawing.Point(140, 42);
            this.cboRecordOwner.Name = "cboRecordOwner";
            this.cboRecordOwner.Size = new System.Drawing.Size(220, 21);
            // 
            // chkDoNotCreateOpportunity
            // 
            this.chkDoNotCreateOpportunity.AutoSize = true;
            this.chkDoNotCreateOpportunity.Location = new System.Drawing.Point(12, 75);
            this.chkDoNotCreateOpportunity.Name = "chkDoNotCreateOpportunity";
            this.chkDoNotCreateOpportunity.Size = new System.Drawing.Size(302, 17);
            this.chkDoNotCreateOpportunity.Text = "Do not create a new opportunity upon conversion";
            this.chkDoNotCreateOpportunity.UseVisualStyleBackColor = true;
            this.chkDoNotCreateOpportunity.CheckedChanged += new System.EventHandler(this.chkDoNotCreateOpportunity_CheckedChanged);
            // 
            // lblOpportunityName
            // 
            this.lblOpportunityName.AutoSize = true;
            this.lblOpportunityName.Location = new System.Drawing.Point(12, 105);
            this.lblOpportunityName.Name = "lblOpportunityName";
            this.lblOpportunityName.Size = new System.Drawing.Size(119, 13);
            this.lblOpportunityName.Text = "Opportunity Name:";
            // 
            // txtOpportunityName
            // 
            this.txtOpportunityName.Location = new System.Drawing.Point(140, 102);
            this.txtOpportunityName.MaxLength = 100;
            this.txtOpportunityName.Name = "txtOpportunityName";
            this.txtOpportunityName.Size = new System.Drawing.Size(220, 20);
            // 
            // lblClosingDate
            // 
            this.lblClosingDate.AutoSize = true;
            this.lblClosingDate.Location = new System.Drawing.Point(12, 132);
            this.lblClosingDate.Name = "lblClosingDate";
            this.lblClosingDate.Size = new System.Drawing.Size(91, 13);
            this.lblClosingDate.Text = "Closing Date:";
            // 
            // dtpClosingDate
            // 
            this.dtpClosingDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpClosingDate.Location = new System.Drawing.Point(140, 129);
            this.dtpClosingDate.Name = "dtpClosingDate";
            this.dtpClosingDate.Size = new System.Drawing.Size(120, 20);
            // 
            // lblStage
            // 
            this.lblStage.AutoSize = true;
            this.lblStage.Location = new System.Drawing.Point(12, 159);
            this.lblStage.Name = "lblStage";
            this.lblStage.Size = new System.Drawing.Size(42, 13);
            this.lblStage.Text = "Stage:";
            // 
            // cboStage
            // 
            this.cboStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStage.FormattingEnabled = true;
            this.cboStage.Location = new System.Drawing.Point(140, 156);
            this.cboStage.Name = "cboStage";
            this.cboStage.Size = new System.Drawing.Size(220, 21);
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(12, 186);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(49, 13);
            this.lblAmount.Text = "Amount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(140, 183);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 20);
            // 
            // lblContactRole
            // 
            this.lblContactRole.AutoSize = true;
            this.lblContactRole.Location = new System.Drawing.Point(12, 213);
            this.lblContactRole.Name = "lblContactRole";
            this.lblContactRole.Size = new System.Drawing.Size(91, 13);
            this.lblContactRole.Text = "Contact Role:";
            // 
            // cboContactRole
            // 
            this.cboContactRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContactRole.FormattingEnabled = true;
            this.cboContactRole.Items.AddRange(new object[] {
            "Developer/Evaluator",
            "Decision Maker",
            "Purchasing",
            "Executive Sponsor",
            "Engineering Lead",
            "Economic Decision Maker",
            "Product Management"});
            this.cboContactRole.Location = new System.Drawing.Point(140, 210);
            this.cboContactRole.Name = "cboContactRole";
            this.cboContactRole.Size = new System.Drawing.Size(220, 21);
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(204, 250);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 23);
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(285, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmConvertLead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 285);
            this.Controls.Add(this.lblLead);
            this.Controls.Add(this.lblLeadName);
            this.Controls.Add(this.lblRecordOwner);
            this.Controls.Add(this.cboRecordOwner);
            this.Controls.Add(this.chkDoNotCreateOpportunity);
            this.Controls.Add(this.lblOpportunityName);
            this.Controls.Add(this.txtOpportunityName);
            this.Controls.Add(this.lblClosingDate);
            this.Controls.Add(this.dtpClosingDate);
            this.Controls.Add(this.lblStage);
            this.Controls.Add(this.cboStage);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblContactRole);
            this.Controls.Add(this.cboContactRole);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConvertLead";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Convert Lead";
            this.Load += new System.EventHandler(this.frmConvertLead_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLead;
        private System.Windows.Forms.Label lblLeadName;
        private System.Windows.Forms.Label lblRecordOwner;
        private System.Windows.Forms.ComboBox cboRecordOwner;
        private System.Windows.Forms.CheckBox chkDoNotCreateOpportunity;
        private System.Windows.Forms.Label lblOpportunityName;
        private System.Windows.Forms.TextBox txtOpportunityName;
        private System.Windows.Forms.Label lblClosingDate;
        private System.Windows.Forms.DateTimePicker dtpClosingDate;
        private System.Windows.Forms.Label lblStage;
        private System.Windows.Forms.ComboBox cboStage;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblContactRole;
        private System.Windows.Forms.ComboBox cboContactRole;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnCancel;
    }
}
