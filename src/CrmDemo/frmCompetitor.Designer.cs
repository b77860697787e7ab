namespace CrmDemo
{
    partial class frmCompetitor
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCreateCompetitor = new System.Windows.Forms.Label();
            this.lblCompetitorName = new System.Windows.Forms.Label();
            this.txtCompetitorName = new System.Windows.Forms.TextBox();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.txtWebsite = new System.Windows.Forms.TextBox();
            this.lblStrengths = new System.Windows.Forms.Label();
            this.txtStrengths = new System.Windows.Forms.TextBox();
            this.lblWeaknesses = new System.Windows.Forms.Label();
            this.txtWeaknesses = new System.Windows.Forms.TextBox();
            this.lblValidationError = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblCreateCompetitor.AutoSize = true;
            this.lblCreateCompetitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreateCompetitor.Location = new System.Drawing.Point(12, 12);
            this.lblCreateCompetitor.Name = "lblCreateCompetitor";
            this.lblCreateCompetitor.Text = "";
            this.lblCompetitorName.AutoSize = true;
            this.lblCompetitorName.Location = new System.Drawing.Point(12, 41);
            this.lblCompetitorName.Name = "lblCompetitorName";
            this.lblCompetitorName.Text = "*Competitor Name";
            this.txtCompetitorName.Location = new System.Drawing.Point(130, 38);
            this.txtCompetitorName.Name = "txtCompetitorName";
            this.txtCompetitorName.Size = new System.Drawing.Size(200, 20);
            this.txtCompetitorName.TabIndex = 0;
            this.lblWebsite.AutoSize = true;
            this.lblWebsite.Location = new System.Drawing.Point(12, 67);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Text = "Website";
            this.txtWebsite.Location = new System.Drawing.Point(130, 64);
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new System.Drawing.Size(200, 20);
            this.txtWebsite.TabIndex = 1;
            this.lblStrengths.AutoSize = true;
            this.lblStrengths.Location = new System.Drawing.Point(12, 93);
            this.lblStrengths.Name = "lblStrengths";
            this.lblStrengths.Text = "Strengths";
            this.txtStrengths.Multiline = true;
            this.txtStrengths.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStrengths.Location = new System.Drawing.Point(130, 90);
            this.txtStrengths.Name = "txtStrengths";
            this.txtStrengths.Size = new System.Drawing.Size(538, 60);
            this.txtStrengths.TabIndex = 2;
            this.lblWeaknesses.AutoSize = true;
            this.lblWeaknesses.Location = new System.Drawing.Point(12, 159);
            this.lblWeaknesses.Name = "lblWeaknesses";
            this.lblWeaknesses.Text = "Weaknesses";
            this.txtWeaknesses.Multiline = true;
            this.txtWeaknesses.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtWeaknesses.Location = new System.Drawing.Point(130, 156);
            this.txtWeaknesses.Name = "txtWeaknesses";
            this.txtWeaknesses.Size = new System.Drawing.Size(538, 60);
            this.txtWeaknesses.TabIndex = 3;
            this.lblValidationError.AutoSize = true;
            this.lblValidationError.ForeColor = System.Drawing.Color.Red;
            this.lblValidationError.Location = new System.Drawing.Point(12, 233);
            this.lblValidationError.Name = "lblValidationError";
            this.lblValidationError.Text = "";
            this.btnSave.Location = new System.Drawing.Point(506, 228);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new System.Drawing.Point(593, 228);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(680, 263);
            this.Controls.Add(this.lblCreateCompetitor);
            this.Controls.Add(this.lblCompetitorName);
            this.Controls.Add(this.txtCompetitorName);
            this.Controls.Add(this.lblWebsite);
            this.Controls.Add(this.txtWebsite);
            this.Controls.Add(this.lblStrengths);
            this.Controls.Add(this.txtStrengths);
            this.Controls.Add(this.lblWeaknesses);
            this.Controls.Add(this.txtWeaknesses);
            this.Controls.Add(this.lblValidationError);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCompetitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Competitor";
            this.Load += new System.EventHandler(this.frmCompetitor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCreateCompetitor;
        private System.Windows.Forms.Label lblCompetitorName;
        private System.Windows.Forms.TextBox txtCompetitorName;
        private System.Windows.Forms.Label lblWebsite;
        private System.Windows.Forms.TextBox txtWebsite;
        private System.Windows.Forms.Label lblStrengths;
        private System.Windows.Forms.TextBox txtStrengths;
        private System.Windows.Forms.Label lblWeaknesses;
        private System.Windows.Forms.TextBox txtWeaknesses;
        private System.Windows.Forms.Label lblValidationError;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
