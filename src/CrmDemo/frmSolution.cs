using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>Creates or edits one solution; opened from a product, the solution is linked to it.</summary>
    public partial class frmSolution : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        private const string INSERT_SOLUTION = @"INSERT INTO Solution (SolutionOwnerId, SolutionTitle, StatusId, ProductId, Published, Question, Answer,
Created, Modified, ModifiedBy)
VALUES (@UserId, @SolutionTitle, (select Id from SolutionStatus where Status = @Status), @ProductId, @Published, @Question, @Answer,
GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        private const string UPDATE_SOLUTION = @"UPDATE Solution SET SolutionTitle = @SolutionTitle,
StatusId = (select Id from SolutionStatus where Status = @Status), ProductId = @ProductId, Published = @Published,
Question = @Question, Answer = @Answer, Modified = GETDATE(), ModifiedBy = @UserId WHERE SolutionNumber = @SolutionNumber";

        private bool isNew = true;
        private long solutionId;
        private long productId;
        private bool productLocked;
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Dictionary<Control, (int max, bool required, char kind)> rules = new Dictionary<Control, (int max, bool required, char kind)>();

        public frmSolution()
        {
            InitializeComponent();
            registerValidationEvents();
        }

        public void setIsNew(bool value)
        {
            isNew = value;
        }

        public void setSolutionId(long solutionId)
        {
            this.solutionId = solutionId;
        }

        public void setEditMode(long solutionId)
        {
            setIsNew(false);
            setSolutionId(solutionId);
            this.Text = "Edit Solution";
        }

        public void setProductLookup(long productId)
        {
            this.productId = productId;
            productLocked = true;
        }

        private void frmSolution_Load(object sender, EventArgs e)
        {
            fillCombo(cboStatus, EditTableUtils.getSolutionStatusItems());
            if (!isNew)
            {
                this.Text = "Edit Solution";
                loadSolution();
            }
            fillLookup(cboProduct, "select ProductId, ProductName from Product order by ProductName", productId);
            cboProduct.Enabled = !productLocked;
        }

        private void loadSolution()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Column order of QUERY_GET_SOLUTION: 1 SolutionTitle, 3 Status, 4 ProductId, 6 Question, 7 Answer.
                SqlCommand cmd = new SqlCommand(DbQueries.QUERY_GET_SOLUTION + solutionId, conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.Read())
                {
                    txtSolutionTitle.Text = DataReaderUtils.GetStringOrNull(rdr, 1);
                    selectItem(cboStatus, DataReaderUtils.GetStringOrNull(rdr, 3));
                    productId = DataReaderUtils.GetInt64OrNull(rdr, 4);
                    txtQuestion.Text = DataReaderUtils.GetStringOrNull(rdr, 6);
                    txtAnswer.Text = DataReaderUtils.GetStringOrNull(rdr, 7);
                }
                rdr.Close();
                // The load query leaves out the Published flag.
                cmd = new SqlCommand("select Published from Solution where SolutionNumber = @SolutionNumber", conn);
                cmd.Parameters.AddWithValue("@SolutionNumber", solutionId);
                object published = cmd.ExecuteScalar();
                chkPublished.Checked = published != null && published != DBNull.Value && Convert.ToBoolean(published);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        private bool saveSolution()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(isNew ? INSERT_SOLUTION : UPDATE_SOLUTION, conn);
                if (!isNew)
                    cmd.Parameters.AddWithValue("@SolutionNumber", solutionId);
                cmd.Parameters.AddWithValue("@UserId", Constants.USERID);
                cmd.Parameters.AddWithValue("@SolutionTitle", dbText(txtSolutionTitle));
                cmd.Parameters.AddWithValue("@Status", dbText(cboStatus));
                cmd.Parameters.AddWithValue("@ProductId", dbId(lookupId(cboProduct)));
                cmd.Parameters.AddWithValue("@Published", chkPublished.Checked);
                cmd.Parameters.AddWithValue("@Question", dbText(txtQuestion));
                cmd.Parameters.AddWithValue("@Answer", dbText(txtAnswer));
                if (isNew)
                    solutionId = Convert.ToInt64(cmd.ExecuteScalar());
                else
                    cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!isValidationSuccessfull())
            {
                lblValidationError.Text = ValidationMessages.ERROR_GENERAL_VALIDATION_MSG;
                return;
            }
            lblValidationError.Text = ValidationMessages.MESSAGE_EMPTY;
            if (!saveSolution())
                return;
            if (SaveClicked != null)
                SaveClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void registerValidationEvents()
        {
            rule(txtSolutionTitle, Constants.SOLUTION_TITLE_MAX_CHAR, true, 't');
            rule(txtQuestion, Constants.QUESTION_MAX_CHARS, true, 't');
            rule(txtAnswer, Constants.ANSWER_MAX_CHARS, true, 't');
        }

        #region helpers
        /// <summary>
        /// Registers a field check run when the field loses focus and again on Save. kind: 't' text,
        /// 'w' whole number, 'n' numeric, 'e' email address, 'u' URL.
        /// </summary>
        private void rule(Control c, int max, bool required, char kind)
        {
            rules[c] = (max, required, kind);
            c.Validating += new CancelEventHandler(field_Validating);
        }

        private void field_Validating(object sender, CancelEventArgs e)
        {
            validateField((Control)sender);
        }

        private bool validateField(Control c)
        {
            var r = rules[c];
            string v = text(c);
            string error = ValidationMessages.MESSAGE_EMPTY;
            if (v == null)
            {
                if (r.required)
                    error = ValidationMessages.ERROR_FIELD_REQUIRED;
            }
            else if (v.Length > r.max)
                error = ValidationMessages.ERROR_MAX_CHAR_LIMIT + r.max;
            else if (r.kind == 'w' && !StringUtils.IsNumber(v, false))
                error = ValidationMessages.ERROR_NOT_VALID_WHOLE_NUMBER;
            else if (r.kind == 'n' && !StringUtils.IsNumber(v, true))
                error = ValidationMessages.ERROR_NOT_VALID_NUMERIC_NUMBER;
            else if (r.kind == 'e' && !StringUtils.IsValidEmailAddress(v))
                error = ValidationMessages.ERROR_NOT_VALID_EMAIL_ADDRESS;
            else if (r.kind == 'u' && !StringUtils.IsValidUrl(v))
                error = ValidationMessages.ERROR_NOT_VALID_URL;
            errorProvider1.SetError(c, error);
            return error.Length == 0;
        }

        private bool isValidationSuccessfull()
        {
            bool valid = true;
            foreach (Control c in rules.Keys)
                valid = validateField(c) && valid;
            return valid;
        }

        /// <summary>The trimmed text of a field, or null when it is empty or "-None-".</summary>
        private static string text(Control c)
        {
            string v = c.Text.Trim();
            return v.Length == 0 || StringUtils.isNone(v) ? null : v;
        }

        private static object dbText(Control c)
        {
            return (object)text(c) ?? DBNull.Value;
        }

        private static void fillCombo(ComboBox cbo, List<string> items)
        {
            cbo.Items.Add("-None-");
            foreach (string s in items)
                cbo.Items.Add(s);
            cbo.SelectedIndex = 0;
        }

        private static void selectItem(ComboBox cbo, string value)
        {
            int i = value == null ? -1 : cbo.FindStringExact(value);
            cbo.SelectedIndex = i < 0 ? 0 : i;
        }

        /// <summary>
        /// Fills a record combo from sql (id, then name columns joined by spaces) after an empty
        /// item, and selects the record id.
        /// </summary>
        private static void fillLookup(ComboBox cbo, string sql, long id)
        {
            cbo.Items.Clear();
            cbo.Items.Add(new LookupItem(0, ""));
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlDataReader rdr = new SqlCommand(sql, conn).ExecuteReader();
                while (rdr.Read())
                {
                    List<string> name = new List<string>();
                    for (int i = 1; i < rdr.FieldCount; i++)
                        if (!rdr.IsDBNull(i))
                            name.Add(DataReaderUtils.GetStringOrNull(rdr, i));
                    LookupItem item = new LookupItem(DataReaderUtils.GetInt64OrNull(rdr, 0), string.Join(" ", name));
                    cbo.Items.Add(item);
                    if (item.id == id)
                        cbo.SelectedItem = item;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            if (cbo.SelectedIndex < 0)
                cbo.SelectedIndex = 0;
        }

        private class LookupItem
        {
            public long id;
            public string name;

            public LookupItem(long id, string name)
            {
                this.id = id;
                this.name = name;
            }

            public override string ToString()
            {
                return name;
            }
        }

        private static long lookupId(ComboBox cbo)
        {
            LookupItem item = cbo.SelectedItem as LookupItem;
            return item == null ? 0 : item.id;
        }

        private static object dbId(long id)
        {
            return id > 0 ? (object)id : DBNull.Value;
        }
        #endregion
    }
}
