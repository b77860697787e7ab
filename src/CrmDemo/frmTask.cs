using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits a task. A lookup setter links a new task to a lead/contact (Module1) or another record
    /// (Module2). A new recurring task is stored as the first occurrence plus one child task per following
    /// day up to the end date (ParentTaskId). Can be shown modeless: SaveClicked is raised on the Save click.
    /// </summary>
    public partial class frmTask : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;
        private bool isNew = true;
        private long taskId, lookupId;
        private string lookupModule;
        private ErrorProvider errorProvider1 = new ErrorProvider();

        public frmTask()
        {
            InitializeComponent();
        }

        public void setIsNew(bool value) { isNew = value; }
        public void setTaskId(long id) { taskId = id; }

        public void setEditMode(long id)
        {
            setIsNew(false);
            setTaskId(id);
            this.Text = "Edit Task";
        }

        private void setLookup(string module, long id) { lookupModule = module; lookupId = id; }
        public void setLeadLookup(long id) { setLookup("Lead", id); }
        public void setContactLookup(long id) { setLookup("Contact", id); }
        public void setAccountLookup(long id) { setLookup("Account", id); }
        public void setOpportunityLookup(long id) { setLookup("Opportunity", id); }
        public void setCampaignLookup(long id) { setLookup("Campaign", id); }
        public void setCaseLookup(long id) { setLookup("Case", id); }
        public void setProductLookup(long id) { setLookup("Product", id); }
        public void setVendorLookup(long id) { setLookup("Vendor", id); }
        public void setQuoteLookup(long id) { setLookup("Quote", id); }
        public void setSalesOrderLookup(long id) { setLookup("SalesOrder", id); }
        public void setPurchaseOrderLookup(long id) { setLookup("PurchaseOrder", id); }
        public void setInvoiceLookup(long id) { setLookup("Invoice", id); }

        private void frmTask_Load(object sender, EventArgs e)
        {
            RecordEditHelper.FillItems(cboStatus, EditTableUtils.getStatusItems());
            RecordEditHelper.FillItems(cboPriority, EditTableUtils.getPriorityItems());
            if (cboStatus.Items.Count > 1) cboStatus.SelectedIndex = 1;
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                RecordEditHelper.BindModule(conn, cboModule1, cboRecord1, RecordEditHelper.PERSON_MODULES);
                RecordEditHelper.BindModule(conn, cboModule2, cboRecord2, RecordEditHelper.RELATED_MODULES);
                if (!isNew) loadTask(conn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            if (lookupModule != null)
            {
                bool person = Array.IndexOf(RecordEditHelper.PERSON_MODULES, lookupModule) >= 0;
                ComboBox type = person ? cboModule1 : cboModule2, rec = person ? cboRecord1 : cboRecord2;
                RecordEditHelper.SetModule(type, rec, lookupModule, lookupId);
                type.Enabled = rec.Enabled = false;
            }
            chkRecurring_CheckedChanged(null, null);
        }

        /// <summary>QUERY_GET_TASK: 2 Subject, 3 DueDate, 4-7 Module1/Id1/Module2/Id2, 8 Status, 9 Priority,
        /// 10 SendNotificationEmail, 11 RecurringActivity, 12 Description, 17 StartDate, 18 EndDate.</summary>
        private void loadTask(SqlConnection conn)
        {
            string module1 = null, module2 = null;
            long id1 = 0, id2 = 0;
            SqlDataReader r = new SqlCommand(DbQueries.QUERY_GET_TASK + taskId, conn).ExecuteReader();
            try
            {
                if (r.Read())
                {
                    txtSubject.Text = DataReaderUtils.GetStringOrNull(r, 2);
                    RecordEditHelper.SetDate(dtpDueDate, r, 3);
                    module1 = DataReaderUtils.GetStringOrNull(r, 4); id1 = DataReaderUtils.GetInt64OrNull(r, 5);
                    module2 = DataReaderUtils.GetStringOrNull(r, 6); id2 = DataReaderUtils.GetInt64OrNull(r, 7);
                    RecordEditHelper.SelectText(cboStatus, DataReaderUtils.GetStringOrNull(r, 8));
                    RecordEditHelper.SelectText(cboPriority, DataReaderUtils.GetStringOrNull(r, 9));
                    chkNotification.Checked = !r.IsDBNull(10) && Convert.ToBoolean(r.GetValue(10));
                    chkRecurring.Checked = !r.IsDBNull(11) && Convert.ToBoolean(r.GetValue(11));
                    txtDescription.Text = DataReaderUtils.GetStringOrNull(r, 12);
                    RecordEditHelper.SetDate(dtpStartDate, r, 17);
                    RecordEditHelper.SetDate(dtpEndDate, r, 18);
                }
            }
            finally
            {
                r.Close();
            }
            RecordEditHelper.SetModule(cboModule1, cboRecord1, module1, id1);
            RecordEditHelper.SetModule(cboModule2, cboRecord2, module2, id2);
        }

        private void chkRecurring_CheckedChanged(object sender, EventArgs e)
        {
            // The repetition is created with a new task only; an existing task keeps its range as shown.
            dtpStartDate.Enabled = dtpEndDate.Enabled = chkRecurring.Checked && isNew;
            chkRecurring.Enabled = isNew;
        }

        private RecordEditHelper.Fields taskFields(DateTime due, bool recurring)
        {
            string m1 = RecordEditHelper.ComboText(cboModule1), m2 = RecordEditHelper.ComboText(cboModule2);
            RecordEditHelper.Fields f = new RecordEditHelper.Fields();
            f.Add("Subject", txtSubject.Text).Add("DueDate", due)
             .Add("Module1", m1).Add("ModuleId1", m1 == null ? DBNull.Value : RecordEditHelper.Id(RecordEditHelper.SelectedId(cboRecord1)))
             .Add("Module2", m2).Add("ModuleId2", m2 == null ? DBNull.Value : RecordEditHelper.Id(RecordEditHelper.SelectedId(cboRecord2)))
             .Lookup("StatusId", "Status", "Status", cboStatus).Lookup("PriorityId", "Priority", "Priority", cboPriority)
             .Add("SendNotificationEmail", chkNotification.Checked).Add("RecurringActivity", recurring)
             .Add("Description", txtDescription.Text);
            return f;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            RecordEditHelper.Check v = new RecordEditHelper.Check(errorProvider1);
            v.Text(txtSubject, Constants.SUBJECT_MAX_CHARS, true);
            v.Text(cboStatus, 50, true);
            v.Text(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false);
            bool repeat = isNew && chkRecurring.Checked;
            if (repeat && dtpEndDate.Value.Date < dtpStartDate.Value.Date) v.Error(dtpEndDate, "The end date is before the start date");
            if (!v.Done()) return;

            // A due date is a day (the calendar places a task at 10:00 of it); a recurring task starts on its first day.
            DateTime due = (repeat ? dtpStartDate.Value : dtpDueDate.Value).Date;
            RecordEditHelper.Fields f = taskFields(due, chkRecurring.Checked);
            if (repeat) f.Add("StartDate", dtpStartDate.Value.Date).Add("EndDate", dtpEndDate.Value.Date);
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                taskId = f.Save(conn, "Task", "TaskId", "TaskOwnerId", isNew ? 0 : taskId);
                isNew = false;
                if (repeat)
                    foreach (DateTime day in RecordEditHelper.Repeats(due, dtpEndDate.Value))
                        taskFields(day, false).Add("ParentTaskId", taskId).Save(conn, "Task", "TaskId", "TaskOwnerId", 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                conn.Close();
            }
            if (chkNotification.Checked)
            {
                try
                {
                    EditTableUtils.sendNotificationEmail_Task(Constants.USERNAME, EditTableUtils.getToEmailAddress_Task(taskId), txtSubject.Text, due.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            if (SaveClicked != null) SaveClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
