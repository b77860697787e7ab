/*
 * Runs the first-run welcome form, which either sets up a brand-new client or links this machine
 * to an existing one. In new-client mode, each field's Validating handler records a message in
 * errorProvider1, and isValidationSuccessfull reads those messages back. btnNext_Click then calls
 * createNewDatabase, which rewrites and runs the SQL script and then calls three stored-procedure
 * inserts; these share the form's text boxes and the crmServer, crmDatabase and serverGroup
 * fields. In existing-client mode, the primary username's server, database and server group are
 * looked up and copied into the application settings. Both paths raise NextClicked and close the
 * form, and frmWelcome_FormClosed exits the application whenever Constants.IS_NEW_CLIENT_CREATED
 * is still false.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CrmDemo.DataModel;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace CrmDemo
{
    public partial class frmWelcome : Form
    {
        /// <summary>
        /// Counters shared between createNewDatabase and the progress bar: totalCommands is the
        /// number of pieces the script splits into, and i is the number of non-empty pieces run so
        /// far.
        /// </summary>
        int totalCommands = 0;
        int i = 0;

        /// <summary>
        /// Created here rather than in the designer. It holds the per-field messages set by the
        /// Validating handlers, and isValidationSuccessfull reads them back with GetError, so this
        /// provider is the only record of which fields failed.
        /// </summary>
        ErrorProvider errorProvider1 = new ErrorProvider();

        public frmWelcome()
        {
            // registerValidationEvents must run after InitializeComponent, because it subscribes
            // to text boxes that InitializeComponent creates; in the other order those fields
            // would still be null.
            InitializeComponent();
            registerValidationEvents();
        }
       
        /// <summary>
        /// Last percentage written to progressBar1, computed in createNewDatabase as i * 100 /
        /// totalCommands.
        /// </summary>
        int progress = 0;
        /// <summary>
        /// Written only by setUserAccount and read only by getPrimaryUsername; nothing else in this
        /// class touches it.
        /// </summary>
        private string primaryUsername = null;                

        /// <summary>
        /// Connection fields shared across methods: each database method reassigns them from
        /// GetConnection and closes them in its own finally block. createNewCompanyProfile_ToCrmDB
        /// reassigns crm_Conn while createNewDatabase is still inside its try, so
        /// createNewDatabase's finally closes whichever connection the field holds at that point.
        /// </summary>
        SqlConnection userProfile_Conn = null;
        SqlConnection crm_Conn = null;

        /// <summary>
        /// These three are filled by createNewDatabase before it calls
        /// createNewCompanyProfile_ToUserProfileDB, which passes them to P_InsertAccount, so that
        /// order must be kept.
        /// </summary>
        String crmServer = null;        //To store server name entered by the client
        String crmDatabase = null;      //To store database name entered by the client
        String serverGroup = null;      //To store the selected server group
        
        /// <summary>
        /// Nothing in this class assigns dbInstance or port, so they reach P_InsertAccount as null
        /// through dbNullIfNull.
        /// </summary>
        String dbInstance = null;
        String port = null;
        #region Events

        internal delegate void NextClickHandler();
        /// <summary>
        /// Raised by btnNext_Click after the new-client path and after a successful link, always
        /// before Close, so subscribers run while this form is still open. The handler is copied
        /// into a local before the null check so an unsubscribe between the check and the call
        /// cannot null it.
        /// </summary>
        internal event NextClickHandler NextClicked;

        internal delegate void CancelClickHandler();
        internal event CancelClickHandler CancelClicked;

        #endregion

        internal string getPrimaryUsername()
        {
            return primaryUsername;
        }

        internal void setUserAccount(string primaryUsername)
        {
            this.primaryUsername = primaryUsername;
        }

        #region UIUpdates

        private void grpBoxClientType_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns on every company and login field, plus both combo boxes, for New Client mode. This
        /// list mirrors disableNewClientControls, so a control added to one method should be added
        /// to the other.
        /// </summary>
        private void enableNewClientControls()
        {
            label1.Enabled = true;
            label2.Enabled = true;
            label3.Enabled = true;
            label4.Enabled = true;
            label5.Enabled = true;
            label6.Enabled = true;
            label7.Enabled = true;
            label8.Enabled = true;
            label9.Enabled = true;
            label10.Enabled = true;
            label11.Enabled = true;
            label12.Enabled = true;
            label13.Enabled = true;
            label14.Enabled = true;
            lblUsername.Enabled = true;
            lblPassword.Enabled = true;
            label15.Enabled = true;

            txtCompanyName.Enabled = true;
            txtStreet.Enabled = true;
            txtCity.Enabled = true;
            txtState.Enabled = true;
            txtZip.Enabled = true;
            txtCountry.Enabled = true;
            txtPhone.Enabled = true;
            txtFax.Enabled = true;
            txtFirstName.Enabled = true;
            txtLastName.Enabled = true;
            txtTitle.Enabled = true;
            txtUsername.Enabled = true;
            txtPassword.Enabled = true;
            cboIndustry.Enabled = true;
            cboServerGroup.Enabled = true;
        }

        /// <summary>
        /// Reverse of enableNewClientControls, used in Existing Client mode. The radio buttons, the
        /// primary-username box and lblValidationError are left alone, so the user can still switch
        /// back.
        /// </summary>
        private void disableNewClientControls()
        {
            label1.Enabled = false;
            label2.Enabled = false;
            label3.Enabled = false;
            label4.Enabled = false;
            label5.Enabled = false;
            label6.Enabled = false;
            label7.Enabled = false;
            label8.Enabled = false;
            label9.Enabled = false;
            label10.Enabled = false;
            label11.Enabled = false;
            label12.Enabled = false;
            label13.Enabled = false;
            label14.Enabled = false;
            lblUsername.Enabled = false;
            lblPassword.Enabled = false;
            label15.Enabled = false;

            txtCompanyName.Enabled = false;
            txtStreet.Enabled = false;
            txtCity.Enabled = false;
            txtState.Enabled = false;
            txtZip.Enabled = false;
            txtCountry.Enabled = false;
            txtPhone.Enabled = false;
            txtFax.Enabled = false;
            txtFirstName.Enabled = false;
            txtLastName.Enabled = false;
            txtTitle.Enabled = false;
            txtUsername.Enabled = false;
            txtPassword.Enabled = false;
            cboIndustry.Enabled = false;
            cboServerGroup.Enabled = false;
        }

        /// <summary>
        /// The primary-username label and box start disabled in the designer because New Client is
        /// checked by default; these two methods switch them together with the radio buttons.
        /// </summary>
        private void enablePrimaryUsername()
        {
            lblPrimaryUsername.Enabled = true;
            txtPrimaryUsername.Enabled = true;
        }

        private void disablePrimaryUsername()
        {
            lblPrimaryUsername.Enabled = false;
            txtPrimaryUsername.Enabled = false;
        }
        #endregion

        #region Button Events
        private bool isPrimaryUserExist(String primaryUsername)
        {
            return true;
        }

        private void CreateButton_Clicked()
        {
            // Close runs frmWelcome_FormClosed before the login dialog opens, and that handler
            // exits the application unless IS_NEW_CLIENT_CREATED is already true.
            Close();
            //the reason for this login class is that there already exists an account for this debian/client in the central db. for security purpose, we want the user to put in
            //their credentials so that he can only have parmission to link, and not to view the primary username.
            frmLogin loginForm = new frmLogin();
            // LoginButton_Clicked closes this form when the returned account reports a successful
            // login and shows a retry message otherwise.
            loginForm.LoginClicked += new frmLogin.LoginClickHandler(LoginButton_Clicked);
            loginForm.ShowDialog();
        }

        /// <summary>
        /// Clears cboIndustry and refills it from the Industry table, using column index 1 of each
        /// row as the display text. GetString throws when that column is NULL or not a string; the
        /// catch then shows the message, and any items already added stay in the list. The
        /// designer's "-None-" stays as the combo's Text when nothing is picked, and that text is
        /// what P_InsertAccount receives.
        /// </summary>
        private void populateIndustryCombo()
        {
            cboIndustry.Items.Clear();
            String cmdText = "Select * from Industry;";
            try
            {
                // The connection is kept in the shared field so the finally block can close it
                // whether the read succeeds or fails.
                userProfile_Conn = UserProfileDatabase.GetConnection();
                userProfile_Conn.Open();
                SqlCommand cmd = new SqlCommand(cmdText, userProfile_Conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader sqlReader = cmd.ExecuteReader();

                if (sqlReader.HasRows)
                {
                    while (sqlReader.Read())
                    {
                        cboIndustry.Items.Add(sqlReader.GetString(1));
                    }
                }
                else
                {
                    Console.WriteLine("No rows found for Industry");
                }
            }
            catch (InvalidOperationException ioex)
            {
                MessageBox.Show(ioex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (userProfile_Conn != null)
                {
                    userProfile_Conn.Close();
                }
            }
        }

        /// <summary>
        /// One button whose meaning depends on the radio selection: with New Client checked it
        /// validates and provisions, otherwise it links an existing primary username. The button's
        /// caption is not consulted, only rdoNewClient.Checked.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {

            if (rdoNewClient.Checked)
            {
                //1. Check if validation is successfull
                //2. Check if the user account entered by the client already exists in the central db
                //3. If not, proceed with account creation
                if (isValidationSuccessfull())
                {
                    // Clears any earlier "fix the validation errors" banner once every field
                    // passes.
                    lblValidationError.Text = "";

                    // The existence check uses txtUsername.Text exactly as typed, while the
                    // inserts and emails later use its lowercased form.
                    if( !EditTableUtils.userAccountExists_UserProfileDB(txtUsername.Text) )
                    {
                        // The button is disabled and the wait label enabled before provisioning,
                        // which runs synchronously on the UI thread.
                        btnNext.Enabled = false;
                        lblPleaseWait.Enabled = true;
                        createNewDatabase();
                        
                        // Errors raised inside createNewDatabase's try block are shown there and
                        // not rethrown, so this point is reached after a failed run as well. Close
                        // then triggers frmWelcome_FormClosed, which exits the application because
                        // IS_NEW_CLIENT_CREATED was only set on success.
                        lblPleaseWait.Hide();
                        NextClickHandler mh = NextClicked;
                        if (mh != null) mh();
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("The primary username " + txtUsername.Text + " already exists. Please enter a different username ");
                    }                    
                }
                else
                { 
                    // The individual field messages are already shown by errorProvider1; this
                    // label only adds a summary.
                    lblValidationError.Text = "Please fix the validation errors before saving";
                }

                //Persist the selected(preset) database server group in the settings 
                Properties.Settings.Default["ServerGroup"] = cboServerGroup.Text;
                // This save sits after the validation if/else, so the chosen server group is
                // persisted even when validation fails or the username is already taken.
                Properties.Settings.Default.Save();

            }
            else
            {
                // Existing-client path: the primary username is the only input, and everything
                // else comes from the user-profile database.
                String primaryUser = this.txtPrimaryUsername.Text;
                // The value must look like an email address before any database lookup runs.
                if (StringUtils.IsValidEmailAddress(primaryUser))
                {                    
                    if (EditTableUtils.userAccountExists_UserProfileDB(primaryUser))
                    {
                        // Three separate lookups keyed by the same primary username; their results
                        // are copied into the settings as returned.
                        String server = EditTableUtils.getServerByPrimaryUsername(primaryUser);
                        String database = EditTableUtils.getDatabaseByPrimaryUsername(primaryUser);
                        String serverGroup = EditTableUtils.getServerGroupByPrimaryUsername(primaryUser);

                        Properties.Settings.Default["CrmServer"] = server;
                        Properties.Settings.Default["CrmDatabase"] = database;
                        Properties.Settings.Default["ServerGroup"] = serverGroup;
                        // IsClientConfigured is set in the same Save as the connection settings,
                        // so the machine is never marked configured without them.
                        Properties.Settings.Default["IsClientConfigured"] = true;
                        Properties.Settings.Default.Save();


                        NextClickHandler mh = NextClicked;
                        if (mh != null) mh();

                        MessageBox.Show("The primary username " + primaryUser + " has been successfully linked and configured on this machine.");
                        // The flag must be set before Close, otherwise frmWelcome_FormClosed would
                        // call Application.Exit.
                        Constants.IS_NEW_CLIENT_CREATED = true;

                        Close();
                    }
                    else
                    {
                        MessageBox.Show("The primary username " + primaryUser + " does not exist. Please select New Client from the Welcome dialog");
                    }
                }
                else
                {
                    MessageBox.Show("Please enter the valid email address");
                }

            }

        }

        /// <summary>
        /// Sets up the client's CRM database. It resolves the server from the selected server
        /// group, takes the database name from the company name, and rewrites DbScript.sql so that
        /// its CREATE DATABASE and USE statements name that database. It then splits the script on
        /// GO lines, runs each batch on crmServer while updating the progress bar, saves the
        /// settings, and calls the three inserts in the order that
        /// createNewCompanyProfile_ToUserProfileDB, createNewCompanyProfile_ToCrmDB and
        /// createNewPrimaryUser_ToCrmDB need.
        /// </summary>
        private void createNewDatabase()
        {
            // This lookup and the file read below sit outside the try, so exceptions they raise go
            // straight to btnNext_Click instead of to the message boxes here.
            DatabaseServerObject serverObject = CrmDatabase.getCrmDatabaseServerObjectByServerGroup(cboServerGroup.Text);
            crmServer = serverObject.getServer();
            crmDatabase = StringUtils.removeSpecialCharacters(txtCompanyName.Text);
            serverGroup = cboServerGroup.Text;

            //Generate the sql script by replacing the database name
            String fileName = "DbScript.sql";            
            // A relative file name, resolved against the process's current working directory.
            string text = System.IO.File.ReadAllText(fileName);

            // The patterns are unanchored and case-sensitive, and '.' does not match a newline, so
            // each match runs from the keyword to the last semicolon on that same line. Example:
            // with crmDatabase "AcmeCo", the line "USE master;" becomes "USE AcmeCo;".
            String regex1 = "CREATE DATABASE .*;";
            String regex2 = "USE .*;";


            String replaceCreateDatabaseWithText = "CREATE DATABASE " + crmDatabase + ";";
            String replaceUseDatabaseWithText = "USE " + crmDatabase + ";";

            Regex dbRegex1 = new Regex(regex1);
            text = dbRegex1.Replace(text, replaceCreateDatabaseWithText);
            Regex dbRegex2 = new Regex(regex2);
            text = dbRegex2.Replace(text, replaceUseDatabaseWithText);           

            // The rewritten script is saved over DbScript.sql. Its lines still match both
            // patterns, so the next run replaces this company's name in turn.
            System.IO.File.WriteAllText(fileName, text);            

            //Code to run the script
            string[] sqlCommands = Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            // totalCommands counts every piece, including blank ones, while i counts only executed
            // pieces, so the bar can stop short of 100. Example: 10 pieces of which 2 are blank
            // end at 8 * 100 / 10 = 80.
            totalCommands = sqlCommands.Length; i = 0;
            try
            {
                // The connection targets crmServer; the script's own CREATE DATABASE and USE
                // statements decide which database later batches run against.
                crm_Conn = CrmDatabase.GetConnection(crmServer);
                //Open the connection
                crm_Conn.Open();

                //Run Commands one by one.
                foreach (string command in sqlCommands)
                {
                    // Skips pieces that are only whitespace, such as text around consecutive GO
                    // lines.
                    if (command.Trim() != "")
                    {
                        using (var sqlCmd = new SqlCommand(command, crm_Conn))
                        {
                            sqlCmd.ExecuteNonQuery();
                            i++;
                            // Integer division truncates; after 3 of 7 pieces the bar shows 300 /
                            // 7 = 42. Because i never exceeds totalCommands, the value stays
                            // within the bar's default 0 to 100 range.
                            progress = (i * 100) / totalCommands;
                            progressBar1.Value = progress;
                        }
                    }

                }

                //Persist the crmServer, crmDatabase and ServerGroup
                Properties.Settings.Default["CrmServer"] = crmServer;
                // Saved before the profile inserts run, so these settings remain even if a later
                // insert throws.
                Properties.Settings.Default["CrmDatabase"] = crmDatabase;
                Properties.Settings.Default["ServerGroup"] = cboServerGroup.Text;
                Properties.Settings.Default.Save();


                MessageBox.Show("The database " + crmDatabase + " has been successfully created.");

                //Create Company Profile in UserProfile Db
                createNewCompanyProfile_ToUserProfileDB();

                //Create Company Profile in the Crm Db
                createNewCompanyProfile_ToCrmDB();

                //Create Primary User Account in the Crm Db
                createNewPrimaryUser_ToCrmDB();

                // Reached only when all three inserts returned without throwing, so a failure in
                // any of them leaves IsClientConfigured unchanged.
                Properties.Settings.Default["IsClientConfigured"] = true;
                Properties.Settings.Default.Save();

                //Set the IsNewClientCreatedFlag
                Constants.IS_NEW_CLIENT_CREATED = true;
                
            }
            catch (InvalidOperationException ioex)
            {
                // All three handlers show the same text plus the exception message and none
                // rethrows, so control always returns normally to btnNext_Click.
                MessageBox.Show("There is a problem creating the database. Closing the application. EXCEPTION: " + ioex.Message);
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show("There is a problem creating the database. Closing the application. EXCEPTION: " + sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("There is a problem creating the database. Closing the application. EXCEPTION: " + ex.Message);
            }
            finally
            {
                // By this point createNewCompanyProfile_ToCrmDB may have replaced crm_Conn, so
                // this closes the most recently assigned connection.
                if (crm_Conn != null)
                {
                    crm_Conn.Close();
                }
            }

        }

        /// <summary>
        /// Inserts the company and its primary login into the user-profile database through
        /// dbo.P_InsertAccount and reads back the new account number. That number is then used for
        /// two emails and the default subscription. A failure before the account number is read is
        /// shown and rethrown, which stops createNewDatabase's chain; a failure after it is only
        /// shown, so a mail or subscription error does not stop setup.
        /// </summary>
        private void createNewCompanyProfile_ToUserProfileDB()
        {


            //Connection 
            userProfile_Conn = UserProfileDatabase.GetConnection();
            SqlDataReader reader = null;
            bool accountInserted = false;

            // Encrypted once here for this insert; createNewPrimaryUser_ToCrmDB encrypts the same
            // text again for its own insert.
            String password = EncryptionDecryption.Encrypt(txtPassword.Text);
                            

            try
            {
                //Step 0 : Initialize the command
                using (SqlCommand cmd = new SqlCommand("dbo.P_InsertAccount", userProfile_Conn))
                {
                    //stored procedure that needs to be called                    
                    //Define the SqlCommandType parameter in the CommandType property
                    cmd.CommandType = CommandType.StoredProcedure;
                    //Pass in the parameters that are required
                    cmd.Parameters.Add(new SqlParameter("@CompanyName", StringUtils.dbNullIfNull(txtCompanyName.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Street", StringUtils.dbNullIfNull(txtStreet.Text)));
                    cmd.Parameters.Add(new SqlParameter("@City", StringUtils.dbNullIfNull(txtCity.Text)));
                    cmd.Parameters.Add(new SqlParameter("@State", StringUtils.dbNullIfNull(txtState.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Zip", StringUtils.dbNullIfNull(txtZip.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Country", StringUtils.dbNullIfNull(txtCountry.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Phone", StringUtils.dbNullIfNull(txtPhone.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Fax", StringUtils.dbNullIfNull(txtFax.Text)));
                    cmd.Parameters.Add(new SqlParameter("@FirstName", StringUtils.dbNullIfNull(txtFirstName.Text)));
                    cmd.Parameters.Add(new SqlParameter("@LastName", StringUtils.dbNullIfNull(txtLastName.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Title", StringUtils.dbNullIfNull(txtTitle.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Username", StringUtils.dbNullIfNull(txtUsername.Text.ToLower())));
                    cmd.Parameters.Add(new SqlParameter("@Password", StringUtils.dbNullIfNull(password)));
                    cmd.Parameters.Add(new SqlParameter("@Server", StringUtils.dbNullIfNull(crmServer)));
                    cmd.Parameters.Add(new SqlParameter("@Database", StringUtils.dbNullIfNull(crmDatabase)));
                    cmd.Parameters.Add(new SqlParameter("@Industry", StringUtils.dbNullIfNull(cboIndustry.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Instance", StringUtils.dbNullIfNull(dbInstance)));
                    cmd.Parameters.Add(new SqlParameter("@Port", StringUtils.dbNullIfNull(port)));
                    cmd.Parameters.Add(new SqlParameter("@ServerGroup", StringUtils.dbNullIfNull(serverGroup)));
                    cmd.Parameters.Add(new SqlParameter("@SoftwareIndustry","COMMON"));
                    // The procedure fills this output parameter with the new account number; the
                    // reader has to be closed before the value can be read.
                    SqlParameter parm = new SqlParameter("@AccountNumber", SqlDbType.BigInt);
                    parm.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(parm);

                    //Step 1 : Open the connection and execute the command.
                    userProfile_Conn.Open();
                    reader = cmd.ExecuteReader();
                    //Output parameters are only filled in once the reader is closed
                    reader.Close();

                    // If the procedure leaves the output as DBNull, ToString yields an empty
                    // string and Convert.ToInt64 throws FormatException. accountInserted is still
                    // false at that point, so the catch rethrows.
                    long acctno = Convert.ToInt64(parm.Value.ToString());
                    // From here on, exceptions are shown but swallowed, so the inserted account is
                    // never abandoned halfway through setup.
                    accountInserted = true;
                    //Send the account creation email                    
                    EditTableUtils.sendAccountCreationEmail_ToRT(acctno, txtUsername.Text.ToLower(), txtCompanyName.Text, txtStreet.Text, txtCity.Text, txtState.Text, txtPhone.Text, DateTime.Today, "", "Free-Trial");
                    //Send the welcome email to the client
                    EditTableUtils.sendAccountCreationEmail_ToClient(acctno, txtUsername.Text.ToLower());

                    //Create default subscriptions (Help system)
                    EditTableUtils.createDefaultSubscription_UserprofileDB(acctno);

                }      

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                if (!accountInserted) throw;

            }
            finally
            {
                // On the success path the reader was already closed inside the try; closing it
                // again here only matters when an exception cut the try short.
                if (userProfile_Conn != null)
                {
                    userProfile_Conn.Close();
                }
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        private void createNewCompanyProfile_ToCrmDB()
        {

            //Connection 
            crm_Conn = CrmDatabase.GetConnection();
            SqlDataReader reader = null;

            Byte[] LogoImageInBytes = new byte[0];
            try
            {
                //Step 0 : Initialize the command
                using (SqlCommand cmd = new SqlCommand("dbo.P_UpdateCompanyProfile", crm_Conn))
                {
                    //stored procedure that needs to be called                    
                    //Define the SqlCommandType parameter in the CommandType property
                    cmd.CommandType = CommandType.StoredProcedure;
                    //Pass in the parameters that are required
                    cmd.Parameters.Add(new SqlParameter("@CompanyName", StringUtils.dbNullIfNull(txtCompanyName.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Street", StringUtils.dbNullIfNull(txtStreet.Text)));
                    cmd.Parameters.Add(new SqlParameter("@City", StringUtils.dbNullIfNull(txtCity.Text)));
                    cmd.Parameters.Add(new SqlParameter("@State", StringUtils.dbNullIfNull(txtState.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Zip", StringUtils.dbNullIfNull(txtZip.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Country", StringUtils.dbNullIfNull(txtCountry.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Phone", StringUtils.dbNullIfNull(txtPhone.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Fax", StringUtils.dbNullIfNull(txtFax.Text)));
                    cmd.Parameters.Add(new SqlParameter("@ModifiedBy", 1));

                    SqlParameter parm = new SqlParameter("@ProfileId", SqlDbType.BigInt);
                    parm.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(parm);

                    //Step 1 : Open the connection and execute the command.
                    crm_Conn.Open();
                    reader = cmd.ExecuteReader();
                    //Output parameters are only filled in once the reader is closed
                    reader.Close();

                    
                    // Same conversion rule as the account number: a DBNull output throws here, and
                    // that exception is rethrown by the catch.
                    long profileId = Convert.ToInt64(parm.Value.ToString());

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;

            }
            finally
            {
                if (crm_Conn != null)
                {
                    crm_Conn.Close();
                }
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        private void createNewPrimaryUser_ToCrmDB()
        {
            //Initialize params
            int userId;
            SqlConnection conn = null;
            SqlDataReader reader = null;
            String password = EncryptionDecryption.Encrypt(txtPassword.Text);
            //Populate Data
            try
            {
                //Connection
                conn = CrmDatabase.GetConnection();
                //Command
                using (SqlCommand cmd = new SqlCommand("dbo.P_INSERTUSERACCOUNT", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("@FirstName", StringUtils.dbNullIfNull(txtFirstName.Text)));
                    cmd.Parameters.Add(new SqlParameter("@LastName", StringUtils.dbNullIfNull(txtLastName.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Username", StringUtils.dbNullIfNull(txtUsername.Text.ToLower())));
                    cmd.Parameters.Add(new SqlParameter("@Password", StringUtils.dbNullIfNull(password)));
                    cmd.Parameters.Add(new SqlParameter("@Title", StringUtils.dbNullIfNull(txtTitle.Text)));
                    cmd.Parameters.Add(new SqlParameter("@Admin", true));
                    cmd.Parameters.Add(new SqlParameter("@IsPrimaryUser", true));
                    SqlParameter parm = new SqlParameter("@UserId", SqlDbType.Int);
                    parm.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(parm);

                    //Open the connection
                    conn.Open();
                    reader = cmd.ExecuteReader();
                    //Output parameters are only filled in once the reader is closed
                    reader.Close();
                    // A DBNull @UserId makes Convert.ToInt32 throw, which the catch shows and
                    // rethrows.
                    userId = Convert.ToInt32(parm.Value.ToString());

                }

            }catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (reader != null) 
                {
                    reader.Close();
                }
            }

        }        

        /// <summary>
        /// Callback for frmLogin.LoginClicked. It closes this form only when the returned account
        /// reports a successful login; otherwise this form stays open and a retry message is shown.
        /// </summary>
        private void LoginButton_Clicked(UserAccount ua)
        {
            if (ua.isLoginSuccess())
            {
                Close();
            }
            else
            {
                MessageBox.Show("Login Failed. Try again");
            }


        }
        

        /// <summary>
        /// Each radio handler runs whenever its own button's check state changes and applies its
        /// layout without reading Checked. The button caption set here is only a label, since
        /// btnNext_Click branches on rdoNewClient.Checked.
        /// </summary>
        private void rdoExistingClient_CheckedChanged(object sender, EventArgs e)
        {
            enablePrimaryUsername();
            disableNewClientControls();
            btnNext.Text = "Link";
        }

        private void rdoNewClient_CheckedChanged(object sender, EventArgs e)
        {
            disablePrimaryUsername();
            enableNewClientControls();
            btnNext.Text = "Create";

        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Ends the whole application rather than just this form, so no later form runs.
            Application.Exit();
        }
        #endregion

        /// <summary>
        /// The industry list is loaded first, then the user-profile server object and the default
        /// email credentials are set up. The two setup calls must finish before btnNext_Click,
        /// which relies on user-profile lookups and on sending emails.
        /// </summary>
        private void frmWelcome_Load(object sender, EventArgs e)
        {
            populateIndustryCombo();
            UserProfileDatabase.setUserProfileDatabaseServerObject();
            EditTableUtils.setSystemDefaultEmailCredentials();
        }

        #region Validation Events


        /// <summary>
        /// Every Validating handler below has this shape: a value that passes the character check
        /// is tested against a maximum length, and a value that fails gets "required" when empty or
        /// a format message otherwise. None sets e.Cancel, so focus always moves on, and the
        /// message only matters when isValidationSuccessfull reads it. Example: a 201-character
        /// company name gets "The maximum characters limit is 200".
        /// </summary>
        protected void txtCompanyName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtCompanyName.Text))
            {
                if (txtCompanyName.Text.Length > 200)
                {
                    errorProvider1.SetError(this.txtCompanyName, "The maximum characters limit is " + 200);
                }
                else
                {
                    errorProvider1.SetError(this.txtCompanyName, "");
                }

            }
            else
            {
                if (txtCompanyName.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtCompanyName, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(this.txtCompanyName, "Not an Alphanumeric value.");
                }
            }
        }

        protected void txtStreet_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtStreet.Text))
            {
                if (txtStreet.Text.Length > 100)
                {
                    errorProvider1.SetError(this.txtStreet, "The maximum characters limit is " + 100);
                }
                else
                {
                    errorProvider1.SetError(this.txtStreet, "");
                }

            }
            else
            {
                if (txtStreet.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtStreet, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(this.txtStreet, "Not an Alphanumeric value.");
                }
            }
        }

        protected void txtCity_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtCity.Text))
            {
                if (txtCity.Text.Length > 60)
                {
                    errorProvider1.SetError(this.txtCity, "The maximum characters limit is " + 60);
                }
                else
                {
                    errorProvider1.SetError(this.txtCity, "");
                }

            }
            else
            {
                if (txtCity.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtCity, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(this.txtCity, "Not an Alphanumeric value.");
                }
            }
        }

        protected void txtState_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtState.Text))
            {
                if (txtState.Text.Length > 50)
                {
                    errorProvider1.SetError(this.txtState, "The maximum characters limit is " + 50);
                }
                else
                {
                    errorProvider1.SetError(this.txtState, "");
                }

            }
            else
            {
                if (txtState.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtState, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(this.txtState, "Not an Alphanumeric value.");
                }
            }
        }

        protected void txtZip_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtZip.Text))
            {
                if (txtZip.Text.Length > 20)
                {
                    errorProvider1.SetError(this.txtZip, "The maximum characters limit is " + 20);
                }
                else
                {
                    errorProvider1.SetError(this.txtZip, "");
                }

            }
            else
            {
                if (txtZip.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtZip, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(this.txtZip, "Not an Alphanumeric value.");
                }
            }
        }

        /// <summary>
        /// Country is optional: an empty box clears its error instead of flagging it as required,
        /// which matches its black, unstarred label.
        /// </summary>
        protected void txtCountry_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtCountry.Text))
            {
                if (txtCountry.Text.Length > 20)
                {
                    errorProvider1.SetError(this.txtCountry, "The maximum characters limit is " + 20);
                }
                else
                {
                    errorProvider1.SetError(this.txtCountry, "");
                }

            }
            else
            {
                if (txtCountry.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtCountry, "");
                }
                else
                {
                    errorProvider1.SetError(this.txtCountry, "Not an Alphanumeric value.");
                }
            }
        }

        protected void txtPhone_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtPhone.Text))
            {
                if (txtPhone.Text.Length > 50)
                {
                    errorProvider1.SetError(this.txtPhone, "The maximum characters limit is " + 50);
                }
                else
                {
                    errorProvider1.SetError(this.txtPhone, "");
                }

            }
            else
            {
                if (txtPhone.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtPhone, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(this.txtPhone, "Not an Alphanumeric value.");
                }
            }
        }

        /// <summary>
        /// Fax is optional in the same way as Country, so an empty box clears its error.
        /// </summary>
        protected void txtFax_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtFax.Text))
            {
                if (txtFax.Text.Length > 50)
                {
                    errorProvider1.SetError(this.txtFax, "The maximum characters limit is " + 50);
                }
                else
                {
                    errorProvider1.SetError(this.txtFax, "");
                }

            }
            else
            {
                if (txtFax.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtFax, "");
                }
                else
                {
                    errorProvider1.SetError(this.txtFax, "Not an Alphanumeric value.");
                }
            }
        }

        protected void txtFirstName_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtFirstName.Text))
            {
                if (txtFirstName.Text.Length > 60)
                {
                    errorProvider1.SetError(this.txtFirstName, "The maximum characters limit is " + 60);
                }
                else
                {
                    errorProvider1.SetError(this.txtFirstName, "");
                }

            }
            else
            {
                if (txtFirstName.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtFirstName, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(this.txtFirstName, "Not an Alphanumeric value.");
                }
            }
        }

        protected void txtLastName_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtLastName.Text))
            {
                if (txtLastName.Text.Length > 60)
                {
                    errorProvider1.SetError(this.txtLastName, "The maximum characters limit is " + 60);
                }
                else
                {
                    errorProvider1.SetError(this.txtLastName, "");
                }

            }
            else
            {
                if (txtLastName.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtLastName, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(this.txtLastName, "Not an Alphanumeric value.");
                }
            }
        }

        /// <summary>
        /// Title is optional as well, so an empty box clears any earlier message.
        /// </summary>
        protected void txtTitle_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtTitle.Text))
            {
                if (txtTitle.Text.Length > 80)
                {
                    errorProvider1.SetError(this.txtTitle, "The maximum characters limit is " + 80);
                }
                else
                {
                    errorProvider1.SetError(this.txtTitle, "");
                }
            }
            else
            {
                if (txtTitle.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtTitle, "");
                }
                else
                {
                    errorProvider1.SetError(this.txtTitle, "Not an Alphanumeric value.");
                }
            }
        }

        /// <summary>
        /// The username is checked as an email address rather than with the character check used by
        /// the other fields, and its limit is 100 characters.
        /// </summary>
        protected void txtUsername_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.IsValidEmailAddress(txtUsername.Text))
            {
                if (txtUsername.Text.Length > 100)
                {
                    errorProvider1.SetError(this.txtUsername, "The maximum characters limit is " + 100);
                }
                else
                {
                    errorProvider1.SetError(this.txtUsername, "");
                }
            }
            else
            {
                if (txtUsername.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtUsername, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(this.txtUsername, "Not a valid email address.");
                }
            }
        }

        /// <summary>
        /// The password uses the same character check as the text fields, with its own format
        /// message and a 100-character limit.
        /// </summary>
        protected void txtPassword_Validating(object sender, CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtPassword.Text))
            {
                if (txtPassword.Text.Length > 100)
                {
                    errorProvider1.SetError(this.txtPassword, "The maximum characters limit is " + 100);
                }
                else
                {
                    errorProvider1.SetError(this.txtPassword, "");
                }

            }
            else
            {
                if (txtPassword.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtPassword, "This is a required field");
                }
                else
                {
                    errorProvider1.SetError(this.txtPassword, "Not a valid password.");
                }
            }

        }

        /// <summary>
        /// These handlers are wired here in code rather than in the designer. Validating only fires
        /// for boxes that take and then lose focus, so a field the user never visits carries no
        /// error at all.
        /// </summary>
        private void registerValidationEvents()
        {
            this.txtCompanyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtCompanyName_Validating);
            this.txtStreet.Validating += new System.ComponentModel.CancelEventHandler(this.txtStreet_Validating);
            this.txtCity.Validating += new System.ComponentModel.CancelEventHandler(this.txtCity_Validating);
            this.txtState.Validating += new System.ComponentModel.CancelEventHandler(this.txtState_Validating);
            this.txtZip.Validating += new System.ComponentModel.CancelEventHandler(this.txtZip_Validating);
            this.txtCountry.Validating += new System.ComponentModel.CancelEventHandler(this.txtCountry_Validating);
            this.txtPhone.Validating += new System.ComponentModel.CancelEventHandler(this.txtPhone_Validating);
            this.txtFax.Validating += new System.ComponentModel.CancelEventHandler(this.txtFax_Validating);
            this.txtFirstName.Validating += new System.ComponentModel.CancelEventHandler(this.txtFirstName_Validating);
            this.txtLastName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLastName_Validating);
            this.txtTitle.Validating += new System.ComponentModel.CancelEventHandler(this.txtTitle_Validating);
            this.txtUsername.Validating += new System.ComponentModel.CancelEventHandler(this.txtUsername_Validating);
            this.txtPassword.Validating += new System.ComponentModel.CancelEventHandler(this.txtPassword_Validating);
        }
        #endregion

        #region Validate Before Saving
        /// <summary>
        /// Passes only when all 13 fields have empty error text and every required field is filled.
        /// Example: if only txtCity reports "This is a required field", 12 of 13 entries are empty,
        /// 12 differs from 13, and the method returns false.
        /// </summary>
        private bool isValidationSuccessfull()
        {
            List<String> errorList = new List<string>();

            errorList.Add(errorProvider1.GetError(this.txtCompanyName));
            errorList.Add(errorProvider1.GetError(this.txtStreet));
            errorList.Add(errorProvider1.GetError(this.txtCity));
            errorList.Add(errorProvider1.GetError(this.txtState));
            errorList.Add(errorProvider1.GetError(this.txtZip));
            errorList.Add(errorProvider1.GetError(this.txtCountry));
            errorList.Add(errorProvider1.GetError(this.txtPhone));
            errorList.Add(errorProvider1.GetError(this.txtFax));
            errorList.Add(errorProvider1.GetError(this.txtFirstName));
            errorList.Add(errorProvider1.GetError(this.txtLastName));
            errorList.Add(errorProvider1.GetError(this.txtTitle));
            errorList.Add(errorProvider1.GetError(this.txtUsername));
            errorList.Add(errorProvider1.GetError(this.txtPassword));

            int errorCount = 0;
            foreach (String i in errorList)
            {
                if (i.Equals(""))
                    errorCount++;
            }

            //If there are no errors in the validation, verify that required fields are set
            if (errorCount == errorList.Count)
            {
                // This second check is needed because untouched boxes never ran Validating and so
                // report an empty error even when they are blank.
                if (requiredFieldsSet())
                {
                    return true; ;
                }
                else
                {
                    // Puts "required" messages on the blank required fields so the user sees which
                    // ones block the save.
                    setRequiredFieldValidationMessage();
                    return false;
                }


            }
            else
                return false;

        }

        /// <summary>
        /// Flags exactly the fields that requiredFieldsSet demands, which are the ones with
        /// red-asterisk labels; Country, Fax and Title are not included.
        /// </summary>
        private void setRequiredFieldValidationMessage()
        {
            if (txtCompanyName.Text.Equals(""))
                errorProvider1.SetError(this.txtCompanyName, "This is a required field");

            if (txtStreet.Text.Equals(""))
                errorProvider1.SetError(this.txtStreet, "This is a required field");

            if (txtCity.Text.Equals(""))
                errorProvider1.SetError(this.txtCity, "This is a required field");

            if (txtState.Text.Equals(""))
                errorProvider1.SetError(this.txtState, "This is a required field");

            if (txtZip.Text.Equals(""))
                errorProvider1.SetError(this.txtZip, "This is a required field");

            if (txtPhone.Text.Equals(""))
                errorProvider1.SetError(this.txtPhone, "This is a required field");

            if (txtFirstName.Text.Equals(""))
                errorProvider1.SetError(this.txtFirstName, "This is a required field");

            if (txtLastName.Text.Equals(""))
                errorProvider1.SetError(this.txtLastName, "This is a required field");

            if (txtUsername.Text.Equals(""))
                errorProvider1.SetError(this.txtUsername, "This is a required field");

            if (txtPassword.Text.Equals(""))
                errorProvider1.SetError(this.txtPassword, "This is a required field");
        }

        /// <summary>
        /// Returns true only when none of the ten required boxes is an exact empty string; a box
        /// holding only spaces counts as filled here.
        /// </summary>
        private bool requiredFieldsSet()
        {
            bool isSet = true;
            isSet = !txtCompanyName.Text.Equals("")
                && !txtStreet.Text.Equals("")
                && !txtCity.Text.Equals("")
                && !txtState.Text.Equals("")
                && !txtZip.Text.Equals("")
                && !txtPhone.Text.Equals("")
                && !txtFirstName.Text.Equals("")
                && !txtLastName.Text.Equals("")
                && !txtUsername.Text.Equals("")
                && !txtPassword.Text.Equals("");

            return isSet;
        }
        #endregion

        private void frmWelcome_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both success paths set IS_NEW_CLIENT_CREATED before Close. Every other close,
            // including a failed provisioning or a closed window, therefore ends the application.
            if (!Constants.IS_NEW_CLIENT_CREATED)
                Application.Exit();
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) { }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e) { }
        private void timer1_Tick(object sender, EventArgs e) { }
        private void cboServerGroup_SelectedIndexChanged(object sender, EventArgs e){ }        
        private void progressBar1_Click(object sender, EventArgs e) { }


    }
}
