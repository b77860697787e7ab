/*
 * Dialog that adds or edits one dashboard component: a table or chart with a name and a source
 * report. Callers set the dashboard id, name and mode through the setters before the form loads.
 * Load then fills the source-report and component-type combos from the ReportName and
 * ComponentType tables and, in edit mode, fills the fields from the Dashboard row. Save checks the
 * ErrorProvider messages and required fields, runs the insert or update stored procedure, and
 * raises SaveClicked. Every query uses one static SqlConnection that each method replaces or
 * reopens and then closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CrmDemo
{
    public partial class frmComponent : Form
    {
        /// <summary>
        /// Static, so every open instance of this form shares it; each query method assigns a fresh
        /// connection from CrmDatabase or reopens the last one, and closes it in its finally block.
        /// </summary>
        private static SqlConnection conn = null;
        /// <summary>
        /// Chooses Add versus Edit in Load and insert versus update in Save; stays true until
        /// setEditMode or setIsNew(false) runs.
        /// </summary>
        private bool isNew = true;
        private int componentTypeId;
        private string componentType;
        private int dashboardNameId;
        private string dashboardName;
        private long dashboardId;

        internal delegate void SaveClickHandler();
        /// <summary>
        /// Raised only after a save succeeds and the form has closed; it is null when nobody
        /// subscribed, hence the check before each call.
        /// </summary>
        internal event SaveClickHandler SaveClicked;

        /// <summary>
        /// Holds per-control error texts written by the Validating handlers;
        /// isValidationSuccessfull reads them back, so an empty text means the control passed or
        /// was never validated.
        /// </summary>
        private ErrorProvider errorProvider1 = new ErrorProvider();

        public frmComponent()
        {
            InitializeComponent();
            // The Validating handlers are wired here, after InitializeComponent has created the
            // controls they attach to.
            registerValidationEvents(); 
        }

        public void setDashboardId(long dashboardId)
        {
            this.dashboardId = dashboardId;
        }

        public void setIsNew(bool value)
        {
            isNew = value;
        }
        public void setComponentTypeId(int id)
        {
            this.componentTypeId = id;
        }
        public void setDashboardNameId(int id)
        {
            dashboardNameId = id;
        }
        public void setComponentType(string componentType)
        {
            this.componentType = componentType;
        }
        public void setDashboardName(string dashboardName)
        {
            this.dashboardName = dashboardName;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Does not set dashboardId; call setDashboardId as well before showing the form, since
        /// loadComponentData and updateComponent use it.
        /// </summary>
        public void setEditMode(int dashboardNameId, int componentTypeId)
        {
            setIsNew(false);
            setDashboardNameId(dashboardNameId);
            setComponentTypeId(componentTypeId);
            this.Text = "Edit Component";
        }

        /// <summary>
        /// Both branches run the same validation and differ only in the save call. A failed save
        /// returns with the form still open and no event raised; on success the form closes first
        /// and subscribers are notified afterwards.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (isNew)
            {
                if (isValidationSuccessfull())
                {
                    this.lblValidationError.Text = "";
                    if (!createComponent())
                        return;
                    this.Close();
                    if (this.SaveClicked != null)
                        this.SaveClicked();


                }
                else
                {
                    this.lblValidationError.Text = "Please fix the validation errors before saving";
                }

            }
            else
            {
                if (isValidationSuccessfull())
                {
                    this.lblValidationError.Text = "";
                    if (!updateComponent())
                        return;
                    this.Close();
                    if (this.SaveClicked != null)
                        this.SaveClicked();
                }
                else
                {
                    this.lblValidationError.Text = "Please fix the validation errors before saving";
                }

            }
        }

        /// <summary>
        /// Opens the shared connection; Load closes it again before populateSourceReportCombo
        /// replaces it with a new one from CrmDatabase.
        /// </summary>
        private void initializeDbConnection()
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
        }

        private void frmComponent_Load(object sender, EventArgs e)
        {
            // The edit branch fills the combos first, so the saved type and report select their items.
            initializeDbConnection();
            conn.Close();
            if (isNew)
            {
                // The label shows whatever setDashboardName last stored; in edit mode it comes
                // from the query instead.
                this.lblDashboardName.Text = dashboardName;
                this.Text = "Add Component";
                
                
                setDefaults();

            }
            else
            {
                this.Text = "Edit Component";
                setDefaults();
                loadComponentData(dashboardId);
                
            }

            
        }

        private bool isChart(int componentTypeId)
        {
           if (componentTypeId != 1)
                return true;
            else
            return false;
        }
        /// <summary>
        /// The comparison is case-sensitive, so any type text other than exactly "Table" counts as
        /// a chart, e.g. "Bar Chart" or an empty string.
        /// </summary>
        private bool isChart(string componentType)
        {
           if (!componentType.Equals("Table"))
                return true;
            else
            return false;
        }

        
        private void loadComponentData(long dashboardId)
        {
            
            // Columns are read by ordinal 1 to 4 below, so the select list order matters; the left
            // joins keep the Dashboard row even when its name, type or report lookup has no match,
            // giving nulls for those columns.
            string _sqlQuery = "select d.DashboardId,ct.ComponentType, dn.DashboardName,d.ComponentName, rn.ReportName  from Dashboard d left outer join DashboardName dn on d.DashboardNameId = dn.Id left outer join ComponentType ct on d.ComponentTypeId = ct.Id left outer join ReportName rn on d.SourceReportId = rn.Id where d.DashboardId = " + dashboardId;
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(_sqlQuery, conn);
                conn.Open();

                cmd.CommandType = CommandType.Text;
                SqlDataReader dr = cmd.ExecuteReader();

                string strComponentType = "";
                string strDashboardName = "";
                string strComponentName = "";
                string strSourceReport = "";


                // Only the first matching row is used; with no row the controls keep what
                // setDefaults gave them.
                if (dr.HasRows)
                {
                    // Get First row
                    dr.Read();
                    strComponentType = DataReaderUtils.GetStringOrNull(dr, 1);
                    strDashboardName = DataReaderUtils.GetStringOrNull(dr, 2);
                    strComponentName = DataReaderUtils.GetStringOrNull(dr, 3);
                    strSourceReport = DataReaderUtils.GetStringOrNull(dr, 4);



                    // For a chart the radio is set and the combo shows the stored type; for a
                    // table only the radios change, and rdoTable's CheckedChanged handler selects
                    // "Table".
                    if (isChart(strComponentType))
                    {
                        rdoChart.Checked = true;
                        rdoTable.Checked = false;
                        this.cboComponentType.Text = strComponentType;
                    }
                    else
                    {
                        rdoChart.Checked = false;
                        rdoTable.Checked = true;

                    }
                    this.lblDashboardName.Text = strDashboardName;
                    this.txtComponentName.Text = strComponentName;
                    this.cboSourceReport.Text = strSourceReport;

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
        private void setSelected(string value)
        {
            
        }
        private void setDefaults()
        {

            // Runs two separate queries, each opening and closing conn; afterwards conn holds the
            // connection from populateComponentTypeList unless loadComponentData replaces it, and
            // the save methods reuse whichever is left.
            populateSourceReportCombo();
            populateComponentTypeList();
            // The type shown by default is selected, so a save reads it from SelectedItem.
            this.cboComponentType.SelectedItem = this.cboComponentType.Text;



        }

        private void populateSourceReportCombo()
        {
            // Clearing first lets the method run again without duplicate entries.
            this.cboSourceReport.Items.Clear();
            string _sqlQuery = "Select * from ReportName";


            try
            {
                string sReportName = "";

                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(_sqlQuery, conn);

                cmd.CommandType = CommandType.Text;
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {

                        // Column 1 of ReportName is taken as the display name, so the table's
                        // column order matters.
                        sReportName = DataReaderUtils.GetStringOrNull(dr, 1);
                        this.cboSourceReport.Items.Add(sReportName);

                        

                    }
                }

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

        private void populateComponentTypeList()
        {
            this.cboComponentType.Items.Clear();
            string _sqlQuery = "Select * from ComponentType";


            try
            {

                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(_sqlQuery, conn);

                cmd.CommandType = CommandType.Text;
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Column 1 of ComponentType, read with GetString, supplies each type name;
                        // these strings are what SelectedItem later holds and what is sent as
                        // @ComponentType.
                        this.cboComponentType.Items.Add(dr.GetString(1));
                    }
                }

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
        /// Reuses the shared connection that the populate methods already closed, so Open here is
        /// needed; SelectedItem is null when no type was picked, which throws, shows a message box
        /// and returns false, so the form stays open.
        /// </summary>
        private bool updateComponent()
        {
            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UpdateDashboardComponent", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@DashboardId", dashboardId));
                cmd.Parameters.Add(new SqlParameter("@DashboardName", StringUtils.dbNullIfNull(this.lblDashboardName.Text)));
                cmd.Parameters.Add(new SqlParameter("@ComponentName", StringUtils.dbNullIfNull(this.txtComponentName.Text)));
                // The type comes from SelectedItem, not Text, so only a list entry, or "Table"
                // chosen by the radio, is sent.
                cmd.Parameters.Add(new SqlParameter("@ComponentType", StringUtils.dbNullIfNull(this.cboComponentType.SelectedItem.ToString())));
                cmd.Parameters.Add(new SqlParameter("@SourceReport", StringUtils.dbNullIfNull(this.cboSourceReport.Text)));
                // Deletable is always sent as 1, and the modifying user is the fixed
                // Constants.USERID.
                cmd.Parameters.Add(new SqlParameter("@Deletable", 1));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();
                dr = cmd.ExecuteReader();
                // True means only that the procedure ran without throwing; its result rows are not
                // read.
                return true;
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
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return false;


        }
        private bool createComponent()
        {
            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_InsertDashboardComponent", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@DashboardName", StringUtils.dbNullIfNull(this.lblDashboardName.Text)));
                cmd.Parameters.Add(new SqlParameter("@ComponentName", StringUtils.dbNullIfNull(this.txtComponentName.Text)));
                cmd.Parameters.Add(new SqlParameter("@ComponentType", StringUtils.dbNullIfNull(this.cboComponentType.SelectedItem.ToString())));
                cmd.Parameters.Add(new SqlParameter("@SourceReport", StringUtils.dbNullIfNull(this.cboSourceReport.Text)));
                cmd.Parameters.Add(new SqlParameter("@Deletable", 1));
                cmd.Parameters.Add(new SqlParameter("@CreatedBy", Constants.USERID));

                //DashboardId is the output we need
                SqlParameter outputParam = new SqlParameter("@DashboardId", SqlDbType.BigInt);
                outputParam.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(outputParam);

                conn.Open();
                dr = cmd.ExecuteReader();
                // Output parameter values are filled in only once the reader is closed, so this
                // Close must come before outputParam.Value is read.
                dr.Close();

                //get value of the dashboard and store in mem var
                long dashboardId = Convert.ToInt64(outputParam.Value.ToString());
                return true;
            }
            catch (Exception ex)
            {
                // Failures land here, including a null SelectedItem and, when the procedure
                // returns no id, the empty string from DBNull failing Convert.ToInt64; either way
                // the message is shown and false is returned.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return false;


        }

        private void rdoTable_CheckedChanged(object sender, EventArgs e)
        {
            // A table component is saved with the type "Table".
            if (rdoTable.Checked)
                cboComponentType.SelectedItem = "Table";
            cboComponentType.Enabled = false;
        }

        private void rdoChart_CheckedChanged(object sender, EventArgs e)
        {
            // Checking Chart re-enables the combo so a chart type can be picked.
            cboComponentType.Enabled = true;
        }



        /// <summary>
        /// The result goes only into errorProvider1; e.Cancel is never set, so focus still moves
        /// on. Text passing the character check gets the limit message at 101 characters and a
        /// cleared error at 100; text failing it is reported as required when empty and as not
        /// alphanumeric otherwise.
        /// </summary>
        protected void txtComponentName_Validating(object sender, CancelEventArgs e)
        {

            if (StringUtils.isAlphaNumericWithSpecialChars(this.txtComponentName.Text))
            {
                if (this.txtComponentName.Text.Length > 100)
                {
                    errorProvider1.SetError(this.txtComponentName, "The maximum characters limit is " + 100);
                }
                else
                {
                    errorProvider1.SetError(this.txtComponentName, "");
                }

            }
            else
            {

                if (this.txtComponentName.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtComponentName, "This is a required field");
                }
                else
                {

                    errorProvider1.SetError(this.txtComponentName, "Not an Alphanumeric value.");
                }
            }
        }

        /// <summary>
        /// Passes only when the text passes the character check and isNone returns false; otherwise
        /// the isNone result chooses between the required and not-alphanumeric messages.
        /// </summary>
        protected void cboSourceReport_Validating(object sender, CancelEventArgs e)
        {

            if (StringUtils.isAlphaNumericWithSpecialChars(this.cboSourceReport.Text) && (!StringUtils.isNone(this.cboSourceReport.Text)))
            {
                errorProvider1.SetError(this.cboSourceReport, "");

            }
            else
            {

                if (StringUtils.isNone(this.cboSourceReport.Text))
                {
                    errorProvider1.SetError(this.cboSourceReport, "This is a required field");
                }
                else
                {

                    errorProvider1.SetError(this.cboSourceReport, "Not an Alphanumeric value.");
                }
            }
        }



        private void registerValidationEvents()
        {
            this.txtComponentName.Validating += new System.ComponentModel.CancelEventHandler(this.txtComponentName_Validating);
            this.cboSourceReport.Validating += new System.ComponentModel.CancelEventHandler(this.cboSourceReport_Validating);
 

        }
        /// <summary>
        /// Two stages: every ErrorProvider text must be empty, then requiredFieldsSet must hold.
        /// The second stage catches fields never focused, whose error text is still empty; e.g. a
        /// blank name never tabbed through passes stage one, fails requiredFieldsSet and gets its
        /// message from setRequiredFieldValidationMessage.
        /// </summary>
        private bool isValidationSuccessfull()
        {
            List<string> errorList = new List<string>();



            // Each validated control adds one entry; a new validated field must be added here too,
            // or its errors are ignored.
            errorList.Add(errorProvider1.GetError(this.txtComponentName));
            errorList.Add(errorProvider1.GetError(cboSourceReport));


            int validFieldCount = 0;

            foreach (string s in errorList)
            {
                if (s.Equals(""))
                    validFieldCount++;
            }
            if (validFieldCount == errorList.Count)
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
        /// Only marks fields; the caller still returns false, and btnSave_Click shows the summary
        /// label.
        /// </summary>
        private void setRequiredFieldValidationMessage()
        {
            if (this.txtComponentName.Text.Equals(""))
                errorProvider1.SetError(this.txtComponentName, "This is a required field");

            if (this.cboSourceReport.Text.Equals("-None-"))
                errorProvider1.SetError(this.cboSourceReport, "This is a required field");
        }

        private bool requiredFieldsSet()
        {
            // The source report counts as set only when it is neither empty nor the designer's
            // placeholder "-None-".
            bool bCanSave = (!this.txtComponentName.Text.Equals("")) && (!this.cboSourceReport.Text.Equals("")) && (!this.cboSourceReport.Text.Equals("-None-"));

            return bCanSave;
        }
    }
}
