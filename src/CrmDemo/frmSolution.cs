using System;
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
        private RecordFormRules rules = new RecordFormRules();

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
            RecordFormRules.fillCombo(cboStatus, EditTableUtils.getSolutionStatusItems());
            if (!isNew)
            {
                this.Text = "Edit Solution";
                loadSolution();
            }
            RecordFormRules.fillLookup(cboProduct, "select ProductId, ProductName from Product order by ProductName", productId);
            cboProduct.Enabled = !productLocked;
        }

        private void loadSolution()
        {
            // Column order of QUERY_GET_SOLUTION: 1 SolutionTitle, 3 Status, 4 ProductId, 6 Question, 7 Answer.
            if (!RecordFormRules.load(DbQueries.QUERY_GET_SOLUTION + solutionId, rdr =>
            {
                txtSolutionTitle.Text = DataReaderUtils.GetStringOrNull(rdr, 1);
                RecordFormRules.selectItem(cboStatus, DataReaderUtils.GetStringOrNull(rdr, 3));
                productId = DataReaderUtils.GetInt64OrNull(rdr, 4);
                txtQuestion.Text = DataReaderUtils.GetStringOrNull(rdr, 6);
                txtAnswer.Text = DataReaderUtils.GetStringOrNull(rdr, 7);
            }))
                return;
            // The load query leaves out the Published flag.
            SqlCommand cmd = new SqlCommand("select Published from Solution where SolutionNumber = @SolutionNumber");
            cmd.Parameters.AddWithValue("@SolutionNumber", solutionId);
            RecordFormRules.load(cmd, rdr => chkPublished.Checked = RecordFormRules.flag(rdr, 0));
        }

        private bool saveSolution()
        {
            return RecordFormRules.save(isNew ? INSERT_SOLUTION : UPDATE_SOLUTION, isNew, "@SolutionNumber", ref solutionId, p =>
            {
                RecordFormRules.texts(p, txtSolutionTitle, cboStatus, txtQuestion, txtAnswer);
                p.AddWithValue("@ProductId", RecordFormRules.dbLookup(cboProduct));
                p.AddWithValue("@Published", chkPublished.Checked);
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!rules.isValidationSuccessfull(lblValidationError))
                return;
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
            rules.rule(txtSolutionTitle, Constants.SOLUTION_TITLE_MAX_CHAR, true, 't');
            rules.rule(txtQuestion, Constants.QUESTION_MAX_CHARS, true, 't');
            rules.rule(txtAnswer, Constants.ANSWER_MAX_CHARS, true, 't');
        }
    }
}
