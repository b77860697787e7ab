/*
 * Loads the related-record grids on the CRM form. Each method runs one SQL query against
 * CrmDatabase for a given record id, empties its DataGridView and adds one row per result, putting
 * literal action texts such as Edit, Del or Remove in the leading cells. All methods share the
 * form's conn field: each assigns a fresh connection to it, opens it and closes it in finally, so
 * two of these methods must not run at the same time. Most methods show a no-records label when
 * the reader returns nothing and hide it otherwise. The two campaign member loaders also rebuild
 * email lists kept on the form, and errors raised inside each try block are shown in a message box
 * rather than thrown.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Windows.Forms;
using PdfSharp.Pdf.IO;
using MigraDoc.DocumentObjectModel;
using MigraDoc.Rendering;
#endregion

namespace CrmDemo {
	public partial class frmCRM : Form
	{
        /// <summary>
        /// Fills dgvCampaigns with the campaigns this contact is a member of and toggles
        /// lblNoRecordCampaigns.
        /// </summary>
        private void populateContactCampaignsData(long contactId)
        {
            // The WHERE test on cm.ContactId keeps only campaigns that have a CampaignMember row
            // for this contact, so the left outer join to CampaignMember brings in no unmatched
            // campaigns. The other left joins still let a campaign through when its status, type
            // or member status lookup has no match.
            string query = "select cm.MemberId ,c.CampaignId, c.CampaignName, cs.Status, ct.Type, " +
                "c.StartDate, c.EndDate, c.ExpectedRevenue, c.BudgetedCost, ms.Status As MemberStatus " +
                "from Campaign c " +
                "left outer join CampaignMember cm on c.CampaignId = cm.CampaignId " +
                "left outer join CampaignStatus cs on c.StatusID = cs.Id " +
                "left outer join CampaignType ct on c.TypeId = ct.Id " +
                "left outer join MemberStatus ms on cm.MemberStatusId = ms.Id " +
                " where cm.ContactId =  @contactId";

            try
            {
                // conn is a form field, not a local: every populate method replaces it, and the
                // finally block below closes whichever connection this call stored there.
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                // AddWithValue infers the SQL type from the long argument, so the contact id
                // travels as a typed parameter rather than being spliced into the query text.
                cmd.Parameters.AddWithValue("@contactId", contactId);
                conn.Open();
                // CommandType.Text is already the SqlCommand default, so setting it after Open
                // does not change how the query runs.
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                // Rows.Count is captured once so the loop bound stays fixed while the collection
                // shrinks, and removing index 0 each time empties the grid: with 3 rows,
                // RemoveAt(0) runs three times. Clearing happens only after ExecuteReader
                // succeeds, so a query that fails leaves the previous rows on screen.
                int rows = dgvCampaigns.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvCampaigns.Rows.RemoveAt(0);
                    }
                }

                // HasRows decides the label before any row is read: at least one row hides
                // lblNoRecordCampaigns and none shows it, so the label and the grid come from the
                // same result.
                if (rdr.HasRows)
                {
                    lblNoRecordCampaigns.Visible = false;

                    // Each Read advances one result row and returns false after the last, so N
                    // returned rows give N added grid rows.
                    while (rdr.Read())
                    {
                        // Values are read by position, so these indices must follow the column
                        // order of the SELECT above, from 0 for cm.MemberId through 9 for the
                        // aliased MemberStatus.
                        long memberId = DataReaderUtils.GetInt64OrNull(rdr, 0);
                        long campaignId = DataReaderUtils.GetInt64OrNull(rdr, 1);
                        string campaignName = DataReaderUtils.GetStringOrNull(rdr, 2);
                        string status = DataReaderUtils.GetStringOrNull(rdr, 3);
                        string type = DataReaderUtils.GetStringOrNull(rdr, 4);
                        string startDate = DataReaderUtils.GetDateTimeOrNull(rdr, 5);
                        string endDate = DataReaderUtils.GetDateTimeOrNull(rdr, 6);
                        string expectedRevenue = DataReaderUtils.GetDecimalOrNull(rdr, 7);
                        string budgetedCost = DataReaderUtils.GetDecimalOrNull(rdr, 8);
                        string memberStatus = DataReaderUtils.GetStringOrNull(rdr, 9);

                        string edit = "Edit";
                        string del = "Remove";

                        // Rows.Add fills cells positionally: the literal Edit and Remove texts go
                        // into the first two cells, and the remaining values must line up with the
                        // grid's column order.
                        dgvCampaigns.Rows.Add(edit, del, memberId, campaignId, campaignName, status,
                                type, startDate, endDate, expectedRevenue, budgetedCost, memberStatus);

                    }
                }
                else
                {
                    lblNoRecordCampaigns.Visible = true;
                    // The message goes to the console, not the form; on screen only the label
                    // shows.
                    Console.WriteLine("No rows found for ContactId = " + contactId);
                }
            }
            catch (Exception ex)
            {
                // Any exception from connecting, querying or reading ends up here. The user sees
                // only its message, and the grid keeps whatever rows were removed or added before
                // the failure.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing here runs whether the try block finished or threw. conn is null only
                // when no call has ever stored a connection in it.
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Lists the competitors recorded for one opportunity in dgvCompetitors, reading the
        /// columns of select * by position.
        /// </summary>
        private void populateOpportunityCompetitors(long id)
        {
            // Because of select *, the indices read below depend on the table's column order.
            // Column 1 is never read, and columns 3 and 4 are taken as strings and shown
            // unchanged.
            string query = "select * from OpportunityCompetitor where OpportunityId = @id";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@id", id);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                // Same clear-then-fill pattern as the campaign grid: the count is fixed first,
                // then index 0 is removed that many times.
                int rows = dgvCompetitors.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvCompetitors.Rows.RemoveAt(0);
                    }
                }

                if (rdr.HasRows)
                {

                    lblNoRecordCompetitors.Visible = false;

                    while (rdr.Read())
                    {
                        // The id comes back as an integer and is turned into text with ToString,
                        // so the grid cell holds a string.
                        string id1 = DataReaderUtils.GetInt32OrNull(rdr, 0).ToString();
                        string name = DataReaderUtils.GetStringOrNull(rdr, 2);
                        string winLossBit = DataReaderUtils.GetStringOrNull(rdr, 3);
                        string primaryBit = DataReaderUtils.GetStringOrNull(rdr, 4);
                        string lossReason = DataReaderUtils.GetStringOrNull(rdr, 5);

                        // Competitor rows use the literal Del for the delete cell, where the
                        // campaign grid uses Remove.
                        dgvCompetitors.Rows.Add("Edit", "Del", id1, name, winLossBit, primaryBit, lossReason);
                    }
                }
                else
                {
                    lblNoRecordCompetitors.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Shows the contacts tied to one opportunity through OpportunityContactRole, together with
        /// each contact's account when there is one.
        /// </summary>
        private void populateOpportunityContactRole(long opportunityId)
        {
            // Both joins are left outer joins, so a role row is kept even when its contact or that
            // contact's account has no match. ContactName is built in SQL by concatenation, which
            // under the SQL Server default gives NULL when either name part is NULL.
            string query = "select ocr.Id,c.ContactId, a.AccountId, c.FirstName + ' ' + c.LastName As ContactName, " +
                "a.AccountName, c.Phone, c.Email, ocr.Role " +
            "from OpportunityContactRole ocr " +
            "left outer join Contact c on ocr.ContactId = c.ContactId " +
            "left outer join Account a on c.AccountId = a.AccountId " +
            "where ocr.OpportunityId = @opportunityId";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@opportunityId", opportunityId);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                // The grid is emptied the same way as the others, only after the reader has been
                // obtained.
                int rows = dgvContactRoles.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvContactRoles.Rows.RemoveAt(0);
                    }
                }

                if (rdr.HasRows)
                {
                    lblNoRecordContactRoles.Visible = false;

                    while (rdr.Read())
                    {
                        // The three ids are converted to text here. Rows.Add below puts the role
                        // id, contact id and account id right after the single Remove cell, ahead
                        // of the visible contact data.
                        string ocrId = DataReaderUtils.GetInt32OrNull(rdr, 0).ToString();
                        string cId = DataReaderUtils.GetInt64OrNull(rdr, 1).ToString();
                        string aId = DataReaderUtils.GetInt64OrNull(rdr, 2).ToString();
                        string contactName = DataReaderUtils.GetStringOrNull(rdr, 3);
                        string accName = DataReaderUtils.GetStringOrNull(rdr, 4);
                        string contactPhone = DataReaderUtils.GetStringOrNull(rdr, 5);
                        string contactEmail = DataReaderUtils.GetStringOrNull(rdr, 6);
                        string contactRole = DataReaderUtils.GetStringOrNull(rdr, 7);

                        // add hidden columns to the DataGridView for the Account Ids and Contact Ids
                        // so we can link to them if the fields are not empty
                        dgvContactRoles.Rows.Add("Remove", ocrId, cId, aId, contactName, accName, contactPhone, contactEmail, contactRole);
                    }


                }
                else
                {
                    lblNoRecordContactRoles.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Fills dgvStageHistory with every stage change saved for one opportunity, with the stage
        /// name joined in from Stage.
        /// </summary>
        private void populateOpportunityStageHistory(long id)
        {
            // No ORDER BY is given, so the grid shows rows in whatever order SQL Server returns
            // them.
            string query = "select sh.StageHistoryId, s.Stage, sh.Amount, " +
                "sh.ProbabilityPercentage, sh.ExpectedRevenue, sh.ClosingDate, sh.StageDuration, sh.Modified " +
                "from StageHistory sh " +
                "left outer join Stage s on sh.StageId = s.Id " +
                "where sh.OpportunityId = @id";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@id", id);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                int rows = dgvStageHistory.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvStageHistory.Rows.RemoveAt(0);
                    }
                }

                if (rdr.HasRows)
                {

                    lblNoRecordStageHistory.Visible = false; // Hide the label

                    while (rdr.Read())
                    {
                        // This grid has no action cells, so stageHistoryId goes into the first
                        // column. Integer columns are converted with ToString, while the decimal
                        // and date helpers already return strings.
                        string stageHistoryId = DataReaderUtils.GetInt32OrNull(rdr, 0).ToString();
                        string stage = DataReaderUtils.GetStringOrNull(rdr, 1);
                        string amount = DataReaderUtils.GetDecimalOrNull(rdr, 2);
                        // The probability is shown as a plain number, with no percent sign added.
                        string probability = DataReaderUtils.GetInt32OrNull(rdr, 3).ToString();
                        string expectedRevenue = DataReaderUtils.GetDecimalOrNull(rdr, 4);
                        string closingDate = DataReaderUtils.GetDateTimeOrNull(rdr, 5);
                        string stageDuration = DataReaderUtils.GetInt32OrNull(rdr, 6).ToString();
                        string modifiedDate = DataReaderUtils.GetDateTimeOrNull(rdr, 7);
                        dgvStageHistory.Rows.Add(stageHistoryId, stage, amount, probability, expectedRevenue,
                            closingDate, stageDuration, modifiedDate);
                    }
                }
                else
                {
                    lblNoRecordStageHistory.Visible = true; // Show the label
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Loads the leads that are members of one campaign into dgvCampaignLeads, and rebuilds
        /// campaignLeadsEmailList from the same rows.
        /// </summary>
        private void populateCampaignLeads(long campaignId)
        {
            // The inner join to Lead keeps only member rows that point at a lead, and EmailOptOut
            // = 0 drops opted-out leads, so they appear neither in the grid nor in the email list.
            // ms.Status has no alias and is read by position 8.
            string query = "select cm.MemberId,l.LeadId, l.FirstName + ' ' + l.LastName As LeadName, l.Company, l.Email," +
                "ls.Source,lst.Status, l.Phone,ms.Status " +
                    " from CampaignMember cm " +
                    "inner join Lead l on cm.LeadId = l.LeadId " +
                    "left outer join LeadSource ls on l.LeadSourceId = ls.Id " +
                    "left outer join LeadStatus lst on l.LeadStatusId = lst.Id " +
                    "left outer join MemberStatus ms on cm.MemberStatusId = ms.Id " +
                    "where cm.CampaignId = @campaignId and l.EmailOptOut = 0 ";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@campaignId", campaignId);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                int rows = dgvCampaignLeads.Rows.Count;
                // The email list is replaced before any row is read, so after a normal run it
                // holds the emails of exactly the rows added below, and it is an empty list when
                // the campaign has no matching leads. If reading fails part way, the list keeps
                // only the emails read so far.
                campaignLeadsEmailList = new List<string>();

                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvCampaignLeads.Rows.RemoveAt(0);
                    }
                }

                // An empty result still leaves the freshly created, empty email list in place.
                if (rdr.HasRows)
                {
                    lblNoRecordCampaignLeads.Visible = false; // Hide the label

                    while (rdr.Read())
                    {
                        string memberId = DataReaderUtils.GetInt64OrNull(rdr, 0).ToString();
                        string leadId = DataReaderUtils.GetInt64OrNull(rdr, 1).ToString();
                        string leadName = DataReaderUtils.GetStringOrNull(rdr, 2);
                        string leadCompany = DataReaderUtils.GetStringOrNull(rdr, 3);
                        string leadEmail = DataReaderUtils.GetStringOrNull(rdr, 4);
                        string leadSource = DataReaderUtils.GetStringOrNull(rdr, 5);
                        string leadStatus = DataReaderUtils.GetStringOrNull(rdr, 6);
                        string phone = DataReaderUtils.GetStringOrNull(rdr, 7);
                        string status = DataReaderUtils.GetStringOrNull(rdr, 8);

                        // Two action cells come before memberId and leadId, so the lead details
                        // start in the fifth grid column. Each row's email is added to the list in
                        // the same loop, keeping grid order and list order the same.
                        dgvCampaignLeads.Rows.Add("Edit", "Remove", memberId, leadId, leadName, leadCompany, leadEmail, leadSource, leadStatus,
                            phone, status);

                        // add the lead email to the lists if we try to send emails to the list
                        campaignLeadsEmailList.Add(leadEmail);
                    }
                }
                else
                {
                    lblNoRecordCampaignLeads.Visible = true; // Show the label
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Does the same for contact members, filling dgvCampaignContacts and rebuilding
        /// campaignContactsEmailList from one query.
        /// </summary>
        private void populateCampaignContacts(long campaignId)
        {
            // The inner join to Contact keeps only member rows that point at a contact, and
            // EmailOptOut = 0 leaves out opted-out contacts from both the grid and the email list.
            string query = "select cm.MemberId,c.ContactId, c.FirstName + ' ' + c.LastName As ContactName, c.Email," +
                "c.Phone,c.Cell,c.Fax,  ms.Status " +
                    " from CampaignMember cm " +
                    "inner join Contact c on cm.ContactId = c.ContactId " +
                    "left outer join MemberStatus ms on cm.MemberStatusId = ms.Id " +
                    "where cm.CampaignId = @campaignId and c.EmailOptOut = 0 ";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@campaignId", campaignId);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                int rows = dgvCampaignContacts.Rows.Count;
                // The list is reset before the reader loop, so it only ever holds emails from this
                // call's rows. A campaign with no matching contacts leaves it empty rather than
                // carrying over the previous campaign's addresses.
                campaignContactsEmailList = new List<string>();

                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvCampaignContacts.Rows.RemoveAt(0);
                    }
                }

                if (rdr.HasRows)
                {
                    lblNoRecordCampaignContacts.Visible = false; // Hide the label

                    while (rdr.Read())
                    {
                        string memberId = DataReaderUtils.GetInt64OrNull(rdr, 0).ToString();
                        string contactId = DataReaderUtils.GetInt64OrNull(rdr, 1).ToString();
                        string contactName = DataReaderUtils.GetStringOrNull(rdr, 2);
                        string email = DataReaderUtils.GetStringOrNull(rdr, 3);
                        string phone = DataReaderUtils.GetStringOrNull(rdr, 4);
                        string cell = DataReaderUtils.GetStringOrNull(rdr, 5);
                        string fax = DataReaderUtils.GetStringOrNull(rdr, 6);
                        string status = DataReaderUtils.GetStringOrNull(rdr, 7);

                        // The email is added to the grid row and to the email list in the same
                        // step, so the two stay in the same order.
                        dgvCampaignContacts.Rows.Add("Edit", "Remove", memberId, contactId, contactName, email, phone, cell, fax,
                            status);

                        // add the contact email to the lists if we try to send emails to the list
                        campaignContactsEmailList.Add(email);
                    }
                }
                else
                {
                    lblNoRecordCampaignContacts.Visible = true; // Show the label
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Fills dgvInvitees with one event's invitees, whose ParticipantId points at a user, a
        /// lead or a contact depending on ei.Type.
        /// </summary>
        private void populateEventInvitees(long id)
        {
            // Each UNION branch joins a different table and is limited to its own Type value, so
            // an invitee whose Type is none of User, Lead or Contact, or whose participant row has
            // no match, is not listed. The single @id parameter serves all three references, and
            // ei.Id keeps each invitee row distinct under UNION.
            string query = "select ei.Id,ua.FirstName + ' ' + ua.LastName As ParticipantName, ei.Type from EventInvitees ei " +
                "inner join UserAccount ua on ei.ParticipantId = ua.UserId " +
                "where ei.type='User' and ei.EventId = @id" +
            " UNION select ei.Id,l.FirstName + ' ' + l.LastName As ParticipantName, ei.Type from EventInvitees ei " +
            "inner join Lead l on ei.ParticipantId = l.LeadId " +
            "where  ei.type='Lead' and  ei.EventId = @id" + 
            " UNION select ei.Id,c.FirstName + ' ' + C.LastName As ParticipantName, ei.Type from EventInvitees ei " +
            "inner join Contact c on ei.ParticipantId = c.ContactId " +
            "where  ei.type='Contact' and  ei.EventId = @id";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@id", id);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                int rows = dgvInvitees.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvInvitees.Rows.RemoveAt(0);
                    }
                }

                if (rdr.HasRows)
                {
                    lblNoRecordInvitees.Visible = false; // Hide the label

                    while (rdr.Read())
                    {
                        // The Type text is shown in its own column, letting the grid tell users,
                        // leads and contacts apart.
                        string inviteeId = DataReaderUtils.GetInt32OrNull(rdr, 0).ToString();
                        string participantName = DataReaderUtils.GetStringOrNull(rdr, 1);
                        string type = DataReaderUtils.GetStringOrNull(rdr, 2);
                        dgvInvitees.Rows.Add("Remove", inviteeId, participantName, type);
                    }
                }
                else
                {
                    lblNoRecordInvitees.Visible = true; // Show the label
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }


        /// <summary>
        /// Fills dgvProducts from a query that EditTableUtils builds for the given module and
        /// record id. No parameters are added to the command, so the returned SQL text must already
        /// contain everything needed to select the rows.
        /// </summary>
        private void populateProducts_Data(string module, long id)
        {
            string query = EditTableUtils.getProductQuery(module, id);

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                int rows = dgvProducts.Rows.Count;
                // Declared outside the loop and overwritten on every row before it is used.
                string isActive;

                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvProducts.Rows.RemoveAt(0);
                    }
                }

                if (rdr.HasRows)
                {
                    lblNoRecordProducts.Visible = false; // Hide the label

                    // Column 3 is read with GetBoolean directly rather than through
                    // DataReaderUtils, so it must hold a non-null bit. A NULL there throws and is
                    // reported by the catch below.
                    while (rdr.Read())
                    {
                        // Boolean found in Databases - convert to YES for grid display
                        isActive = StringUtils.toYesNo(rdr.GetBoolean(3));

                        // The query from EditTableUtils must return, in order: id, two text
                        // fields, the flag, another text field and two dates, in columns 0 to 6.
                        // The Remove cell comes first.
                        dgvProducts.Rows.Add("Remove",
                                              DataReaderUtils.GetInt64OrNull(rdr, 0),
                                              DataReaderUtils.GetStringOrNull(rdr, 1),
                                             DataReaderUtils.GetStringOrNull(rdr, 2),
                                              isActive,
                                              DataReaderUtils.GetStringOrNull(rdr, 4),
                                              DataReaderUtils.GetDateTimeOrNull(rdr, 5),
                                              DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    }
                }
                else
                {
                    lblNoRecordProducts.Visible = true; // Show the label
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Lists the products supplied by one vendor in dgvProducts2, with the manufacturer name
        /// joined in.
        /// </summary>
        private void populateVendorProducts_Data(long vendorId)
        {
            string query = "select p.ProductId, p.ProductName, p.ProductCode, p.ProductActive, m.Manufacturer," +
                " p.SupportStartDate, p.SupportExpiryDate from Product p " +
                "left outer join Manufacturer m on p.ManufacturerId = m.Id where VendorId = @vendorId";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@vendorId", vendorId);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                int rows = dgvProducts2.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvProducts2.Rows.RemoveAt(0);
                    }
                }

                string isActive;

                // This loader has no no-records label, so an empty result only leaves dgvProducts2
                // empty.
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {

                        // Boolean found in Databases - convert to YES for grid display
                        isActive = StringUtils.toYesNo(rdr.GetBoolean(3));

                        long pId = DataReaderUtils.GetInt64OrNull(rdr, 0);
                        string productName = DataReaderUtils.GetStringOrNull(rdr, 1);
                        string productCode = DataReaderUtils.GetStringOrNull(rdr, 2);
                        string manufacturer = DataReaderUtils.GetStringOrNull(rdr, 4);
                        string supportStartDate = DataReaderUtils.GetDateTimeOrNull(rdr, 5);
                        string supportEndDate = DataReaderUtils.GetDateTimeOrNull(rdr, 6);

                        // Only an Edit cell comes before the product id here, unlike the
                        // related-record grids that also carry a delete cell.
                        dgvProducts2.Rows.Add("Edit", pId, productName, productCode,
                            isActive, manufacturer, supportStartDate, supportEndDate);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Shows the contacts linked to one product through ContactProductRole in dgvContacts.
        /// </summary>
        private void populateContactProductRole_Data(long productId)
        {
            // The inner join drops role rows whose contact no longer exists.
            string query = "select c.ContactId,c.FirstName + ' ' + c.LastName As ContactName, c.Email, c.Phone, c.Cell, c.Fax " +
                "from ContactProductRole r " +
                "inner join Contact c on r.ContactId = c.ContactId where r.ProductId = @productId";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@productId", productId);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                int rows = dgvContacts.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvContacts.Rows.RemoveAt(0);
                    }
                }

                // No label is toggled here either, so an empty result only leaves dgvContacts
                // empty.
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        // Contacts grid also shows entities related to the product
                        long cId = DataReaderUtils.GetInt64OrNull(rdr, 0);
                        string cName = DataReaderUtils.GetStringOrNull(rdr, 1);
                        string cEmail = DataReaderUtils.GetStringOrNull(rdr, 2);
                        string cPhone = DataReaderUtils.GetStringOrNull(rdr, 3);
                        string cCell = DataReaderUtils.GetStringOrNull(rdr, 4);
                        string cFax = DataReaderUtils.GetStringOrNull(rdr, 5);              
                        dgvContacts.Rows.Add("Edit", "Del", cId, cName, cEmail, cPhone, cCell, cFax);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Shows the leads linked to one product through LeadProductRole, with the lead source and
        /// status names joined in from their lookup tables.
        /// </summary>
        private void populateLeadProductRole_Data(long productId)
        {
            // The inner join needs a matching lead, while the left joins keep a lead whose source
            // or status id has no match.
            string query = "select l.LeadId,l.FirstName + ' ' + l.LastName As LeadName, l.Company, l.Email,ls.Source,lst.Status, l.Phone " +
                "from LeadProductRole r inner join Lead l on l.LeadId = r.LeadId " +
                "left outer join LeadSource ls on l.LeadSourceId = ls.Id " +
                "left outer join LeadStatus lst on l.LeadStatusId = lst.Id " +
                "where r.ProductId = @productId";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@productId", productId);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                int rows = dgvLeads.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvLeads.Rows.RemoveAt(0);
                    }
                }

                if (rdr.HasRows)
                {
                    lblNoRecordLeads.Visible = false; // Hide the label

                    while (rdr.Read())
                    {
                        // Positions 0 to 6 follow the SELECT list, and the id stays a long in the
                        // grid rather than being turned into text.
                        long lId = DataReaderUtils.GetInt64OrNull(rdr, 0);
                        string lName = DataReaderUtils.GetStringOrNull(rdr, 1);
                        string lCompany = DataReaderUtils.GetStringOrNull(rdr, 2);
                        string lEmail = DataReaderUtils.GetStringOrNull(rdr, 3);
                        string lSource = DataReaderUtils.GetStringOrNull(rdr, 4);
                        string lStatus = DataReaderUtils.GetStringOrNull(rdr, 5);
                        string lPhone = DataReaderUtils.GetStringOrNull(rdr, 6);
                        dgvLeads.Rows.Add("Edit", "Del", lId, lName, lCompany, lEmail, lSource, lStatus, lPhone);
                    }
                }
                else
                {
                    lblNoRecordLeads.Visible = true; // Show the label
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Shows the accounts linked to one product through AccountProductRole, with account type
        /// and industry names joined in from lookup tables.
        /// </summary>
        private void populateAccountProductRole_Data(long productId)
        {
            string query = "select a.AccountId, a.AccountName, a.Phone, a.Website, at.Type, i.Industry, a.AnnualRevenue" +
            " from AccountProductRole r inner join Account a on a.AccountId = r.AccountId " +
                "left outer join AccountType at on a.AccountTypeId = at.Id " +
                "left outer join Industry i on a.IndustryId = i.Id " +
                "where r.ProductId = @productId";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@productId", productId);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                int rows = dgvAccounts.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvAccounts.Rows.RemoveAt(0);
                    }
                }

                if (rdr.HasRows)
                {
                    lblNoRecordAccounts.Visible = false; // Hide the label

                    while (rdr.Read())
                    {
                        // Accounts grid also shows entities related to the product
                        long aId = DataReaderUtils.GetInt64OrNull(rdr, 0);
                        string aName = DataReaderUtils.GetStringOrNull(rdr, 1);
                        string aPhone = DataReaderUtils.GetStringOrNull(rdr, 2);
                        string aWebsite = DataReaderUtils.GetStringOrNull(rdr, 3);
                        string aAccountType = DataReaderUtils.GetStringOrNull(rdr, 4);
                        string aIndustry = DataReaderUtils.GetStringOrNull(rdr, 5);
                        // GetDecimalOrNull returns a string, so the revenue cell holds text, not a
                        // number.
                        string aAnnualRevenue = DataReaderUtils.GetDecimalOrNull(rdr, 6);

                        dgvAccounts.Rows.Add("Edit", "Del", aId, aName, aPhone, aWebsite, aAccountType, aIndustry, aAnnualRevenue);
                    }
                }
                else
                {
                    lblNoRecordAccounts.Visible = true; // Show the label
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Shows the opportunities linked to one product through OpportunityProductRole, with stage
        /// and type names joined in.
        /// </summary>
        private void populateOpportunityProductRole_Data(long productId)
        {
            string query = "select o.OpportunityId, o.OpportunityName, o.Amount, " +
                "s.Stage, o.ProbabilityPercentage, o.ClosingDate, ot.Type from OpportunityProductRole r " +
                "inner join Opportunity o on o.OpportunityId = r.OpportunityId " +
                "left outer join Stage s on o.StageId = s.Id " +
                "left outer join OpportunityType ot on o.OpportunityTypeId = ot.Id " +
                "where r.ProductId = @productId";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@productId", productId);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                int rows = dgvOpportunities.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvOpportunities.Rows.RemoveAt(0);
                    }
                }

                if (rdr.HasRows)
                {
                    lblNoRecordOpportunities.Visible = false; // Hide the label

                    while (rdr.Read())
                    {
                        long oId = DataReaderUtils.GetInt64OrNull(rdr, 0);
                        string oName = DataReaderUtils.GetStringOrNull(rdr, 1);
                        string oAmount = DataReaderUtils.GetDecimalOrNull(rdr, 2);
                        string oStage = DataReaderUtils.GetStringOrNull(rdr, 3);
                        // The probability is converted to text, while the amount and closing date
                        // already come back as strings from their helpers.
                        string oProb = DataReaderUtils.GetInt32OrNull(rdr, 4).ToString();
                        string oClosingDate = DataReaderUtils.GetDateTimeOrNull(rdr, 5);
                        string oType = DataReaderUtils.GetStringOrNull(rdr, 6);

                        dgvOpportunities.Rows.Add("Edit", "Del", oId, oName, oAmount, oStage, oProb, oClosingDate, oType);
                    }
                }
                else
                {
                    lblNoRecordOpportunities.Visible = true; // Show the label
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Fills dgvQuotes from a query that EditTableUtils builds for the module and record id.
        /// Like the product query, it carries no command parameters.
        /// </summary>
        private void populateQuotes_Data(string module, long id)
        {
            string query = EditTableUtils.getQuoteQuery(module, id);

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                int rows = dgvQuotes.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvQuotes.Rows.RemoveAt(0);
                    }
                }

                if (rdr.HasRows)
                {
                    lblNoRecordQuotes.Visible = false; // Hide the label
                    while (rdr.Read())
                    {
                        // Columns are read by position from that query: 0 is the id, 2 the name, 3
                        // the price as text, 8 the date and 5 the stage; columns 1, 4, 6 and 7 are
                        // not used. Rows.Add puts the date before the stage, so the read order and
                        // the grid order differ.
                        string qId = DataReaderUtils.GetInt64OrNull(rdr, 0).ToString();
                        string qName = DataReaderUtils.GetStringOrNull(rdr, 2);
                        string qPrice = DataReaderUtils.GetStringOrNull(rdr, 3);
                        string date = DataReaderUtils.GetDateTimeOrNull(rdr, 8);
                        string quoteStage = DataReaderUtils.GetStringOrNull(rdr, 5);
                        string edit = "Edit";
                        string del = "Del";
                        dgvQuotes.Rows.Add(edit, del, qId, qName, qPrice,date, quoteStage);
                    }
                }
                else {
                    lblNoRecordQuotes.Visible = true; // Show the label
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        private void populateSalesOrders_Data(string module, long id)
        {
            // The reads below go up to column 33, so the query that EditTableUtils returns must
            // have at least 34 columns.
            string query = EditTableUtils.getSalesOrderQuery(module, id);
            
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(query, conn);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader rdr = cmd.ExecuteReader();

                int rows = dgvSalesOrders.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvSalesOrders.Rows.RemoveAt(0);
                    }
                }

                if (rdr.HasRows)
                {
                    lblNoRecordSalesOrders.Visible = false; // Hide the label

                    while (rdr.Read())
                    {
                        // Positions 0, 4, 16, 6, 7 and 33 feed the id, name, price list, date,
                        // closing date and total cells, in that order. Column 6 is read as a
                        // string, while column 7 goes through GetDateTimeOrNull.
                        string qId = DataReaderUtils.GetInt64OrNull(rdr, 0).ToString();
                        string qName = DataReaderUtils.GetStringOrNull(rdr, 4);
                        string qPriceList = DataReaderUtils.GetStringOrNull(rdr, 16);
                        string date = DataReaderUtils.GetStringOrNull(rdr, 6);
                        string closingDate = DataReaderUtils.GetDateTimeOrNull(rdr, 7);
                        string total = DataReaderUtils.GetDecimalOrNull(rdr, 33);
                        string edit = "Edit";
                        string del = "Del";
                        dgvSalesOrders.Rows.Add(edit, del, qId, qName, qPriceList, date, closingDate, total);
                    }
                }
                else
                {
                    lblNoRecordSalesOrders.Visible = true; // Show the label
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }
	}
}
