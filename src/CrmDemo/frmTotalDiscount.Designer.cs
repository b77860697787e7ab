namespace CrmDemo
{
    partial class frmTotalDiscount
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.txtDirectPriceReduction = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPercentageOfPrice = new System.Windows.Forms.TextBox();
            this.rdoDirectPriceReduction = new System.Windows.Forms.RadioButton();
            this.rdoPercentageOfPrice = new System.Windows.Forms.RadioButton();
            this.rdoZeroDiscount = new System.Windows.Forms.RadioButton();
            this.lblDiscountAmount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(184, 174);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(86, 174);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(75, 23);
            this.btnCalculate.TabIndex = 5;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // txtDirectPriceReduction
            // 
            this.txtDirectPriceReduction.Location = new System.Drawing.Point(183, 127);
            this.txtDirectPriceReduction.Name = "txtDirectPriceReduction";
            this.txtDirectPriceReduction.Size = new System.Drawing.Size(57, 20);
            this.txtDirectPriceReduction.TabIndex = 4;
            this.txtDirectPriceReduction.Text = "0";
            this.txtDirectPriceReduction.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(246, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "%";
            // 
            // txtPercentageOfPrice
            // 
            this.txtPercentageOfPrice.Location = new System.Drawing.Point(183, 91);
            this.txtPercentageOfPrice.Name = "txtPercentageOfPrice";
            this.txtPercentageOfPrice.Size = new System.Drawing.Size(57, 20);
            this.txtPercentageOfPrice.TabIndex = 2;
            this.txtPercentageOfPrice.Text = "0";
            this.txtPercentageOfPrice.Visible = false;
            // 
            // rdoDirectPriceReduction
            // 
            this.rdoDirectPriceReduction.AutoSize = true;
            this.rdoDirectPriceReduction.Location = new System.Drawing.Point(40, 127);
            this.rdoDirectPriceReduction.Name = "rdoDirectPriceReduction";
            this.rdoDirectPriceReduction.Size = new System.Drawing.Size(132, 17);
            this.rdoDirectPriceReduction.TabIndex = 3;
            this.rdoDirectPriceReduction.TabStop = true;
            this.rdoDirectPriceReduction.Text = "Direct Price Reduction";
            this.rdoDirectPriceReduction.UseVisualStyleBackColor = true;
            this.rdoDirectPriceReduction.CheckedChanged += new System.EventHandler(this.rdoDirectPriceReduction_CheckedChanged);
            // 
            // rdoPercentageOfPrice
            // 
            this.rdoPercentageOfPrice.AutoSize = true;
            this.rdoPercentageOfPrice.Location = new System.Drawing.Point(40, 90);
            this.rdoPercentageOfPrice.Name = "rdoPercentageOfPrice";
            this.rdoPercentageOfPrice.Size = new System.Drawing.Size(72, 17);
            this.rdoPercentageOfPrice.TabIndex = 0;
            this.rdoPercentageOfPrice.TabStop = true;
            this.rdoPercentageOfPrice.Text = "% of Price";
            this.rdoPercentageOfPrice.UseVisualStyleBackColor = true;
            this.rdoPercentageOfPrice.CheckedChanged += new System.EventHandler(this.rdoPercentageOfPrice_CheckedChanged);
            // 
            // rdoZeroDiscount
            // 
            this.rdoZeroDiscount.AutoSize = true;
            this.rdoZeroDiscount.Location = new System.Drawing.Point(40, 57);
            this.rdoZeroDiscount.Name = "rdoZeroDiscount";
            this.rdoZeroDiscount.Size = new System.Drawing.Size(92, 17);
            this.rdoZeroDiscount.TabIndex = 0;
            this.rdoZeroDiscount.TabStop = true;
            this.rdoZeroDiscount.Text = "Zero Discount";
            this.rdoZeroDiscount.UseVisualStyleBackColor = true;
            this.rdoZeroDiscount.CheckedChanged += new System.EventHandler(this.rdoZeroDiscount_CheckedChanged);
            // 
            // lblDiscountAmount
            // 
            this.lblDiscountAmount.AutoSize = true;
            this.lblDiscountAmount.Location = new System.Drawing.Point(148, 24);
            this.lblDiscountAmount.Name = "lblDiscountAmount";
            this.lblDiscountAmount.Size = new System.Drawing.Size(0, 13);
            this.lblDiscountAmount.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Set Discount For:";
            // 
            // frmTotalDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 222);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.txtDirectPriceReduction);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPercentageOfPrice);
            this.Controls.Add(this.rdoDirectPriceReduction);
            this.Controls.Add(this.rdoPercentageOfPrice);
            this.Controls.Add(this.rdoZeroDiscount);
            this.Controls.Add(this.lblDiscountAmount);
            this.Controls.Add(this.label1);
            this.Name = "frmTotalDiscount";
            this.Text = "Set Discount";
            this.Load += new System.EventHandler(this.frmTotalDiscount_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.TextBox txtDirectPriceReduction;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPercentageOfPrice;
        private System.Windows.Forms.RadioButton rdoDirectPriceReduction;
        private System.Windows.Forms.RadioButton rdoPercentageOfPrice;
        private System.Windows.Forms.RadioButton rdoZeroDiscount;
        private System.Windows.Forms.Label lblDiscountAmount;
        private System.Windows.Forms.Label label1;
    }
}
