/*
 * Collects the settings for converting one lead, which are the owner, whether to open an
 * opportunity, that opportunity's fields and a contact role, and passes them to
 * EditTableUtils.convertLead. The caller must call setLeadId before the form loads, because Load
 * reads the lead row by that id. Load fills the lists, pre-fills the opportunity name and reads
 * the lead's Converted flag, which then blocks a second conversion. After a successful conversion
 * the form raises ConvertClicked so the opener can refresh, then closes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Converts the lead in view into an account and a contact, and optionally an opportunity,
    /// owned by the chosen user (dbo.P_ConvertLead).
    /// </summary>
    public partial class frmConvertLead : Form
    {
        /// <summary>
        /// Raised only after convertLead returns without throwing, never on cancel or after a
        /// validation message.
        /// </summary>
        internal delegate void ConvertClickHandler();
        internal event ConvertClickHandler ConvertClicked;

        /// <summary>
        /// Stays 0 unless setLeadId is called before Load, and Load then queries with 0.
        /// </summary>
        private long leadId = 0;
        /// <summary>
        /// Read from Lead.Converted at load, where NULL counts as false, and checked first in
        /// btnConvert_Click.
        /// </summary>
        private bool converted = false;

        public frmConvertLead()
        {
            InitializeComponent();
        }

        public void setLeadId(long id)
        {
            this.leadId = id;
        }

        private void frmConvertLead_Load(object sender, EventArgs e)
        {
            foreach (UserAccount user in EditTableUtils.getAllActiveUsers())
            {
                RecordEditHelper.Item item = new RecordEditHelper.Item(user.getUserId(), user.getFirstName() + " " + user.getLastName());
                cboRecordOwner.Items.Add(item);
                // Preselects the user whose id equals Constants.USERID; if none matches, no owner
                // is selected and Convert asks for one.
                if (user.getUserId() == Constants.USERID)
                    cboRecordOwner.SelectedItem = item;
            }
            foreach (string stage in EditTableUtils.getStageItems())
                cboStage.Items.Add(stage);
            // Guard for an empty stage list: the stage then stays unselected and a null stage is
            // passed to convertLead.
            if (cboStage.Items.Count > 0)
                cboStage.SelectedIndex = 0;
            // Needs no guard, because the designer adds seven roles to this list.
            cboContactRole.SelectedIndex = 0;
            // AddMonths clamps to the month's end, so 31 January gives the last day of February.
            dtpClosingDate.Value = DateTime.Today.AddMonths(1);

            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("select FirstName, LastName, Company, Converted from Lead where LeadId = @LeadId", conn);
                cmd.Parameters.Add(new SqlParameter("@LeadId", leadId));
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    // Trim drops the joining space when a part is missing, so a null first name
                    // and "Smith" give "Smith".
                    string name = (DataReaderUtils.GetStringOrNull(reader, 0) + " " + DataReaderUtils.GetStringOrNull(reader, 1)).Trim();
                    string company = DataReaderUtils.GetStringOrNull(reader, 2);
                    lblLeadName.Text = String.IsNullOrEmpty(company) ? name : name + " (" + company + ")";
                    // The opportunity name defaults to the company, for example "Acme", and falls
                    // back to the person's name when there is no company.
                    txtOpportunityName.Text = String.IsNullOrEmpty(company) ? name : company;
                    converted = !reader.IsDBNull(3) && Convert.ToBoolean(reader.GetValue(3));
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // On error the form stays open with the lead name blank and converted still false.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        private void chkDoNotCreateOpportunity_CheckedChanged(object sender, EventArgs e)
        {
            bool create = !chkDoNotCreateOpportunity.Checked;
            // Only the opportunity fields toggle; the contact role stays enabled either way.
            txtOpportunityName.Enabled = dtpClosingDate.Enabled = cboStage.Enabled = txtAmount.Enabled = create;
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (converted)
            {
                MessageBox.Show("This lead has already been converted.");
                return;
            }
            RecordEditHelper.Item owner = cboRecordOwner.SelectedItem as RecordEditHelper.Item;
            if (owner == null)
            {
                MessageBox.Show("Please select the record owner.");
                return;
            }
            bool newOpportunity = !chkDoNotCreateOpportunity.Checked;
            string amount = txtAmount.Text.Trim();
            // An empty amount is allowed, and the amount is only checked when an opportunity will
            // be created.
            if (newOpportunity && amount.Length > 0 && !StringUtils.IsNumber(amount, true))
            {
                MessageBox.Show("Please enter a valid amount.");
                return;
            }
            try
            {
                // The opportunity fields are passed even when newOpportunity is false, and the
                // owner id is narrowed to int.
                EditTableUtils.convertLead(leadId, newOpportunity, txtOpportunityName.Text.Trim(), dtpClosingDate.Value.Date,
                    (string)cboStage.SelectedItem, cboContactRole.Text, StringUtils.zeroIfNull_Double(amount), (int)owner.Id);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Returning here keeps the dialog open and skips ConvertClicked, so the user can
                // retry.
                return;
            }
            if (ConvertClicked != null) ConvertClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
