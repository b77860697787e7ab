/*
 * Edits one expense in a form that starts in create mode until setEditMode switches it to edit
 * mode. Load fills the category list and, for an existing expense, reads its row and receipt
 * attachment id. Attach Receipt only remembers a file path. Save validates the fields, inserts or
 * updates the row and writes history, then uploads and links the receipt and raises SaveClicked
 * before the form closes.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>Creates or edits an expense, attaches its receipt and writes the expense history.</summary>
    public partial class frmExpense : Form
    {
        /// <summary>
        /// Raised only after the expense row was saved, whether or not the receipt upload that
        /// follows succeeded; validation failures and save errors return before it.
        /// </summary>
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;
        private bool isNew = true;
        private long expenseId;
        private int receiptAttachmentId;
        private string receiptFile;
        private ErrorProvider errorProvider1 = new ErrorProvider();

        public frmExpense()
        {
            InitializeComponent();
        }

        public void setIsNew(bool value) { isNew = value; }
        public void setExpenseId(long id) { expenseId = id; }

        /// <summary>
        /// Must run before the form loads, because frmExpense_Load checks isNew once to decide
        /// whether to read the stored row.
        /// </summary>
        public void setEditMode(long id)
        {
            setIsNew(false);
            setExpenseId(id);
            this.Text = "Edit Expense";
        }

        private void frmExpense_Load(object sender, EventArgs e)
        {
            // The category list is filled first so that SelectText below can find the stored
            // category among the items.
            RecordEditHelper.FillItems(cboCategory, EditTableUtils.getExpenseCategoryItems());
            if (isNew) return;
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // QUERY_GET_EXPENSE: 2 ExpenseDate, 3 Category, 4 Amount, 5 ReferenceNumber, 6 Notes, 10 ReceiptAttachmentId.
                SqlDataReader r = new SqlCommand(DbQueries.QUERY_GET_EXPENSE + expenseId, conn).ExecuteReader();
                // When no row matches, the fields keep their defaults and receiptAttachmentId
                // stays 0, which keeps the view link hidden.
                if (r.Read())
                {
                    RecordEditHelper.SetDate(dtpExpenseDate, r, 2);
                    RecordEditHelper.SelectText(cboCategory, DataReaderUtils.GetStringOrNull(r, 3));
                    txtAmount.Text = RecordEditHelper.NumText(r, 4);
                    txtReferenceNumber.Text = DataReaderUtils.GetStringOrNull(r, 5);
                    txtNotes.Text = DataReaderUtils.GetStringOrNull(r, 6);
                    receiptAttachmentId = DataReaderUtils.GetInt32OrNull(r, 10);
                }
                r.Close();
                linkViewReceipt.Visible = receiptAttachmentId > 0;
            }
            catch (Exception ex)
            {
                // On an error the form stays open with whatever fields were already filled.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        private void btnAttachReceipt_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Attach Receipt";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only the path is kept; the file is read at save time, so it must still exist
                // then.
                receiptFile = dlg.FileName;
                txtReceipt.Text = Path.GetFileName(receiptFile);
            }
        }

        /// <summary>Downloads the stored receipt into the expense folder and opens it.</summary>
        private void linkViewReceipt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string name = EditTableUtils.downloadReceiptToDefaultFolder(receiptAttachmentId);
                // An empty name means nothing was downloaded, so nothing is opened.
                if (name.Length > 0)
                    ShellOpen.Start(Path.Combine(Properties.Settings.Default.ExpensePath, name));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every check runs, so all failing fields are marked on errorProvider1; Done returns
            // false if any failed, and then nothing is saved.
            RecordEditHelper.Check v = new RecordEditHelper.Check(errorProvider1);
            v.Text(cboCategory, Constants.CATEGORY_NAME_MAX_CHARS, true);
            v.Number(txtAmount, true, true);
            v.Text(txtReferenceNumber, Constants.REFERENCE_NUMBER_MAX_CHARS, false);
            v.Text(txtNotes, Constants.NOTES_MAX_CHARS, false);
            if (!v.Done()) return;

            // Captured before the save sets isNew to false, so the id passed below and the history
            // text both reflect the state at the click.
            bool created = isNew;
            RecordEditHelper.Fields f = new RecordEditHelper.Fields();
            f.Add("ExpenseDate", dtpExpenseDate.Value.Date)
             .Lookup("CategoryNameId", "ExpenseCategory", "Category", cboCategory)
             .Add("Amount", RecordEditHelper.NumValue(txtAmount))
             .Add("ReferenceNumber", txtReferenceNumber.Text).Add("Notes", txtNotes.Text);
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // A new expense passes 0 and keeps the returned id, so the history and receipt
                // below attach to the inserted row; an update passes the existing id.
                expenseId = f.Save(conn, "Expense", "ExpenseNumber", "ExpenseOwnerId", created ? 0 : expenseId);
                isNew = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Returning here keeps the form open and skips history, receipt upload and
                // SaveClicked.
                return;
            }
            finally
            {
                conn.Close();
            }
            EditTableUtils.addExpenseHistory(expenseId, created ? "Expense Created" : "Expense Updated");
            if (receiptFile != null)
            {
                // A receipt failure is only reported; the saved expense stays, SaveClicked still
                // fires and the form closes.
                try
                {
                    byte[] bytes = File.ReadAllBytes(receiptFile);
                    int attachmentId = EditTableUtils.uploadExpenseFileToDatabase(expenseId, Path.GetFileName(receiptFile), bytes.Length, Constants.USERID, bytes);
                    // Only a positive attachment id is linked to the expense and logged in its
                    // history.
                    if (attachmentId > 0)
                    {
                        EditTableUtils.setReceiptAttachmentIdByExpenseNumber(expenseId, attachmentId);
                        EditTableUtils.addExpenseHistory(expenseId, "Receipt Attached");
                    }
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
