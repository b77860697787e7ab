/*
 * Shows the contact roles mapped to one opportunity and lets the user check, uncheck, re-role or
 * add contacts. Load reads the current mappings into savedRoles, giving each a checked row. It
 * then adds unchecked rows for the other contacts of the opportunity's account, and finally one
 * empty row. Save turns the checked rows into a contact-to-role map and compares it with
 * savedRoles, so only removed or changed mappings are deleted and only new or changed ones are
 * added. setOpportunityId must be called before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrmDemo.Controls;

namespace CrmDemo
{
    /// <summary>
    /// Maps contact roles on the opportunity in view: one ContactRoleRowControl per mapped contact
    /// (checked) and per other contact of the opportunity's account (unchecked), plus an empty row
    /// whose "..." picks any contact. Save maps the checked rows and unmaps the rest.
    /// </summary>
    public partial class frmContactRoleMapping : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        private long opportunityId = 0;
        /// <summary>
        /// Contact id to role, as mapped when the dialog opened.
        /// </summary>
        private Dictionary<long, string> savedRoles = new Dictionary<long, string>();

        public frmContactRoleMapping()
        {
            InitializeComponent();
        }

        public void setOpportunityId(long id)
        {
            this.opportunityId = id;
        }

        private void frmContactRoleMapping_Load(object sender, EventArgs e)
        {
            // Both contact queries share these columns: 0 id, 1 full name, 2 account name. The
            // name joins first and last name with one space, and the readers Trim it, so a contact
            // with only the last name Smith shows as Smith.
            const string contactColumns = "c.ContactId, COALESCE(c.FirstName, '') + ' ' + COALESCE(c.LastName, ''), a.AccountName";
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("select OpportunityName from Opportunity where OpportunityId = @OpportunityId", conn);
                cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                // Convert.ToString turns a null scalar, as for a missing opportunity, into an
                // empty label.
                lblOpportunityName.Text = Convert.ToString(cmd.ExecuteScalar());

                cmd = new SqlCommand("select " + contactColumns + ", ocr.[Role] from OpportunityContactRole ocr " +
                    "inner join Contact c on ocr.ContactId = c.ContactId left outer join Account a on c.AccountId = a.AccountId " +
                    "where ocr.OpportunityId = @OpportunityId order by ocr.Id", conn);
                cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    long contactId = DataReaderUtils.GetInt64OrNull(reader, 0);
                    // Mappings are read in ocr.Id order, so for a contact mapped more than once
                    // the earliest role is kept and the later ones are skipped.
                    if (savedRoles.ContainsKey(contactId)) continue;
                    savedRoles[contactId] = DataReaderUtils.GetStringOrNull(reader, 3);
                    addRow(contactId, Convert.ToString(reader.GetValue(1)).Trim(), DataReaderUtils.GetStringOrNull(reader, 2), savedRoles[contactId]);
                }
                // Each reader is closed before the next command runs on the same connection, which
                // otherwise allows only one open reader at a time.
                reader.Close();

                cmd = new SqlCommand("select " + contactColumns + " from Contact c inner join Opportunity o on c.AccountId = o.AccountId " +
                    "left outer join Account a on c.AccountId = a.AccountId where o.OpportunityId = @OpportunityId order by c.FirstName, c.LastName", conn);
                cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    long contactId = DataReaderUtils.GetInt64OrNull(reader, 0);
                    // Account contacts that already have a mapping were added by the first loop
                    // and are not repeated.
                    if (!savedRoles.ContainsKey(contactId))
                        addRow(contactId, Convert.ToString(reader.GetValue(1)).Trim(), DataReaderUtils.GetStringOrNull(reader, 2), null).setChecked(false);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            // The empty pick row is added after the finally block, so it appears even when loading
            // failed.
            addRow(0, "", "", null);
        }

        /// <summary>
        /// Appends a row; only the last row shows "More Contact".
        /// </summary>
        private ContactRoleRowControl addRow(long contactId, string contactName, string accountName, string role)
        {
            ContactRoleRowControl row = new ContactRoleRowControl();
            row.setContact(contactId, contactName, accountName);
            row.setRole(role);
            row.LookupClicked += HandleRowLookup_Clicked;
            row.MoreContactClicked += HandleMoreContact_Clicked;
            // Rows are always appended at the end, so hiding the button on every existing row
            // first leaves it only on the new row.
            foreach (ContactRoleRowControl r in flpRows.Controls)
                r.showMoreContact(false);
            row.showMoreContact(true);
            flpRows.Controls.Add(row);
            return row;
        }

        private void HandleRowLookup_Clicked(ContactRoleRowControl row)
        {
            // The picked values follow the query's columns: 0 id, 1 first name, 2 last name, 3
            // account. A null result leaves the row unchanged.
            string[] picked = PickerGrid.pickOne("Select Contact", "select c.ContactId, c.FirstName As [First Name], c.LastName As [Last Name], " +
                "a.AccountName As [Account] from Contact c left outer join Account a on c.AccountId = a.AccountId order by c.FirstName, c.LastName");
            if (picked != null)
                row.setContact(Convert.ToInt64(picked[0]), (picked[1] + " " + picked[2]).Trim(), picked[3]);
        }

        private void HandleMoreContact_Clicked(ContactRoleRowControl row)
        {
            addRow(0, "", "", null);
        }

        /// <summary>
        /// Checked rows with a contact are mapped with their role (a changed role is mapped again);
        /// contacts mapped before and no longer checked are unmapped. The first row of a contact wins.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Dictionary<long, string> roles = new Dictionary<long, string>();
            foreach (ContactRoleRowControl row in flpRows.Controls)
            {
                // Rows without a contact are skipped; such rows have id 0, like the trailing empty
                // row.
                if (row.isChecked() && row.getContactId() > 0 && !roles.ContainsKey(row.getContactId()))
                    roles[row.getContactId()] = row.getRole();
            }
            try
            {
                // Removals run before additions, so a contact whose role changed is deleted and
                // then mapped again with its new role. For example, if contact 5 was saved as
                // Buyer and its row now says Champion, contact 5 is removed and then added as
                // Champion.
                foreach (KeyValuePair<long, string> saved in savedRoles)
                {
                    if (!roles.ContainsKey(saved.Key) || !String.Equals(roles[saved.Key], saved.Value))
                        EditTableUtils.removeOpportunityContactRole(opportunityId, saved.Key);
                }
                foreach (KeyValuePair<long, string> role in roles)
                {
                    if (!savedRoles.ContainsKey(role.Key) || !String.Equals(savedRoles[role.Key], role.Value))
                        EditTableUtils.addOpportunityContactRole(role.Key, opportunityId, role.Value);
                }
            }
            catch (Exception ex)
            {
                // On an error the dialog stays open and SaveClicked is not raised.
                MessageBox.Show(ex.Message);
                return;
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
