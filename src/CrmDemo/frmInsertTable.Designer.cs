namespace CrmDemo
{
    partial class frmInsertTable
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
            this.lblRows = new System.Windows.Forms.Label();
            this.nudRows = new System.Windows.Forms.NumericUpDown();
            this.lblColumns = new System.Windows.Forms.Label();
            this.nudColumns = new System.Windows.Forms.NumericUpDown();
            this.lblWidth = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.lblBorder = new System.Windows.Forms.Label();
            this.nudBorder = new System.Windows.Forms.NumericUpDown();
            this.lblPadding = new System.Windows.Forms.Label();
            this.nudPadding = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPadding)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRows
            // 
            this.lblRows.AutoSize = true;
            this.lblRows.Location = new System.Drawing.Point(15, 17);
            this.lblRows.Name = "lblRows";
            this.lblRows.Text = "Rows";
            // 
            // nudRows
            // 
            this.nudRows.Location = new System.Drawing.Point(110, 15);
            this.nudRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRows.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudRows.Name = "nudRows";
            this.nudRows.Size = new System.Drawing.Size(60, 20);
            this.nudRows.TabIndex = 0;
            this.nudRows.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // lblColumns
            // 
            this.lblColumns.AutoSize = true;
            this.lblColumns.Location = new System.Drawing.Point(15, 43);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Text = "Columns";
            // 
            // nudColumns
            // 
            this.nudColumns.Location = new System.Drawing.Point(110, 41);
            this.nudColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudColumns.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudColumns.Name = "nudColumns";
            this.nudColumns.Size = new System.Drawing.Size(60, 20);
            this.nudColumns.TabIndex = 1;
            this.nudColumns.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(15, 69);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Text = "Width (px or %)";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(110, 67);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(60, 20);
            this.txtWidth.TabIndex = 2;
            this.txtWidth.Text = "100%";
            // 
            // lblBorder
            // 
            this.lblBorder.AutoSize = true;
            this.lblBorder.Location = new System.Drawing.Point(15, 95);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Text = "Border";
            // 
            // nudBorder
            // 
            this.nudBorder.Location = new System.Drawing.Point(110, 93);
            this.nudBorder.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudBorder.Name = "nudBorder";
            this.nudBorder.Size = new System.Drawing.Size(60, 20);
            this.nudBorder.TabIndex = 3;
            this.nudBorder.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblPadding
            // 
            this.lblPadding.AutoSize = true;
            this.lblPadding.Location = new System.Drawing.Point(15, 121);
            this.lblPadding.Name = "lblPadding";
            this.lblPadding.Text = "Cell padding";
            // 
            // nudPadding
            // 
            this.nudPadding.Location = new System.Drawing.Point(110, 119);
            this.nudPadding.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudPadding.Name = "nudPadding";
            this.nudPadding.Size = new System.Drawing.Size(60, 20);
            this.nudPadding.TabIndex = 4;
            this.nudPadding.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(33, 155);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(114, 155);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmInsertTable
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(222, 192);
            this.Controls.Add(this.lblRows);
            this.Controls.Add(this.nudRows);
            this.Controls.Add(this.lblColumns);
            this.Controls.Add(this.nudColumns);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.lblBorder);
            this.Controls.Add(this.nudBorder);
            this.Controls.Add(this.lblPadding);
            this.Controls.Add(this.nudPadding);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInsertTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert Table";
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPadding)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblRows;
        private System.Windows.Forms.NumericUpDown nudRows;
        private System.Windows.Forms.Label lblColumns;
        private System.Windows.Forms.NumericUpDown nudColumns;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label lblBorder;
        private System.Windows.Forms.NumericUpDown nudBorder;
        private System.Windows.Forms.Label lblPadding;
        private System.Windows.Forms.NumericUpDown nudPadding;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
