namespace CrmDemo
{
    partial class frmPriceBook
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
            this.lblPriceBookName = new System.Windows.Forms.Label();
            this.txtPriceBookName = new System.Windows.Forms.TextBox();
            this.lblPricingModel = new System.Windows.Forms.Label();
            this.txtPricingModel = new System.Windows.Forms.TextBox();
            this.lblActive = new System.Windows.Forms.Label();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblProducts = new System.Windows.Forms.Label();
            this.clbProducts = new System.Windows.Forms.CheckedListBox();
            this.lblValidationError = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblPriceBookName.AutoSize = true;
            this.lblPriceBookName.Location = new System.Drawing.Point(12, 15);
            this.lblPriceBookName.Name = "lblPriceBookName";
            this.lblPriceBookName.Text = "*Price Book Name";
            this.txtPriceBookName.Location = new System.Drawing.Point(130, 12);
            this.txtPriceBookName.Name = "txtPriceBookName";
            this.txtPriceBookName.Size = new System.Drawing.Size(200, 20);
            this.txtPriceBookName.TabIndex = 0;
            this.lblPricingModel.AutoSize = true;
            this.lblPricingModel.Location = new System.Drawing.Point(12, 41);
            this.lblPricingModel.Name = "lblPricingModel";
            this.lblPricingModel.Text = "Pricing Model";
            this.txtPricingModel.Location = new System.Drawing.Point(130, 38);
            this.txtPricingModel.Name = "txtPricingModel";
            this.txtPricingModel.Size = new System.Drawing.Size(200, 20);
            this.txtPricingModel.TabIndex = 1;
            this.lblActive.AutoSize = true;
            this.lblActive.Location = new System.Drawing.Point(350, 15);
            this.lblActive.Name = "lblActive";
            this.lblActive.Text = "Active";
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(468, 12);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(15, 17);
            this.chkActive.TabIndex = 2;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 67);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Description";
            this.txtDescription.Multiline = true;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Location = new System.Drawing.Point(130, 64);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(538, 60);
            this.txtDescription.TabIndex = 3;
            this.lblProducts.AutoSize = true;
            this.lblProducts.Location = new System.Drawing.Point(12, 133);
            this.lblProducts.Name = "lblProducts";
            this.lblProducts.Text = "Products";
            this.clbProducts.CheckOnClick = true;
            this.clbProducts.FormattingEnabled = true;
            this.clbProducts.Location = new System.Drawing.Point(130, 130);
            this.clbProducts.Name = "clbProducts";
            this.clbProducts.Size = new System.Drawing.Size(538, 124);
            this.clbProducts.TabIndex = 4;
            this.lblValidationError.AutoSize = true;
            this.lblValidationError.ForeColor = System.Drawing.Color.Red;
            this.lblValidationError.Location = new System.Drawing.Point(12, 271);
            this.lblValidationError.Name = "lblValidationError";
            this.lblValidationError.Text = "";
            this.btnSave.Location = new System.Drawing.Point(506, 266);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new System.Drawing.Point(593, 266);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(680, 301);
            this.Controls.Add(this.lblPriceBookName);
            this.Controls.Add(this.txtPriceBookName);
            this.Controls.Add(this.lblPricingModel);
            this.Controls.Add(this.txtPricingModel);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblProducts);
            this.Controls.Add(this.clbProducts);
            this.Controls.Add(this.lblValidationError);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPriceBook";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Price Book";
            this.Load += new System.EventHandler(this.frmPriceBook_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPriceBookName;
        private System.Windows.Forms.TextBox txtPriceBookName;
        private System.Windows.Forms.Label lblPricingModel;
        private System.Windows.Forms.TextBox txtPricingModel;
        private System.Windows.Forms.Label lblActive;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblProducts;
        private System.Windows.Forms.CheckedListBox clbProducts;
        private System.Windows.Forms.Label lblValidationError;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
