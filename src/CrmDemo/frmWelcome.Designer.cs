namespace CrmDemo
{
    partial class frmWelcome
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpBoxClientType = new System.Windows.Forms.GroupBox();
            this.cboServerGroup = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cboIndustry = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblValidationError = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtZip = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtStreet = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrimaryUsername = new System.Windows.Forms.TextBox();
            this.lblPrimaryUsername = new System.Windows.Forms.Label();
            this.rdoExistingClient = new System.Windows.Forms.RadioButton();
            this.rdoNewClient = new System.Windows.Forms.RadioButton();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblClientType = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblProgressPercentage = new System.Windows.Forms.Label();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.grpBoxClientType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxClientType
            // 
            this.grpBoxClientType.Controls.Add(this.cboServerGroup);
            this.grpBoxClientType.Controls.Add(this.label16);
            this.grpBoxClientType.Controls.Add(this.cboIndustry);
            this.grpBoxClientType.Controls.Add(this.label15);
            this.grpBoxClientType.Controls.Add(this.label14);
            this.grpBoxClientType.Controls.Add(this.txtTitle);
            this.grpBoxClientType.Controls.Add(this.label13);
            this.grpBoxClientType.Controls.Add(this.txtLastName);
            this.grpBoxClientType.Controls.Add(this.label11);
            this.grpBoxClientType.Controls.Add(this.txtFirstName);
            this.grpBoxClientType.Controls.Add(this.label12);
            this.grpBoxClientType.Controls.Add(this.txtPassword);
            this.grpBoxClientType.Controls.Add(this.lblPassword);
            this.grpBoxClientType.Controls.Add(this.txtUsername);
            this.grpBoxClientType.Controls.Add(this.lblUsername);
            this.grpBoxClientType.Controls.Add(this.label10);
            this.grpBoxClientType.Controls.Add(this.label9);
            this.grpBoxClientType.Controls.Add(this.lblValidationError);
            this.grpBoxClientType.Controls.Add(this.txtFax);
            this.grpBoxClientType.Controls.Add(this.label8);
            this.grpBoxClientType.Controls.Add(this.txtPhone);
            this.grpBoxClientType.Controls.Add(this.label7);
            this.grpBoxClientType.Controls.Add(this.txtCountry);
            this.grpBoxClientType.Controls.Add(this.label6);
            this.grpBoxClientType.Controls.Add(this.txtZip);
            this.grpBoxClientType.Controls.Add(this.label5);
            this.grpBoxClientType.Controls.Add(this.txtState);
            this.grpBoxClientType.Controls.Add(this.label4);
            this.grpBoxClientType.Controls.Add(this.txtCity);
            this.grpBoxClientType.Controls.Add(this.label3);
            this.grpBoxClientType.Controls.Add(this.txtStreet);
            this.grpBoxClientType.Controls.Add(this.label2);
            this.grpBoxClientType.Controls.Add(this.txtCompanyName);
            this.grpBoxClientType.Controls.Add(this.label1);
            this.grpBoxClientType.Controls.Add(this.txtPrimaryUsername);
            this.grpBoxClientType.Controls.Add(this.lblPrimaryUsername);
            this.grpBoxClientType.Controls.Add(this.rdoExistingClient);
            this.grpBoxClientType.Controls.Add(this.rdoNewClient);
            this.grpBoxClientType.Location = new System.Drawing.Point(26, 35);
            this.grpBoxClientType.Name = "grpBoxClientType";
            this.grpBoxClientType.Size = new System.Drawing.Size(640, 456);
            this.grpBoxClientType.TabIndex = 0;
            this.grpBoxClientType.TabStop = false;
            this.grpBoxClientType.Text = "Client Type";
            this.grpBoxClientType.Enter += new System.EventHandler(this.grpBoxClientType_Enter);
            // 
            // cboServerGroup
            // 
            this.cboServerGroup.FormattingEnabled = true;
            this.cboServerGroup.Items.AddRange(new object[] {
            "Server Group 01"});
            this.cboServerGroup.Location = new System.Drawing.Point(339, 19);
            this.cboServerGroup.Name = "cboServerGroup";
            this.cboServerGroup.Size = new System.Drawing.Size(168, 21);
            this.cboServerGroup.TabIndex = 218;
            this.cboServerGroup.Text = "Server Group 01";
            this.cboServerGroup.SelectedIndexChanged += new System.EventHandler(this.cboServerGroup_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(255, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 13);
            this.label16.TabIndex = 217;
            this.label16.Text = "Server Group:";
            // 
            // cboIndustry
            // 
            this.cboIndustry.FormattingEnabled = true;
            this.cboIndustry.Location = new System.Drawing.Point(418, 168);
            this.cboIndustry.Name = "cboIndustry";
            this.cboIndustry.Size = new System.Drawing.Size(185, 21);
            this.cboIndustry.TabIndex = 216;
            this.cboIndustry.Text = "-None-";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(359, 173);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 13);
            this.label15.TabIndex = 215;
            this.label15.Text = "Industry:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(345, 336);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(177, 13);
            this.label14.TabIndex = 214;
            this.label14.Text = "(this should be active email address)";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(143, 306);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(185, 20);
            this.txtTitle.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(82, 309);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(30, 13);
            this.label13.TabIndex = 212;
            this.label13.Text = "Title:";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(143, 279);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(185, 20);
            this.txtLastName.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(52, 282);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 210;
            this.label11.Text = "*Last Name:";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(143, 250);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(185, 20);
            this.txtFirstName.TabIndex = 9;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(53, 250);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 13);
            this.label12.TabIndex = 208;
            this.label12.Text = "*First Name:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(143, 359);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(185, 20);
            this.txtPassword.TabIndex = 13;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.ForeColor = System.Drawing.Color.Red;
            this.lblPassword.Location = new System.Drawing.Point(52, 362);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(60, 13);
            this.lblPassword.TabIndex = 205;
            this.lblPassword.Text = "*Password:";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(143, 333);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(185, 20);
            this.txtUsername.TabIndex = 12;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.ForeColor = System.Drawing.Color.Red;
            this.lblUsername.Location = new System.Drawing.Point(53, 333);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(62, 13);
            this.lblUsername.TabIndex = 203;
            this.lblUsername.Text = "*Username:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label10.Location = new System.Drawing.Point(38, 215);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(133, 20);
            this.label10.TabIndex = 202;
            this.label10.Text = "Login Information";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label9.Location = new System.Drawing.Point(26, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(161, 20);
            this.label9.TabIndex = 201;
            this.label9.Text = "Company Information";
            // 
            // lblValidationError
            // 
            this.lblValidationError.AutoSize = true;
            this.lblValidationError.Location = new System.Drawing.Point(213, 59);
            this.lblValidationError.Name = "lblValidationError";
            this.lblValidationError.Size = new System.Drawing.Size(0, 13);
            this.lblValidationError.TabIndex = 200;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(418, 134);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(185, 20);
            this.txtFax.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(379, 137);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 13);
            this.label8.TabIndex = 198;
            this.label8.Text = "Fax:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(418, 104);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(185, 20);
            this.txtPhone.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(362, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 196;
            this.label7.Text = "*Phone:";
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(418, 76);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(185, 20);
            this.txtCountry.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(362, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 194;
            this.label6.Text = "Country:";
            // 
            // txtZip
            // 
            this.txtZip.Location = new System.Drawing.Point(143, 192);
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new System.Drawing.Size(185, 20);
            this.txtZip.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(88, 195);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 192;
            this.label5.Text = "*Zip:";
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(143, 163);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(185, 20);
            this.txtState.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(78, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 190;
            this.label4.Text = "*State:";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(143, 134);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(185, 20);
            this.txtCity.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(82, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 188;
            this.label3.Text = "*City:";
            // 
            // txtStreet
            // 
            this.txtStreet.Location = new System.Drawing.Point(143, 104);
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Size = new System.Drawing.Size(185, 20);
            this.txtStreet.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(78, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 186;
            this.label2.Text = "*Street:";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(143, 76);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(185, 20);
            this.txtCompanyName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(39, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 184;
            this.label1.Text = "*Company Name:";
            // 
            // txtPrimaryUsername
            // 
            this.txtPrimaryUsername.Enabled = false;
            this.txtPrimaryUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrimaryUsername.Location = new System.Drawing.Point(159, 422);
            this.txtPrimaryUsername.Name = "txtPrimaryUsername";
            this.txtPrimaryUsername.Size = new System.Drawing.Size(234, 21);
            this.txtPrimaryUsername.TabIndex = 15;
            // 
            // lblPrimaryUsername
            // 
            this.lblPrimaryUsername.AutoSize = true;
            this.lblPrimaryUsername.Enabled = false;
            this.lblPrimaryUsername.Location = new System.Drawing.Point(52, 427);
            this.lblPrimaryUsername.Name = "lblPrimaryUsername";
            this.lblPrimaryUsername.Size = new System.Drawing.Size(95, 13);
            this.lblPrimaryUsername.TabIndex = 2;
            this.lblPrimaryUsername.Text = "Primary Username:";
            // 
            // rdoExistingClient
            // 
            this.rdoExistingClient.AutoSize = true;
            this.rdoExistingClient.Location = new System.Drawing.Point(26, 396);
            this.rdoExistingClient.Name = "rdoExistingClient";
            this.rdoExistingClient.Size = new System.Drawing.Size(90, 17);
            this.rdoExistingClient.TabIndex = 14;
            this.rdoExistingClient.Text = "Existing Client";
            this.rdoExistingClient.UseVisualStyleBackColor = true;
            this.rdoExistingClient.CheckedChanged += new System.EventHandler(this.rdoExistingClient_CheckedChanged);
            // 
            // rdoNewClient
            // 
            this.rdoNewClient.AutoSize = true;
            this.rdoNewClient.Checked = true;
            this.rdoNewClient.Location = new System.Drawing.Point(27, 19);
            this.rdoNewClient.Name = "rdoNewClient";
            this.rdoNewClient.Size = new System.Drawing.Size(76, 17);
            this.rdoNewClient.TabIndex = 0;
            this.rdoNewClient.TabStop = true;
            this.rdoNewClient.Text = "New Client";
            this.rdoNewClient.UseVisualStyleBackColor = true;
            this.rdoNewClient.CheckedChanged += new System.EventHandler(this.rdoNewClient_CheckedChanged);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(242, 497);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 16;
            this.btnNext.Text = "Create";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(400, 497);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblClientType
            // 
            this.lblClientType.AutoSize = true;
            this.lblClientType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientType.Location = new System.Drawing.Point(22, 9);
            this.lblClientType.Name = "lblClientType";
            this.lblClientType.Size = new System.Drawing.Size(195, 20);
            this.lblClientType.TabIndex = 3;
            this.lblClientType.Text = "Choose the Client Type";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(274, 692);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 13);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(36, 531);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(620, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 18;
            this.progressBar1.Click += new System.EventHandler(this.progressBar1_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblProgressPercentage
            // 
            this.lblProgressPercentage.AutoSize = true;
            this.lblProgressPercentage.Location = new System.Drawing.Point(611, 657);
            this.lblProgressPercentage.Name = "lblProgressPercentage";
            this.lblProgressPercentage.Size = new System.Drawing.Size(0, 13);
            this.lblProgressPercentage.TabIndex = 19;
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.AutoSize = true;
            this.lblPleaseWait.Enabled = false;
            this.lblPleaseWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPleaseWait.ForeColor = System.Drawing.Color.Black;
            this.lblPleaseWait.Location = new System.Drawing.Point(53, 571);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(603, 17);
            this.lblPleaseWait.TabIndex = 20;
            this.lblPleaseWait.Text = "Please wait. We are working on setting up your account. DO NOT click anywhere. ";
            // 
            // frmWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 597);
            this.Controls.Add(this.lblPleaseWait);
            this.Controls.Add(this.lblProgressPercentage);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblClientType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.grpBoxClientType);
            this.MaximizeBox = false;
            this.Name = "frmWelcome";
            this.Text = "Welcome to Rapid CRM";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWelcome_FormClosed);
            this.Load += new System.EventHandler(this.frmWelcome_Load);
            this.grpBoxClientType.ResumeLayout(false);
            this.grpBoxClientType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBoxClientType;
        private System.Windows.Forms.TextBox txtPrimaryUsername;
        private System.Windows.Forms.Label lblPrimaryUsername;
        private System.Windows.Forms.RadioButton rdoExistingClient;
        private System.Windows.Forms.RadioButton rdoNewClient;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblClientType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblValidationError;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtZip;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtStreet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblMessage;
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ComboBox cboIndustry;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblProgressPercentage;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox cboServerGroup;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblPleaseWait;
    }
}
