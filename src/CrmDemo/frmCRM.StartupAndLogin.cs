/*
 * Carries the main CRM window from start-up through login to its first Activity view. The
 * constructor builds the controls and styles the month calendar. The Load handler hides panels and
 * creates the working folders named in the settings. HandleLogin_Clicked takes the result of the
 * login dialog and branches on the active flag, login success and subscription validity: the
 * success path records MacAddress and PublicIP in the user-profile database, loads the company
 * profile, applies per-user permissions read by column position, and fills the Activity grid,
 * while expired or suspended subscriptions lead to a payment dialog or Application.Exit. The SQL
 * helpers share the form's conn and userProfile_conn fields, and each one opens and closes the
 * connection within a single call.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using System.IO;

using System.Data.SqlClient;


using System.Net.Sockets;

using System.Collections.Generic;
using System.Text;

using System.Linq;

using System.Windows.Forms.Design;
using CrmDemo.DataModel;

using System.Text.RegularExpressions;

using PdfSharp.Pdf;

using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;

using System.Windows.Forms.Calendar;

using CrmDemo.Controls;


using PayPal;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Calendar items kept by the form; the list starts empty.
        /// </summary>
        private List<CalendarItem> _items = new List<CalendarItem>();

        #region 'DataTable Declaration'

        /// <summary>
        /// One DataTable per module, each created empty and named after its module. The
        /// populate*Headers methods replace a table with a new instance that carries its columns,
        /// as populateActivityHeaders does for dtActivity.
        /// </summary>
        DataTable dtActivity = new DataTable("Activity");
        DataTable dtLead = new DataTable("Lead");
        DataTable dtQuote = new DataTable("Quote");
        DataTable dtAccount = new DataTable("Account");
        DataTable dtInvoice = new DataTable("Invoice");
        DataTable dtContact = new DataTable("Contact");
        DataTable dtCampaign = new DataTable("Campaign");
        DataTable dtOpportunity = new DataTable("Opportunity");
        DataTable dtProduct = new DataTable("Product");
        DataTable dtVendor = new DataTable("Vendor");
        DataTable dtPriceBook = new DataTable("PriceBook");
        DataTable dtSalesOrder = new DataTable("SalesOrder");
        DataTable dtPurchaseOrder = new DataTable("PurchaseOrder");
        DataTable dtCase = new DataTable("Case");
        DataTable dtSolution = new DataTable("Solution");
        DataTable dtExpense = new DataTable("Expense");
        DataTable dtAttachments = new DataTable("Attachments");

        #endregion 'DataTable Declaration'

        /// <summary>
        /// Name of the module on show, in the form WorkplaceItems produces with ToString, for
        /// example "Activity". It starts empty and is set by HandleLogin_Clicked on success, by
        /// showActivities, or by initializeWorkplaceState from the grid's Tag; setDefaultCaptions
        /// copies it into label2.
        /// </summary>
        string WORKPLACE_STATE = "";

        /// <summary>
        /// Starting values of the paging window: low 1, high the default page size from Constants,
        /// offset 0. showActivities calls resetPaging before it reloads the grid.
        /// </summary>
        int low = 1;
        int high = Constants.DEFAULT_PAGE_SIZE;
        int offset = 0;

        int totalSearchCount = 0;

        int optedOut = 0;

        StringBuilder sb = new StringBuilder();

        string prevValue = "";

        Hashtable fieldValueControls = new Hashtable();

        PdfUtils pdf = null;

        double balanceDue = 0;
        double credits = 0;

        List<NoteControl> noteControls = new List<NoteControl>();

        string attachmentTableName = "";

        bool isNewNote = true;


        /// <summary>
        /// Both lists start as null, not as empty lists.
        /// </summary>
        List<string> campaignLeadsEmailList = null;
        List<string> campaignContactsEmailList = null;

        /// <summary>
        /// Converted once, while the form's fields are initialised. A RecordsPerPage setting that
        /// Convert.ToInt32 cannot convert throws at that point, and the form is never constructed.
        /// </summary>
        int pageSize = Convert.ToInt32(Properties.Settings.Default.RecordsPerPage);

        bool showModuleInfo = false;

        int progress = 0;

        string calendarView = "";

        ToolTip toolTip1 = new ToolTip();

        private List<int> newlyRefundedLineItems = new List<int>();

        /// <summary>
        /// A single alert dialog instance is created with the form and kept in this field.
        /// </summary>
        private frmAlertDialog frmAlertDialog = new frmAlertDialog();

        private string dashboardName = "";

        private int receiptAttachmentId = 0;

        private int XX = 0;

        private int YY = 0;

        private System.ComponentModel.IContainer components = null;

        #region Constructor frmCRM
        /// <summary>
        /// InitializeComponent must run first, because initializeMonthView sets properties on
        /// monthView1, which only exists after the designer code has built it.
        /// </summary>
        public frmCRM()
        {
            InitializeComponent();
            initializeMonthView();
        }
        #endregion

        /// <summary>
        /// Gives the month view its colour scheme from hex strings through
        /// CalendarColorTable.FromHex. Any exception is shown in a message box and swallowed, so a
        /// bad colour value does not stop the form from being constructed.
        /// </summary>
        private void initializeMonthView()
        {
            try
            {
                // The chained assignment gives the active and inactive month titles the same
                // colour.
                this.monthView1.MonthTitleColorInactive = monthView1.MonthTitleColor = CalendarColorTable.FromHex("#C2DAFC");
                this.monthView1.ArrowsColor = CalendarColorTable.FromHex("#77A1D3");
                this.monthView1.DaySelectedBackgroundColor = CalendarColorTable.FromHex("#F4CC52");
                // The selected day keeps the month view's own fore colour for its text, so only
                // its background changes.
                this.monthView1.DaySelectedTextColor = this.monthView1.ForeColor;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region initializeDBConnection

        /// <summary>
        /// Opens a connection from CrmDatabase into the shared conn field. The other methods here
        /// assign conn again and close it in their finally blocks, so the connection opened here
        /// stays open only until the next such call.
        /// </summary>
        private void initializeDBConnection()
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
        }
        #endregion initializeDBConnection

        #region getWorkplaceState
        /// <summary>
        /// Maps the main grid's Tag to a module name. For example, a Tag equal to
        /// WorkplaceItems.Lead sets WORKPLACE_STATE to "Lead". Only eight modules are tested, and a
        /// Tag matching none of them leaves WORKPLACE_STATE as it was. A null Tag throws
        /// NullReferenceException at the first Equals.
        /// </summary>
        private void initializeWorkplaceState()
        {
            if (dataGridMain.Tag.Equals(WorkplaceItems.Activity))
                WORKPLACE_STATE = WorkplaceItems.Activity.ToString();
            else if (dataGridMain.Tag.Equals(WorkplaceItems.Lead))
                WORKPLACE_STATE = WorkplaceItems.Lead.ToString();
            else if (dataGridMain.Tag.Equals(WorkplaceItems.Quote))
                WORKPLACE_STATE = WorkplaceItems.Quote.ToString();
            else if (dataGridMain.Tag.Equals(WorkplaceItems.Account))
                WORKPLACE_STATE = WorkplaceItems.Account.ToString();
            else if (dataGridMain.Tag.Equals(WorkplaceItems.Invoice))
                WORKPLACE_STATE = WorkplaceItems.Invoice.ToString();
            else if (dataGridMain.Tag.Equals(WorkplaceItems.Contact))
                WORKPLACE_STATE = WorkplaceItems.Contact.ToString();
            else if (dataGridMain.Tag.Equals(WorkplaceItems.Campaign))
                WORKPLACE_STATE = WorkplaceItems.Campaign.ToString();
            else if (dataGridMain.Tag.Equals(WorkplaceItems.Opportunity))
                WORKPLACE_STATE = WorkplaceItems.Opportunity.ToString();
        }
        #endregion getWorkplaceState


        #region frmCRM_Loaded
        /// <summary>
        /// Runs before any login: it hides the calendar and dashboard areas so the window opens
        /// blank, makes sure the configured folders exist, and then calls the user-profile,
        /// ad-image and Excel-extension setup in that order.
        /// </summary>
        private void frmCRM_Load(object sender, EventArgs e)
        {
            hideCalendarPanel();
            hideDashboardPanel();
            hideDashboardControls();


            // Uses whatever paths the settings hold at this point. The same call is repeated after
            // a successful login.
            createDefaultFolders();

            UserProfileDatabase.setUserProfileDatabaseServerObject();

            fitAdImagesToSize();

            setExcelFileExtension();
        }
        #endregion frmCRM_Load

        #region setExcelFileExtension
        /// <summary>
        /// Writes the static Constants.EXCEL_EXTENSION, so the choice made from the Xlsx setting
        /// applies to every later reader of that constant.
        /// </summary>
        private void setExcelFileExtension()
        {
            Constants.EXCEL_EXTENSION = StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
        }
        #endregion setExcelFileExtension

        #region maximizeFrmCRM
        /// <summary>
        /// Only the window state changes; size and position are left to Windows Forms.
        /// </summary>
        private void maximizeFrmCRM()
        {
            this.WindowState = FormWindowState.Maximized;
        }
        #endregion maximizeFrmCRM

        #region createDefaultFolders
        /// <summary>
        /// Creates each of the twelve folders named in the settings when it is missing.
        /// Directory.CreateDirectory throws for an empty or invalid path, and nothing in this
        /// method catches that. setDefaultPreferences gives defaults to only seven of these paths.
        /// </summary>
        private void createDefaultFolders()
        {
            bool exists = false;

            exists = Directory.Exists(Properties.Settings.Default.EmailAttachmentPath);

            if (!exists)
                System.IO.Directory.CreateDirectory(Properties.Settings.Default.EmailAttachmentPath);


            exists = Directory.Exists(Properties.Settings.Default.QuotePath);

            if (!exists)
                System.IO.Directory.CreateDirectory(Properties.Settings.Default.QuotePath);


            exists = Directory.Exists(Properties.Settings.Default.InvoicePath);

            if (!exists)
                System.IO.Directory.CreateDirectory(Properties.Settings.Default.InvoicePath);


            exists = Directory.Exists(Properties.Settings.Default.SalesOrderPath);

            if (!exists)
                System.IO.Directory.CreateDirectory(Properties.Settings.Default.SalesOrderPath);


            exists = Directory.Exists(Properties.Settings.Default.PurchaseOrderPath);

            if (!exists)
                System.IO.Directory.CreateDirectory(Properties.Settings.Default.PurchaseOrderPath);


            exists = Directory.Exists(Properties.Settings.Default.LogoPath);

            if (!exists)
                System.IO.Directory.CreateDirectory(Properties.Settings.Default.LogoPath);



            exists = Directory.Exists(Properties.Settings.Default.ModuleAttachmentPath);

            if (!exists)
                System.IO.Directory.CreateDirectory(Properties.Settings.Default.ModuleAttachmentPath);

            exists = Directory.Exists(Properties.Settings.Default.CampaignPath);

            if (!exists)
                System.IO.Directory.CreateDirectory(Properties.Settings.Default.CampaignPath);

            exists = Directory.Exists(Properties.Settings.Default.ExpensePath);

            if (!exists)
                System.IO.Directory.CreateDirectory(Properties.Settings.Default.ExpensePath);

            exists = Directory.Exists(Properties.Settings.Default.ExportDataPath);

            if (!exists)
                System.IO.Directory.CreateDirectory(Properties.Settings.Default.ExportDataPath);

            exists = Directory.Exists(Properties.Settings.Default.ImportDataPath);

            if (!exists)
                System.IO.Directory.CreateDirectory(Properties.Settings.Default.ImportDataPath);

            exists = Directory.Exists(Properties.Settings.Default.ImportTemplatePath);

            if (!exists)
                System.IO.Directory.CreateDirectory(Properties.Settings.Default.ImportTemplatePath);
 
        }
        #endregion createDefaultFolders

        #region updateMacAddressForSubAccount_UserProfileDB
        /// <summary>
        /// Records this machine's value from StringUtils.GetMacAddress on the user's SubAccount
        /// row. setMacAddressIfNull calls it when isPrimaryUser returns false.
        /// </summary>
        private void updateMacAddressForSubAccount_UserProfileDB(String username)
        {
            String mac = StringUtils.GetMacAddress();

            // The "is null" condition means only the first recorded value is ever written. Once
            // the column holds a value, later logins from any machine change nothing, and the
            // statement affects zero rows.
            String mcQuery = "Update SubAccount Set MacAddress = @MacAddress " +
                " Where Username = @Username and MacAddress is null";

            

            SqlDataReader reader = null;

            try
            {
            userProfile_conn = UserProfileDatabase.GetConnection();

            userProfile_conn.Open();

            // CommandText is parameterised, so the username goes to SQL Server as a value and is
            // never spliced into the statement.
            SqlCommand mcCommand = new SqlCommand(mcQuery, userProfile_conn)
            {
                CommandType = CommandType.Text
            };
            // A null MAC value or username is sent as an empty string, because AddWithValue with a
            // null would leave the parameter without a value.
            mcCommand.Parameters.AddWithValue("@MacAddress", mac ?? "");
            mcCommand.Parameters.AddWithValue("@Username", username ?? "");

            // ExecuteReader still runs the UPDATE. An UPDATE returns no result set, and the reader
            // is kept only so the finally block can close it.
            reader = mcCommand.ExecuteReader();
            }
            catch (Exception e1)
            {
                // Database errors are shown to the user and then swallowed, so login carries on
                // without the column being set.
                MessageBox.Show(e1.Message);
            }
            finally
            {
                if (reader != null) reader.Close();
                // Closes the shared userProfile_conn field, which this call replaced with a new
                // connection at its start.
                if (userProfile_conn != null) userProfile_conn.Close();
            }
        }
        #endregion updateMacAddressForSubAccount_UserProfileDB

        #region updatePublicIPForSubAccount_UserProfileDB
        /// <summary>
        /// Same pattern as the MAC update, but it writes the value from
        /// StringUtils.getPublicIPAddress into SubAccount.PublicIP, and only while that column is
        /// null.
        /// </summary>
        private void updatePublicIPForSubAccount_UserProfileDB(String username)
        {
            String addr = StringUtils.getPublicIPAddress();

            String mcQuery = "Update SubAccount Set PublicIP = @PublicIP " +
                " Where Username = @Username and PublicIP is null";

            SqlDataReader reader = null;

            try
            {

                userProfile_conn = UserProfileDatabase.GetConnection();

                userProfile_conn.Open();

                SqlCommand mcCommand = new SqlCommand(mcQuery, userProfile_conn)
                {
                    CommandType = CommandType.Text
                };
                // Null values fall back to empty strings, as in the MAC update.
                mcCommand.Parameters.AddWithValue("@PublicIP", addr ?? "");
                mcCommand.Parameters.AddWithValue("@Username", username ?? "");

                reader = mcCommand.ExecuteReader();

            }
            catch (Exception e1)
            {

                MessageBox.Show(e1.Message);
            }
            finally
            {
                if (reader != null) reader.Close();
                if (userProfile_conn != null) userProfile_conn.Close();
            }

        }
        #endregion updatePublicIPForSubAccount_UserProfileDB

        #region update MacAddress For PrimaryAccount UserprofileDB
        /// <summary>
        /// Primary-account version of the MAC update: it targets the Account table instead of
        /// SubAccount, with the same only-when-null rule.
        /// </summary>
        private void updateMacAddressForPrimaryAccount_UserProfileDB(String username)
        {
            String mac = StringUtils.GetMacAddress();

            String mcQuery = "Update Account Set MacAddress = @MacAddress " +
                " Where Username = @Username and MacAddress is null";

            SqlDataReader reader = null;

            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();

                userProfile_conn.Open();

                SqlCommand mcCommand = new SqlCommand(mcQuery, userProfile_conn)
                {
                    CommandType = CommandType.Text
                };
                mcCommand.Parameters.AddWithValue("@MacAddress", mac ?? "");
                mcCommand.Parameters.AddWithValue("@Username", username ?? "");

                reader = mcCommand.ExecuteReader();

            }
            catch (Exception e1)
            {

                MessageBox.Show(e1.Message);
            }
            finally
            {
                if (reader != null) reader.Close();
                if (userProfile_conn != null) userProfile_conn.Close();
            }
        }
        #endregion update MacAddress For PrimaryAccount UserprofileDB

        #region updatePublicIPForPrimaryAccount_UserProfileDB
        /// <summary>
        /// Primary-account version of the PublicIP update, writing Account.PublicIP only when it is
        /// null.
        /// </summary>
        private void updatePublicIPForPrimaryAccount_UserProfileDB(String username)
        {
            String addr = StringUtils.getPublicIPAddress();

            String mcQuery = "Update Account Set PublicIP = @PublicIP " +
                " Where Username = @Username and PublicIP is null";

            SqlDataReader reader = null;

            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();

                userProfile_conn.Open();

                SqlCommand mcCommand = new SqlCommand(mcQuery, userProfile_conn)
                {
                    CommandType = CommandType.Text
                };
                mcCommand.Parameters.AddWithValue("@PublicIP", addr ?? "");
                mcCommand.Parameters.AddWithValue("@Username", username ?? "");

                reader = mcCommand.ExecuteReader();


            }
            catch (Exception e1)
            {

                MessageBox.Show(e1.Message);
            }
            finally
            {
                if (reader != null) reader.Close();
                if (userProfile_conn != null) userProfile_conn.Close();
            }
        }
        #endregion updatePublicIPForPrimaryAccount_UserProfileDB

        #region setMacAddressIfNull
        /// <summary>
        /// Chooses the table by EditTableUtils.isPrimaryUser. A primary user updates Account;
        /// anyone else updates SubAccount.
        /// </summary>
        private void setMacAddressIfNull(String username)
        {
            if (!EditTableUtils.isPrimaryUser(username))
            {
                updateMacAddressForSubAccount_UserProfileDB(username);
            }
            else
            {
                updateMacAddressForPrimaryAccount_UserProfileDB(username);
            }
        }
        #endregion setMacAddressIfNull

        #region setPublicIPIfNull
        /// <summary>
        /// Same split as setMacAddressIfNull, for the PublicIP column.
        /// </summary>
        private void setPublicIPIfNull(String username)
        {
            if (!EditTableUtils.isPrimaryUser(username))
            {
                updatePublicIPForSubAccount_UserProfileDB(username);
            }
            else
            {
                updatePublicIPForPrimaryAccount_UserProfileDB(username);
            }
        }
        #endregion setPublicIPIfNull

        #region HandleLogin_Clicked
        /// <summary>
        /// Handler for the login dialog. The user must be active and the login must succeed; after
        /// that the subscription decides between opening the main workspace and the payment or exit
        /// paths. An inactive user gets the failure message even when the credentials were
        /// accepted.
        /// </summary>
        private void HandleLogin_Clicked(UserAccount ua)
        {
            bool isLoginSuccess = ua.isLoginSuccess();
            userId = ua.getUserId();
            username = ua.getUsername();
            fullName = ua.getFirstName() + " " + ua.getLastName();
            isAdmin = ua.isAdmin();
            isActive = ua.isActive();




            // These static values are set before the active and success checks, so after a failed
            // login they still hold the identity that was attempted.
            Constants.USER_FULL_NAME = fullName;
            Constants.USERID = userId;
            Constants.USERNAME = username;
            Constants.IS_ADMIN = isAdmin;
            Constants.IS_ACTIVE = isActive;

            String mac = "";

            String addr = "";

            if (isActive)
            {
                if (isLoginSuccess)
                {

                    tsslUsername.Text = Constants.USERNAME;
                    // The timers start before the subscription is checked, so they are already
                    // running on the paths that end in Application.Exit.
                    timerMessage.Start();
                    timerAds.Start();
                    timerAlert.Start();

                    #region setting email credentials for UserRegistrationEmail
                    if (ua.isSystemDefaultEmail())
                    {
                        // The choice between system default and custom email credentials depends
                        // only on the account's isSystemDefaultEmail flag.
                        EditTableUtils.setSystemDefaultEmailCredentials();
                    }
                    else
                    {
                        EditTableUtils.setCustomEmailCredentials();
                    }
                    #endregion setting email credentials for UserRegistrationEmail

                    // check whether the username is belongs to primary account
                    Subscription subscription = EditTableUtils.getPrimaryUsernameSubscription_UserprofileDB();

                    // The primary account number is taken from the subscription before validity is
                    // checked, so it is also set on the expired and suspended paths.
                    primaryUsernameAccountNumber = subscription.getAccountNumber();

                    Constants.PRIMARY_USER_ACCOUNT_NUM = primaryUsernameAccountNumber;

                    Constants.IS_PRIMARY_USER = ua.isPrimaryUser();


                    // Only a subscription accepted by isValidSubscription reaches the workspace.
                    // On every other path the login form is not closed here.
                    if (EditTableUtils.isValidSubscription(subscription))
                    {

                        // The login form is closed before any of the database updates, so the
                        // error message boxes from those updates appear without it.
                        this.frmLogin.Close();

                        // Both updates run on every successful login, but because of their "is
                        // null" conditions they only have an effect the first time for each
                        // account row.
                        setMacAddressIfNull(username);

                        setPublicIPIfNull(username);

                        if (ua.isPrimaryUser())
                        {
                            mac = StringUtils.GetMacAddress();
                        }
                        else
                        {
                            mac = StringUtils.GetMacAddress();
                        }


                        // The workspace always opens on Activities, whatever module was shown
                        // before.
                        WORKPLACE_STATE = WorkplaceItems.Activity.ToString();

                        label2.Text = "Activities";

                        // The logo-folder cleanup runs before setCompanyProfile, whose check for
                        // the logo file comes afterwards.
                        StringUtils.deleteAllFilesFromLogoFolder();

                        maximizeFrmCRM();

                        setAdministratorMenu();

                        // Must run before the window title is set below, because it fills
                        // companyName. If it fails, the title ends with an empty or earlier
                        // company name.
                        setCompanyProfile();

                        setRecordsPerPageCombo();

                        showActivityControls();

                        hideNewButton();

                        hideDashboardControls();

                        // The Activity table is rebuilt empty before populateActivityData is
                        // called.
                        populateActivityHeaders();

                        populateActivityData();

                        createDefaultFolders();

                        setRangeLabel();

                        // Runs after setAdministratorMenu. The per-user flags it reads can disable
                        // menu items and buttons that were enabled earlier.
                        setUserPermissions();

                        tsslConnected.Visible = true;
                        tsslNotConnected.Visible = false;

                        this.Text = "Rapid CRM - " + companyName;

                        //'Production or QA'
                        if (Properties.Settings.Default.Environment.ToUpper().Equals("QA"))
                        {
                            tsslConnectionStatus.Text = "Connection Status (QA):";
                        }

                        // With Remember Me, the username is saved so it can be offered next time.
                        // Without it, the saved username is cleared and ServerGroup is reset to
                        // its first group. Both branches persist the settings with Save.
                        if (ua.isRememberMe())
                        {                           
                            Properties.Settings.Default["Username"] = ua.getUsername();                           
                            Properties.Settings.Default["RememberMe"] = ua.isRememberMe();
                            Properties.Settings.Default.Save();
                        }
                        else
                        {
                            Properties.Settings.Default["ServerGroup"] = "Server Group 01";
                            Properties.Settings.Default["Username"] = "";
                            Properties.Settings.Default["RememberMe"] = ua.isRememberMe();                                      
                            Properties.Settings.Default.Save();
                        }




                        #region Horizontal Ads
                        this.displayAds();
                        #endregion Horizontal Ads

                        this.displayMessage();


                    }
                    else
                    {
                        //Payment
                        String isFreeTrial = subscription.getFreeTrial();

                        bool isPaymentDue = subscription.isPaymentFlag();

                        // Example: a free-trial value of "Y" always means an expired trial here,
                        // whatever the payment flag says. "N" with the payment flag false means
                        // suspended. "N" with the flag true, or any other value, falls through to
                        // Application.Exit.
                        if (isFreeTrial.Equals("Y"))
                        {
                            DialogResult result = MessageBox.Show("Your Free-Trial has been expired. Do you want to buy the paid subscription?",
                                    "Subscription Expired", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                frmPaypalPayment frmPaypalPayment = new frmPaypalPayment();

                                frmPaypalPayment.setSubscriptionId(subscription.getSubscriptionId());

                                // HandlePayNowClicked decides whether to exit after the dialog
                                // reports its result. This method does nothing further once
                                // ShowDialog returns, so the workspace is never loaded on this
                                // path.
                                frmPaypalPayment.PayNowClicked += new frmPaypalPayment.PayNowClickHandler(HandlePayNowClicked);

                                frmPaypalPayment.ShowDialog();

                                // Dispose runs after the modal dialog closes, because ShowDialog
                                // does not dispose the form itself.
                                frmPaypalPayment.Dispose();
                            }
                            else
                            {
                                Application.Exit();
                            }
                        }
                        else if (isFreeTrial.Equals("N") && !isPaymentDue)
                        {
                            // Same payment flow as the expired-trial branch, with a suspension
                            // message.
                            DialogResult result = MessageBox.Show("Your subscription is suspended because of non-payment. Do you want to pay?",
                                    "Subscription Suspended", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                frmPaypalPayment frmPaypalPayment = new frmPaypalPayment();

                                frmPaypalPayment.setSubscriptionId(subscription.getSubscriptionId());

                                frmPaypalPayment.PayNowClicked += new frmPaypalPayment.PayNowClickHandler(HandlePayNowClicked);

                                frmPaypalPayment.ShowDialog();

                                frmPaypalPayment.Dispose();
                            }
                            else
                            {
                                Application.Exit();
                            }
                        }
                        else
                        {
                            // Any other combination ends the application without asking, for
                            // example a free-trial value of "N" with the payment flag set.
                            Application.Exit();
                        }
                    }

                }
                else
                {
                    // The user is active but the login failed. The message goes both to the login
                    // form's label and to a message box, and the login form stays open for another
                    // try.
                    this.frmLogin.setLabelLoginResult("Login Failed for the username " + username);

                    MessageBox.Show("Login Failed for the Username " + username);
                }
            }
            else
            {
                // Inactive users get the same failure text, so the message does not show which
                // check failed.
                this.frmLogin.setLabelLoginResult("Login Failed for the username " + username);

                MessageBox.Show("Login Failed for the username " + username);
            }

        }
        #endregion HandleLogin_Clicked

        #region HandlePayNowClicked
        /// <summary>
        /// Callback from the payment dialog. True only asks the user to log in again, and nothing
        /// reloads the workspace here; false ends the application.
        /// </summary>
        private void HandlePayNowClicked(bool paymentStatus)
        {
            if (paymentStatus)
            {
                MessageBox.Show("Your payment has been initiated successfully. Please login.");
            }
            else
            {
                Application.Exit();
            }
        }
        #endregion HandlePayNowClicked

        #region set User Permissions
        /// <summary>
        /// Turns on or off the menu items, module buttons and their toolbar twins from the
        /// UserAccount row for the current username. The flags are read by ordinal, columns 18 to
        /// 51, so the column order of that table fixes which control each flag governs.
        /// </summary>
        private void setUserPermissions()
        {
            // select * returns columns in table order; adding, removing or reordering columns in
            // UserAccount moves every ordinal used below.
            String Query = "select * from UserAccount where username = @Username";



            try
            {
                // Replaces the shared conn field with a new connection, which the finally block
                // closes.
                conn = CrmDatabase.GetConnection();

                SqlCommand dCmd = new SqlCommand(Query, conn);

                dCmd.Parameters.AddWithValue("@Username", username ?? "");

                conn.Open();

                dCmd.CommandType = CommandType.Text;

                SqlDataReader dReader = dCmd.ExecuteReader();


                // When no row matches the username, no control is touched, and each one keeps
                // whatever Enabled state it had.
                if (dReader.HasRows)
                {
                    dReader.Read();

                    // Example: a true value in column 18 enables the Dashboards menu item; false
                    // disables it. Columns 18 to 35 each control a single menu item in the same
                    // way.
                    if (dReader.GetBoolean(18)) //18
                        dashboardsToolStripMenuItem.Enabled = true;
                    else
                        dashboardsToolStripMenuItem.Enabled = false;


                    // GetBoolean throws InvalidCastException on a NULL column, so every permission
                    // column must hold a value. The general catch below handles that exception.
                    if (dReader.GetBoolean(19)) //19
                        leadToolStripMenuItem.Enabled = true;
                    else
                        leadToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(20)) //20
                        accountsToolStripMenuItem.Enabled = true;
                    else
                        accountsToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(21))//21
                        opportunitiesToolStripMenuItem.Enabled = true;
                    else
                        opportunitiesToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(22)) //22
                        quotesToolStripMenuItem.Enabled = true;
                    else
                        quotesToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(23)) //23
                        salesOrderToolStripMenuItem.Enabled = true;
                    else
                        salesOrderToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(24)) //24
                        purchaseOrderToolStripMenuItem.Enabled = true;
                    else
                        purchaseOrderToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(25)) //25
                        productsToolStripMenuItem.Enabled = true;
                    else
                        productsToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(26)) //26
                        vendorsToolStripMenuItem.Enabled = true;
                    else
                        vendorsToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(27)) //27
                        casesToolStripMenuItem.Enabled = true;
                    else
                        casesToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(28)) //28
                        activityToolStripMenuItem.Enabled = true;
                    else
                        activityToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(29)) //29
                        salesToolStripMenuItem.Enabled = true;
                    else
                        salesToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(30)) //30
                        receivablesToolStripMenuItem.Enabled = true;
                    else
                        receivablesToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(31)) //31
                        paymentsReceivedToolStripMenuItem.Enabled = true;
                    else
                        paymentsReceivedToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(32)) //32
                        expensesToolStripMenuItem.Enabled = true;
                    else
                        expensesToolStripMenuItem.Enabled = false;


                    if (dReader.GetBoolean(33)) //33
                        customizeToolStripMenuItem.Enabled = true;
                    else
                        customizeToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(34)) //34
                        preferencesToolStripMenuItem.Enabled = true;
                    else
                        preferencesToolStripMenuItem.Enabled = false;

                    if (dReader.GetBoolean(35)) //35
                        templateManagerToolStripMenuItem.Enabled = true;
                    else
                        templateManagerToolStripMenuItem.Enabled = false;

                    // Columns 36 to 51 each control a sidebar button together with its toolbar
                    // button. Column 36 alone has an extra effect: when it is false,
                    // emptyActivityData is also called, so the Activity grid loaded just before is
                    // cleared.
                    if (dReader.GetBoolean(36)) //36
                    {
                        btnActivity.Enabled = true;
                        tsbActivities.Enabled = true;
                    }
                    else
                    {
                        btnActivity.Enabled = false;
                        tsbActivities.Enabled = false;

                        emptyActivityData();
                    }


                    if (dReader.GetBoolean(37)) //37
                    {
                        btnCalendar.Enabled = true;
                        tsbCalendar.Enabled = true;
                    }
                    else
                    {
                        btnCalendar.Enabled = false;
                        tsbCalendar.Enabled = false;
                    }
                    if (dReader.GetBoolean(38)) //38
                    {
                        btnLeads.Enabled = true;
                        tsbLeads.Enabled = true;
                    }
                    else
                    {
                        btnLeads.Enabled = false;
                        tsbLeads.Enabled = false;
                    }

                    if (dReader.GetBoolean(39)) //39
                    {
                        btnContacts.Enabled = true;
                        tsbContacts.Enabled = true;
                    }
                    else
                    {
                        btnContacts.Enabled = false;
                        tsbContacts.Enabled = false;
                    }

                    if (dReader.GetBoolean(40)) //40
                    {
                        btnAccounts.Enabled = true;
                        tsbAccounts.Enabled = true;
                    }
                    else
                    {
                        btnAccounts.Enabled = false;
                        tsbAccounts.Enabled = false;
                    }

                    if (dReader.GetBoolean(41)) //41
                    {
                        btnOpportunity.Enabled = true;
                        tsbOpportunities.Enabled = true;
                    }
                    else
                    {
                        btnOpportunity.Enabled = false;
                        tsbOpportunities.Enabled = false;
                    }

                    if (dReader.GetBoolean(42)) //42
                    {
                        btnQuotes.Enabled = true;
                        tsbQuotes.Enabled = true;
                    }
                    else
                    {
                        btnQuotes.Enabled = false;
                        tsbQuotes.Enabled = false;
                    }

                    if (dReader.GetBoolean(43)) //43
                    {
                        btnSalesOrder.Enabled = true;
                        tsbSalesOrders.Enabled = true;
                    }
                    else
                    {
                        btnSalesOrder.Enabled = false;
                        tsbSalesOrders.Enabled = false;
                    }

                    if (dReader.GetBoolean(44)) //44
                    {
                        btnInvoices.Enabled = true;
                        tsbInvoices.Enabled = true;
                    }
                    else
                    {
                        btnInvoices.Enabled = false;
                        tsbInvoices.Enabled = false;
                    }

                    if (dReader.GetBoolean(45)) //45
                    {
                        btnPurchaseOrder.Enabled = true;
                        tsbPurchaseOrders.Enabled = true;
                    }
                    else
                    {
                        btnPurchaseOrder.Enabled = false;
                        tsbPurchaseOrders.Enabled = false;
                    }

                    if (dReader.GetBoolean(46)) //46
                    {
                        btnProducts.Enabled = true;
                        tsbProducts.Enabled = true;
                    }
                    else
                    {
                        btnProducts.Enabled = false;
                        tsbProducts.Enabled = false;
                    }

                    if (dReader.GetBoolean(47)) //47
                    {
                        btnVendors.Enabled = true;
                        tsbVendors.Enabled = true;
                    }
                    else
                    {
                        btnVendors.Enabled = false;
                        tsbVendors.Enabled = false;
                    }

                    if (dReader.GetBoolean(48)) //48
                    {
                        btnCampaigns.Enabled = true;
                        tsbCampaigns.Enabled = true;
                    }
                    else
                    {
                        btnCampaigns.Enabled = false;
                        tsbCampaigns.Enabled = false;
                    }

                    if (dReader.GetBoolean(49)) //49
                    {
                        btnCase.Enabled = true;
                        tsbCases.Enabled = true;
                    }
                    else
                    {
                        btnCase.Enabled = false;
                        tsbCases.Enabled = false;
                    }

                    if (dReader.GetBoolean(50)) //50
                    {
                        btnSolution.Enabled = true;
                        tsbSolutions.Enabled = true;
                    }
                    else
                    {
                        btnSolution.Enabled = false;
                        tsbSolutions.Enabled = false;
                    }

                    // Column 51, the last flag read, controls the Expense button and
                    // toolStripButtonExpense.
                    if (dReader.GetBoolean(51)) //51
                    {
                        btnExpense.Enabled = true;
                        toolStripButtonExpense.Enabled = true;
                    }
                    else
                    {
                        btnExpense.Enabled = false;
                        toolStripButtonExpense.Enabled = false;
                    }

                }


            }
            catch (SqlException ex)
            {
                // Every failure is shown and the method returns. Controls that were already set
                // keep their new state, and the rest keep their old one.
                MessageBox.Show(ex.Message);
                return;
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {

                // Closing the connection also frees the reader opened on it. This runs on the
                // return paths of the catch blocks as well.
                if (conn != null)
                {
                    conn.Close();
                }

            }
        }
        #endregion set User Permissions

        #region setAdmintrationMenu
        /// <summary>
        /// Depends on isAdmin having been set by HandleLogin_Clicked before it is called.
        /// </summary>
        private void setAdministratorMenu()
        {
            if (isAdmin)
            {
                administratorToolStripMenuItem.Enabled = true;
            }
            else
            {
                administratorToolStripMenuItem.Enabled = false;
            }

        }
        #endregion setAdminstrationMenu

        #region setDefaultPreferences
        /// <summary>
        /// Fills any empty path setting among seven of them with its default from Constants, then
        /// saves the settings. A null setting would throw at Equals. The remaining folder paths
        /// used by createDefaultFolders get no default here.
        /// </summary>
        private void setDefaultPreferences()
        {
            if (Properties.Settings.Default.EmailAttachmentPath.Equals(""))
            {
                Properties.Settings.Default["EmailAttachmentPath"] = Constants.GENERATED_EMAIL_ATTACHMENTS_PATH;
            }

            if (Properties.Settings.Default.ModuleAttachmentPath.Equals(""))
            {
                Properties.Settings.Default["ModuleAttachmentPath"] = Constants.GENERATED_MODULE_ATTACHMENTS_PATH;
            }

            if (Properties.Settings.Default.QuotePath.Equals(""))
            {
                Properties.Settings.Default["QuotePath"] = Constants.GENERATED_QUOTE_PATH;
            }

            if (Properties.Settings.Default.InvoicePath.Equals(""))
            {
                Properties.Settings.Default["InvoicePath"] = Constants.GENERATED_INVOICE_PATH;
            }

            if (Properties.Settings.Default.SalesOrderPath.Equals(""))
            {
                Properties.Settings.Default["SalesOrderPath"] = Constants.GENERATED_SALES_ORDER_PATH;
            }

            if (Properties.Settings.Default.PurchaseOrderPath.Equals(""))
            {
                Properties.Settings.Default["PurchaseOrderPath"] = Constants.GENERATED_PURCHASE_ORDER_PATH;
            }

            if (Properties.Settings.Default.LogoPath.Equals(""))
            {
                Properties.Settings.Default["LogoPath"] = Constants.LOGO_PATH;
            }

            Properties.Settings.Default.Save();

        }

        #endregion setDefaultPreferences

        #region HandleCancel_Clicked
        /// <summary>
        /// Cancelling the login dialog ends the whole application instead of leaving an empty main
        /// window open.
        /// </summary>
        private void HandleCancel_Clicked()
        {
            Application.Exit();
        }
        #endregion HandleCancel_Clicked

        #region setCompanyProfile
        /// <summary>
        /// Reads the company details from the first row of CompanyProfile into form fields. It
        /// makes sure the logo folder exists, and it downloads the logo only when the file is not
        /// already there.
        /// </summary>
        private void setCompanyProfile()
        {
            String Query = "select * from CompanyProfile";


            try
            {
                conn = CrmDatabase.GetConnection();

                conn.Open();

                SqlDataReader dReader = new SqlCommand(Query, conn)
                {
                    CommandType = CommandType.Text
                }.ExecuteReader();

                // Only the first row is read. Extra rows are ignored, and an empty table leaves
                // the company fields unchanged.
                if (dReader.HasRows)
                {
                    dReader.Read();

                    // Values are read by ordinal: 1 to 5, then 7, 8 and 13. Ordinals 0, 6 and 9 to
                    // 12 are skipped, so the column order of CompanyProfile must stay as it is.
                    companyName = DataReaderUtils.GetStringOrNull(dReader, 1);
                    companyStreet = DataReaderUtils.GetStringOrNull(dReader, 2);
                    companyCity = DataReaderUtils.GetStringOrNull(dReader, 3);
                    companyState = DataReaderUtils.GetStringOrNull(dReader, 4);
                    companyZip = DataReaderUtils.GetStringOrNull(dReader, 5);
                    companyPhone = DataReaderUtils.GetStringOrNull(dReader, 7);
                    companyFax = DataReaderUtils.GetStringOrNull(dReader, 8);
                    logoFileName = DataReaderUtils.GetStringOrNull(dReader, 13);

                    // The static copy of the company name lets code outside this form reach it.
                    Constants.COMPANY_NAME = companyName;


                    // Directory.CreateDirectory does nothing when the folder already exists, so
                    // calling it on every load is harmless.
                    Directory.CreateDirectory(Properties.Settings.Default.LogoPath);

                    // The file path is built by plain string concatenation, so LogoPath needs its
                    // trailing separator for this check to look inside the folder.
                    if (!File.Exists(Properties.Settings.Default.LogoPath + Constants.LOGO))
                    {
                        EditTableUtils.downloadLogoToDefaultFolder();
                    }

                }
            }
            catch (InvalidOperationException ex)
            {
                // As in setUserPermissions, errors are shown and the method returns, and the
                // finally block still closes conn.
                MessageBox.Show(ex.Message);
                return;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                return;
            }
            finally
            {

                if (conn != null)
                {
                    conn.Close();
                }

            }
        }
        #endregion setCompanyProfile

        #region showActivityControls
        /// <summary>
        /// Shows and enables the three new-activity buttons and calls hideSendEmail, so the
        /// Activity view never offers send-email.
        /// </summary>
        private void showActivityControls()
        {

            btnNewTask.Visible = true;
            btnNewEvent.Visible = true;
            btnNewCall.Visible = true;
            btnNewTask.Enabled = true;
            btnNewEvent.Enabled = true;
            btnNewCall.Enabled = true;

            hideSendEmail();
        }
        #endregion showActivityControls

        #region hideActivityControls
        /// <summary>
        /// Only hides the buttons; their Enabled state is left as it was.
        /// </summary>
        private void hideActivityControls()
        {
            btnNewTask.Visible = false;
            btnNewEvent.Visible = false;
            btnNewCall.Visible = false;
        }
        #endregion hideActivityControls

        #region setting up btnActivities button clicked
        /// <summary>
        /// Switches the workspace to Activities. It resets paging first so the reload starts at the
        /// first page, rebuilds the headers before the data, then shows the grid panel, hides the
        /// calendar, and clears the flag that marks a view opened from the calendar.
        /// </summary>
        private void showActivities()
        {
            WORKPLACE_STATE = WorkplaceItems.Activity.ToString();
            resetPaging();

            label2.Text = "Activities";

            populateActivityHeaders();
            populateActivityData();
            showActivityControls();
            hideSendEmail();

            showGridViewPanel();

            // Static flags shared with the rest of the program record that the grid, not the
            // calendar, is the current view.
            Constants.IS_GRID_VIEW = true;



            adminControls();

            hideCalendarPanel();

            Constants.IS_VIEWED_FROM_CALENDAR = false;
        }

        #endregion setting up ActivityPanel

        #region btnActivity_Click
        /// <summary>
        /// showActivities already calls showActivityControls, so the second call only repeats that
        /// work. It then hides the dashboard parts and resets the view buttons.
        /// </summary>
        private void btnActivity_Click(object sender, EventArgs e)
        {
            showActivities();
            showActivityControls();
            hideDashboardPanel();
            hideDashboardControls();
            showGridViewButton();
            hideNewButton();
        }
        #endregion btnActivity_Click

        #region setDefaultCaptions
        private void setDefaultCaptions()
        {
            // The label shows the raw state name, for example "Activity", whereas the login path
            // sets the label to "Activities".
            label2.Text = WORKPLACE_STATE;
        }

        #endregion setDefaultCaptions

        #region populateActivityHeaders
        /// <summary>
        /// Replaces dtActivity with an empty table with seven columns. Id is Int64, while the start
        /// date-time and due date are String columns, so a grid bound to this table sorts them as
        /// text, not as dates.
        /// </summary>
        private void populateActivityHeaders()
        {
            dtActivity = new DataTable("Activity");

            dtActivity.Columns.Add(new DataColumn("Id", typeof(Int64)));
            dtActivity.Columns.Add(new DataColumn("Subject", typeof(String)));
            dtActivity.Columns.Add(new DataColumn("Activity Type", typeof(String)));
            dtActivity.Columns.Add(new DataColumn("Start Date Time", typeof(String)));
            dtActivity.Columns.Add(new DataColumn("Due Date", typeof(String)));
            dtActivity.Columns.Add(new DataColumn("Status", typeof(String)));
            dtActivity.Columns.Add(new DataColumn("Priority", typeof(String)));


        }
        #endregion populateActivityHeaders

        #region populateAttachmentHeaders
        /// <summary>
        /// Replaces dtAttachments with an empty five-column table. The new table is named
        /// "AttachmentId", not "Attachments" as in the field's initial value, and AttachmentId and
        /// Size are Int64 columns.
        /// </summary>
        private void populateAttachmentHeaders()
        {
            dtAttachments = new DataTable("AttachmentId");

            dtAttachments.Columns.Add(new DataColumn("AttachmentId", typeof(Int64)));
            dtAttachments.Columns.Add(new DataColumn("File Name", typeof(String)));
            dtAttachments.Columns.Add(new DataColumn("Size", typeof(Int64)));
            dtAttachments.Columns.Add(new DataColumn("Modified Time", typeof(String)));
            dtAttachments.Columns.Add(new DataColumn("Attached By", typeof(String)));

        }
        #endregion populateAttachmentHeaders
    }
}
