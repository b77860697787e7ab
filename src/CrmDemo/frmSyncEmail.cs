/*
 * Lets a user choose between the system default email credentials and custom SMTP credentials, and
 * stores the choice in the UserAccount table. The caller sets the username through setUserName
 * before the form is shown, because the Load handler uses it to query the row and fill the text
 * boxes and radio buttons. The four text boxes report problems through ErrorProvider error
 * strings, and isValidationSuccessfull reads those strings back as the form's validation state.
 * The Sync and SAVE buttons can send a test message from the entered address to itself through
 * SmtpClient before the UPDATE statements write the credentials. Every database method assigns the
 * shared static connection and closes it in its finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using System.Net.Mail;

namespace CrmDemo
{
    public class frmSyncEmail : Form
    {
        private Label lblEmail;
        private RadioButton rdoCustom;
        private TextBox txtEmail;
        private TextBox txtPassword;
        private Label lblPassword;
        private TextBox txtSMTPAddress;
        private Label lblSMTP;
        private TextBox txtPort;
        private Label lblPort;
        private Button btnSync;
        private Button btnCancel;
        private Label lblSyncStatus;
        private Button btnOK;
        private Panel panel1;
        private RadioButton rdoSystemDefault;
        private Label lblValidationError;

        /// <summary>
        /// InitializeComponent never assigns this container, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Holds the carrier label set most recently by a preset method or by the Custom radio
        /// handler.
        /// </summary>
        private string emailCarrier = null;

        /// <summary>
        /// Static, so every instance of the form shares it; each database method replaces it with a
        /// new connection from CrmDatabase.GetConnection and closes it in finally.
        /// </summary>
        private static SqlConnection conn = null;

        /// <summary>
        /// Key for every UserAccount query and update; it must be set through setUserName before
        /// Load runs.
        /// </summary>
        private string username;
        private int smtpClientId;


        /// <summary>
        /// Its per-control error strings hold the validation state: an empty string means the
        /// control passed.
        /// </summary>
        private ErrorProvider errorProvider1 = new ErrorProvider();


        public frmSyncEmail()
        {
            InitializeComponent();  
            // Must follow InitializeComponent, because it subscribes to text boxes created there;
            // the fields are null before that call.
            registerValidationEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every control inside panel1, which fills the form. Both radio buttons share that
        /// panel, so checking one unchecks the other. The Validating handlers are attached
        /// separately in registerValidationEvents.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEmail = new Label();
            this.rdoCustom = new RadioButton();
            this.txtEmail = new TextBox();
            this.txtPassword = new TextBox();
            this.lblPassword = new Label();
            this.txtSMTPAddress = new TextBox();
            this.lblSMTP = new Label();
            this.txtPort = new TextBox();
            this.lblPort = new Label();
            this.btnSync = new Button();
            this.btnCancel = new Button();
            this.lblSyncStatus = new Label();
            this.btnOK = new Button();
            this.panel1 = new Panel();
            this.rdoSystemDefault = new RadioButton();
            this.lblValidationError = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.ForeColor = Color.Red;
            this.lblEmail.Location = new Point(93, 119);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(39, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "*Email:";
            // 
            // rdoCustom
            // 
            this.rdoCustom.AutoSize = true;
            this.rdoCustom.Location = new Point(36, 77);
            this.rdoCustom.Name = "rdoCustom";
            this.rdoCustom.Size = new Size(60, 17);
            this.rdoCustom.TabIndex = 4;
            this.rdoCustom.TabStop = true;
            this.rdoCustom.Text = "Custom";
            this.rdoCustom.UseVisualStyleBackColor = true;
            this.rdoCustom.CheckedChanged += new EventHandler(this.rdoCustom_CheckedChanged);
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(155, 115);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(276, 20);
            this.txtEmail.TabIndex = 5;
            this.txtEmail.TextChanged += new EventHandler(this.txtEmail_TextChanged);
            this.txtEmail.Leave += new EventHandler(this.txtEmail_Leave);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(155, 144);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(276, 20);
            this.txtPassword.TabIndex = 6;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.ForeColor = Color.Red;
            this.lblPassword.Location = new Point(45, 147);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(88, 13);
            this.lblPassword.TabIndex = 6;
            this.lblPassword.Text = "*Email Password:";
            // 
            // txtSMTPAddress
            // 
            this.txtSMTPAddress.Location = new Point(155, 173);
            this.txtSMTPAddress.Name = "txtSMTPAddress";
            this.txtSMTPAddress.Size = new Size(276, 20);
            this.txtSMTPAddress.TabIndex = 7;
            // 
            // lblSMTP
            // 
            this.lblSMTP.AutoSize = true;
            this.lblSMTP.ForeColor = Color.Red;
            this.lblSMTP.Location = new Point(50, 176);
            this.lblSMTP.Name = "lblSMTP";
            this.lblSMTP.Size = new Size(85, 13);
            this.lblSMTP.TabIndex = 8;
            this.lblSMTP.Text = "*SMTP Address:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new Point(155, 201);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new Size(276, 20);
            this.txtPort.TabIndex = 8;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.ForeColor = Color.Red;
            this.lblPort.Location = new Point(100, 205);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(33, 13);
            this.lblPort.TabIndex = 10;
            this.lblPort.Text = "*Port:";
            // 
            // btnSync
            // 
            this.btnSync.Location = new Point(91, 330);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new Size(75, 23);
            this.btnSync.TabIndex = 9;
            this.btnSync.Text = "Sync";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new EventHandler(this.btnSync_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(377, 330);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblSyncStatus
            // 
            this.lblSyncStatus.AutoSize = true;
            this.lblSyncStatus.Location = new Point(21, 289);
            this.lblSyncStatus.Name = "lblSyncStatus";
            this.lblSyncStatus.Size = new Size(0, 13);
            this.lblSyncStatus.TabIndex = 14;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(232, 330);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "SAVE";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.lblValidationError);
            this.panel1.Controls.Add(this.rdoSystemDefault);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.lblEmail);
            this.panel1.Controls.Add(this.lblSyncStatus);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSync);
            this.panel1.Controls.Add(this.rdoCustom);
            this.panel1.Controls.Add(this.txtPort);
            this.panel1.Controls.Add(this.txtEmail);
            this.panel1.Controls.Add(this.lblPort);
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Controls.Add(this.txtSMTPAddress);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Controls.Add(this.lblSMTP);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(552, 378);
            this.panel1.TabIndex = 15;
            // 
            // rdoSystemDefault
            // 
            this.rdoSystemDefault.AutoSize = true;
            this.rdoSystemDefault.Location = new Point(36, 44);
            this.rdoSystemDefault.Name = "rdoSystemDefault";
            this.rdoSystemDefault.Size = new Size(205, 17);
            this.rdoSystemDefault.TabIndex = 15;
            this.rdoSystemDefault.TabStop = true;
            this.rdoSystemDefault.Text = "System Default Email (Recommended)";
            this.rdoSystemDefault.UseVisualStyleBackColor = true;
            this.rdoSystemDefault.CheckedChanged += new EventHandler(this.rdoSystemDefault_CheckedChanged);
            // 
            // lblValidationError
            // 
            this.lblValidationError.AutoSize = true;
            this.lblValidationError.ForeColor = Color.Red;
            this.lblValidationError.Location = new Point(73, 11);
            this.lblValidationError.Name = "lblValidationError";
            this.lblValidationError.Size = new Size(0, 13);
            this.lblValidationError.TabIndex = 16;
            // 
            // frmSyncEmail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new Size(552, 378);
            this.Controls.Add(this.panel1);
            this.Name = "frmSyncEmail";
            this.Text = "Sync Email";
            this.Load += new EventHandler(this.frmSyncEmail_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    
        /// <summary>
        /// The left outer join still returns a user with no SmtpClient row, with the carrier,
        /// address and port columns null. Columns are read by ordinal: 2 is the encrypted password,
        /// 5 the SMTP address, 6 the port.
        /// </summary>
        private void loadSmtpData(string username)
        {
        	string sql = @"select ua.userId, ua.username, ua.EmailPassword, ua.smtpclientid, sc.Carrier, sc.SmtpAddress, sc.Port " +
	                        "from UserAccount ua " +
	                        "left outer join SmtpClient sc " +
	                        "on ua.SmtpClientId = sc.SmtpClientId " +
	                        "where ua.Username = @Username";

			try {
	            conn = CrmDatabase.GetConnection();
	            conn.Open();
	            SqlCommand cmd = new SqlCommand(sql, conn);
	            cmd.CommandType = CommandType.Text;
	            cmd.Parameters.Add("@Username", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(username);

	            SqlDataReader dr = cmd.ExecuteReader();
	
	            if (dr.HasRows) {
                    // Only the first matching row is read.
                    dr.Read();

                    string password = DataReaderUtils.GetStringOrNull(dr, 2);
                    string smtpAddress = DataReaderUtils.GetStringOrNull(dr, 5);
                    int port = DataReaderUtils.GetInt32OrNull(dr, 6);

                    if(password != null)
                    {
                        // The stored password is encrypted, so it is decrypted before it goes into
                        // the password box.
                        password = EncryptionDecryption.Decrypt(password);
                    }

                    setRadioButtons(this.username);

                    // Uses the username field rather than the username parameter.
                    txtEmail.Text = this.username;
                    txtPassword.Text = password;
                    txtSMTPAddress.Text = smtpAddress;
                    txtPort.Text = port.ToString();

                    // A null address with port 0 counts as no stored SMTP settings, so the presets
                    // are chosen from the email domain instead.
                    if (smtpAddress == null && port == 0)
                    {
                        setSmtpAndPort(this.username);
                    }
		        } else {
			        Console.WriteLine("No rows found");
		        }
			
			} catch (InvalidOperationException ex) {
					MessageBox.Show(ex.Message);

	        } catch (Exception ex) {
	            MessageBox.Show(ex.Message);
	        
	        } finally {
	            // Closing in finally releases the connection even after an exception has been
	            // shown.
	            if (conn != null) {
	                conn.Close();
	            }
		    }
        }

        private void setRadioButtons(String email)
        {
        }

        private void setSmtpAndPort(String email)
        {
            if ((email.ToLower().Contains("@yahoo.") == true) || (email.ToLower().Contains("@ymail.") == true))
            {
                setYahooSmtp();
            }
            else if ((email.ToLower().Contains("@gmail.") == true) || (email.ToLower().Contains("@googlemail.") == true))
            {
                setGmailSmtp();
            }
            else if (email.ToLower().Contains("@hotmail.") == true || email.ToLower().Contains("@msn.") == true
                || email.ToLower().Contains("@live.com") == true || email.ToLower().Contains("@outlook.") == true)  
            {
                setMSNSmtp();
            }
            else
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The dialog closes without saving any changes.
            this.Close();
        }

        public string getUserName()
        {
            return username;
        }

        public void setUserName(string username)
        {
            this.username = username;
        }

        /// <summary>
        /// Each preset method overwrites the password label, the SMTP address, the port and
        /// emailCarrier. It leaves the email and password text untouched.
        /// </summary>
        private void setYahooSmtp()
        {
            lblPassword.Text = "Yahoo Password";
            txtSMTPAddress.Text = "smtp.mail.yahoo.com";
            txtPort.Text = "25";
            emailCarrier = "Yahoo";
        }

        private void setGmailSmtp()
        {
            lblPassword.Text = "Gmail Password";
            txtSMTPAddress.Text = "smtp.gmail.com";
            txtPort.Text = "587";
            emailCarrier = "Gmail";
        }

        private void setMSNSmtp()
        {
            lblPassword.Text = "MSN Password";
            txtSMTPAddress.Text = "smtp.email.msn.com";
            txtPort.Text = "25";
            emailCarrier = "MSN";
        }

        private void rdoYahoo_CheckedChanged(object sender, EventArgs e)
        {//rdoYahoo
            setYahooSmtp();
        }

        private void rdoGmail_CheckedChanged(object sender, EventArgs e)
        {//GMAIL
            setGmailSmtp();
        }

        private void rdoMSN_CheckedChanged(object sender, EventArgs e)
        {//MSN
            setMSNSmtp();
        }

        /// <summary>
        /// Runs whenever Checked changes, including when Custom loses its check. It does not look
        /// at the new value.
        /// </summary>
        private void rdoCustom_CheckedChanged(object sender, EventArgs e)
        {
            lblPassword.Text = "Email Password";
            emailCarrier = "Custom";
            btnSync.Enabled = true;
            enableControls();
        }

        private void txtEmail_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// If this is called before the form is shown, the Load query overwrites the text when a
        /// row matches.
        /// </summary>
        public void setEmailTextbox(String email)
        {
            txtEmail.Text = email;
        }

        public void setYahooRdo(bool value)
        {
        }

        public void setGmailRdo(bool value)
        {
        }

        public void setMSNRdo(bool value)
        {
        }

        public void setCustomRdo(bool value)
        {
            // Changing the value raises rdoCustom_CheckedChanged.
            rdoCustom.Checked = value;
        }


        private void txtEmail_Leave(object sender, EventArgs e)
        {
            string email = txtEmail.Text;
        }


        /// <summary>
        /// The system default path writes no UserAccount row here and closes the form straight
        /// away. The custom path sends only a test message; nothing is saved.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            if (rdoSystemDefault.Checked)
            {
                
                EditTableUtils.setSystemDefaultEmailCredentials();
                this.Close();
                
            }
            else
            {
                if (isValidationSuccessfull())
                {
                    sync();
                }
            }
        }


        /// <summary>
        /// Sends a test message from the entered address to the same address, using the entered
        /// password over SSL. It returns true only when Send completes without throwing, and it
        /// reports the outcome in lblSyncStatus.
        /// </summary>
        private bool sync()
        {
            bool success = false;
            /*
             * SMTP CLIENT
             */
            String fromAddress = txtEmail.Text;
            String toAddress = txtEmail.Text;
            String emailPassword = txtPassword.Text;
            String smtpAddress = txtSMTPAddress.Text;
            // Converts the port text to an integer through StringUtils.zeroIfNull.
            int port = StringUtils.zeroIfNull(txtPort.Text);
            bool enableSSL = true;

            /*
             * MAIL MESSAGE
             */
            string subject = "Email Synced with Rapid CRM";
            string body = "Your email address " + fromAddress + " has been successfully synced with the Rapid CRM";

            try
            {
                SmtpClient smtpClient = new SmtpClient(smtpAddress, Convert.ToInt32(port));
                smtpClient.Credentials = new System.Net.NetworkCredential(fromAddress, emailPassword);
                smtpClient.EnableSsl = enableSSL;

                // Sender and recipient are the same, so the test message arrives in the user's own
                // mailbox.
                MailMessage mailMessage = new MailMessage(fromAddress, toAddress, subject, body);

                smtpClient.Send(mailMessage);

                lblSyncStatus.Text = "Email has been successfully synced";
                lblSyncStatus.ForeColor = Color.Green;
                
                success = true;
            }
            catch (SmtpException ex)
            {
                MessageBox.Show(ex.Message);
                
                lblSyncStatus.Text = "Email was not synced. Check either the email or password again";
                lblSyncStatus.ForeColor = Color.Red;

                success = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                success = false;
            }
            return success;
        }

        private void loadSyncEmailData(string username)
        {
            // Reads UserAccount alone, by ordinal: 1 is the username, 2 the encrypted password, 3
            // the system default flag, 5 the address and 6 the port.
            string sql = "select UserId, Username, EmailPassword, IsSystemDefaultEmail, Carrier, SmtpAddress, Port " +
                         "from UserAccount where Username = @Username";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@Username", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(username);

                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();
                    string userName = DataReaderUtils.GetStringOrNull(dr, 1);
                    // The stored username replaces whatever the email box held.
                    txtEmail.Text = userName;


                    string encryptedPassword = DataReaderUtils.GetStringOrNull(dr, 2);
                    string password = null;
                    if(encryptedPassword != null)
                        password = EncryptionDecryption.Decrypt(encryptedPassword);
                    txtPassword.Text = password;

                    string smtpAddress = DataReaderUtils.GetStringOrNull(dr, 5);
                    txtSMTPAddress.Text = smtpAddress;

                    int port = DataReaderUtils.GetInt32OrNull(dr, 6);
                    txtPort.Text = port.ToString();

                    // GetBoolean throws on a NULL column. The general handler then shows the
                    // message after the text boxes are already filled, and neither radio button is
                    // checked.
                    bool isSystemDefaultEmail = dr.GetBoolean(3);
                    if (isSystemDefaultEmail)
                    {
                        // Setting Checked raises rdoSystemDefault_CheckedChanged, and the explicit
                        // call below disables the same controls again.
                        rdoSystemDefault.Checked = true;
                        disableControls();
                    }
                    else
                    {
                        // The Custom path selects its radio button here.
                        rdoCustom.Checked = true;
                        // When no row matches, this branch is skipped: the boxes stay empty and
                        // neither radio button is checked.
                        enableControls();
                    }
                
                }

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Disables the same eight controls that enableControls turns back on.
        /// </summary>
        private void disableControls()
        {
            txtEmail.Enabled = false;
            txtPassword.Enabled = false;
            txtSMTPAddress.Enabled = false;
            txtPort.Enabled = false;
            lblEmail.Enabled = false;
            lblPassword.Enabled = false;
            lblSMTP.Enabled = false;
            lblPort.Enabled = false;
        }

        private void enableControls()
        {
            txtEmail.Enabled = true;
            txtPassword.Enabled = true;
            txtSMTPAddress.Enabled = true;
            txtPort.Enabled = true;
            lblEmail.Enabled = true;
            lblPassword.Enabled = true;
            lblSMTP.Enabled = true;
            lblPort.Enabled = true;
        }

        /// <summary>
        /// Unlike btnSync_Click, this handler does not call isValidationSuccessfull; sync runs on
        /// whatever the boxes hold. If neither radio button is checked, nothing happens and the
        /// form stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            if (rdoSystemDefault.Checked)
            { // System Default
                updateEmailClientAsSystemDefault();
                EditTableUtils.setSystemDefaultEmailCredentials();
                this.Close();
            }
            else if (rdoCustom.Checked)
            { // Custom
                // A failed test send asks whether to save anyway. A successful one saves without
                // asking.
                if (!sync())
                {
                    DialogResult dialogResult = MessageBox.Show("The sync is not successfully. Do you still want to update the credentials?", "Sync Failed", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        updateCustomEmailCredentials();
                    }
                }
                else
                {
                    updateCustomEmailCredentials();
                }
                
                // Runs whether the user answered Yes or No, and the form closes in both cases.
                EditTableUtils.setCustomEmailCredentials();
                this.Close();
            }


        }

        /// <summary>
        /// Encrypt runs before the try, so anything it throws reaches btnOK_Click rather than these
        /// handlers. The UPDATE also clears IsSystemDefaultEmail, so the next Load selects Custom.
        /// A username with no row updates zero rows and raises no error.
        /// </summary>
        private void updateCustomEmailCredentials()
        {
            string sql = "UPDATE UserAccount SET EmailPassword = @EmailPassword, SmtpAddress = @SmtpAddress, Port=@Port, IsSystemDefaultEmail = 0 Where Username = @Username ";
            String pwd = txtPassword.Text;
            String encryptedPwd = EncryptionDecryption.Encrypt(pwd);
            String smtpAddress = txtSMTPAddress.Text;

            try
            {
                // Convert.ToInt32 throws FormatException on an empty or non-numeric port; the
                // handlers below show it and nothing is written.
                int port = Convert.ToInt32(txtPort.Text);
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(sql, conn);
                // The parameter sizes match the column lengths the UPDATE sends: 60 for the
                // encrypted password and 150 for the address and username.
                cmd.Parameters.Add("@EmailPassword", SqlDbType.VarChar, 60).Value = StringUtils.dbNullIfNull(encryptedPwd);
                cmd.Parameters.Add("@SmtpAddress", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(smtpAddress);
                cmd.Parameters.Add("@Port", SqlDbType.Int).Value = port;
                cmd.Parameters.Add("@Username", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(username);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

        }

        /// <summary>
        /// Sets only the flag. The stored password, address and port stay, so selecting Custom
        /// later shows them again on Load.
        /// </summary>
        private void updateEmailClientAsSystemDefault()
        {
            string sql = "UPDATE UserAccount SET IsSystemDefaultEmail = 1 Where Username = @Username ";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.Add("@Username", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(username);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();

            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

        }

        private void frmSyncEmail_Load(object sender, EventArgs e)
        {
            // Uses the username set through setUserName, because Load fires when the form is first
            // shown.
            loadSyncEmailData(username);
        }

        /// <summary>
        /// Runs on every change of Checked, including when System Default loses its check, and does
        /// not look at the new value.
        /// </summary>
        private void rdoSystemDefault_CheckedChanged(object sender, EventArgs e)
        {
            btnSync.Enabled = false;
            disableControls();
        }

        protected void txtEmail_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.IsValidEmailAddress(txtEmail.Text))
            {
                // The address must first pass IsValidEmailAddress, and then it must not exceed 50
                // characters.
                if (txtEmail.Text.Length > 50)
                {
                    errorProvider1.SetError(txtEmail, "The maximum characters limit is " + 50);
                }
                else
                {
                    errorProvider1.SetError(txtEmail, "");
                }
            }
            else
            {
                if (txtEmail.Text.Equals(""))
                {
                    errorProvider1.SetError(txtEmail, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(txtEmail, "Not a valid alphanumeric value");
                }

            }

            if (isValidationSuccessfull())
            {
                // Only a fully passing form clears the banner label. A failing check leaves the
                // label's text as it was.
                lblValidationError.Text = "";
            }
        }

        protected void txtPassword_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtPassword.Text))
            {
                // The password limit is 60 characters, applied after the
                // StringUtils.isAlphaNumericWithSpecialChars check passes.
                if (txtPassword.Text.Length > 60)
                {
                    errorProvider1.SetError(txtPassword, "The maximum characters limit is " + 60);
                }
                else
                {
                    errorProvider1.SetError(txtPassword, "");
                }
            }
            else
            {
                if (txtPassword.Text.Equals(""))
                {
                    errorProvider1.SetError(txtPassword, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(txtPassword, "Not a valid alphanumeric value");
                }

            }

            if (isValidationSuccessfull())
            {
                lblValidationError.Text = "";
            }
        }

        protected void txtSMTPAddress_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtSMTPAddress.Text))
            {
                // The SMTP address limit is 30 characters.
                if (txtSMTPAddress.Text.Length > 30)
                {
                    errorProvider1.SetError(txtSMTPAddress, "The maximum characters limit is " + 30);
                }
                else
                {
                    errorProvider1.SetError(txtSMTPAddress, "");
                }
            }
            else
            {
                if (txtSMTPAddress.Text.Equals(""))
                {
                    errorProvider1.SetError(txtSMTPAddress, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(txtSMTPAddress, "Not a valid alphanumeric value");
                }

            }

            if (isValidationSuccessfull())
            {
                lblValidationError.Text = "";
            }
        }

        protected void txtPort_Validating(object sender, CancelEventArgs e)
        {

            // Only StringUtils.IsNumber decides validity here. No range check is applied to the
            // port.
            if (StringUtils.IsNumber(txtPort.Text, false))
            {
                errorProvider1.SetError(txtPort, "");
            }
            else
            {
                if (txtPort.Text.Equals(""))
                {
                    errorProvider1.SetError(txtPort, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(txtPort, "Not a valid whole number");
                }

            }

            if (isValidationSuccessfull())
            {
                lblValidationError.Text = "";
            }
        }

        /// <summary>
        /// Called once, from the constructor. Each further call would add another subscription, and
        /// the handlers would then run more than once.
        /// </summary>
        private void registerValidationEvents()
        {
            txtEmail.Validating += this.txtEmail_Validating;
            txtPassword.Validating += this.txtPassword_Validating;
            txtSMTPAddress.Validating += this.txtSMTPAddress_Validating;
            txtPort.Validating += this.txtPort_Validating;
        }

        /// <summary>
        /// Passes only when all four error strings are empty and all four boxes hold text. GetError
        /// returns an empty string for a control that has never had an error set, so untouched
        /// boxes count as clear. For example, with no errors set and Port empty, the count is 4 of
        /// 4, requiredFieldsSet fails, Port is marked as required, and the method returns false.
        /// </summary>
        private bool isValidationSuccessfull()
        {
            List<string> controlErrors = new List<string>();
            controlErrors.Add(errorProvider1.GetError(txtEmail));
            controlErrors.Add(errorProvider1.GetError(txtPassword));
            controlErrors.Add(errorProvider1.GetError(txtSMTPAddress));
            controlErrors.Add(errorProvider1.GetError(txtPort));

            int count = 0;
            foreach (string controlError in controlErrors)
            {
                if (controlError.Equals(""))
                    count++;
            }
            if (count == controlErrors.Count)
            {
                if (requiredFieldsSet())
                {
                    return true;
                }
                else
                {
                    setRequiredFieldValidationMessage();
                    return false;
                }

            }
            else
                return false;
        }

        /// <summary>
        /// Marks each empty box. It does not clear the errors on boxes that hold text.
        /// </summary>
        private void setRequiredFieldValidationMessage()
        {
            if (txtEmail.Text.Equals(""))
                errorProvider1.SetError(txtEmail, "This is a required field");
            if (txtPassword.Text.Equals(""))
                errorProvider1.SetError(txtPassword, "This is a required field");
            if (txtSMTPAddress.Text.Equals(""))
                errorProvider1.SetError(txtSMTPAddress, "This is a required field");
            if (txtPort.Text.Equals(""))
                errorProvider1.SetError(txtPort, "This is a required field");
        }

        private bool requiredFieldsSet()
        {
            // Compares against the empty string only, so a box holding just a space counts as set.
            bool requiredFieldsSet =
                    !txtEmail.Text.Equals("") &&
                    !txtPassword.Text.Equals("") &&
                    !txtSMTPAddress.Text.Equals("") &&
                    !txtPort.Text.Equals("");

            return requiredFieldsSet;
        }
            
    }
}
