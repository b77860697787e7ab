/*
 * Reads and changes CRM relationship data in SQL Server: product custom-field rows, user account
 * flags, member status ids, links between campaigns, leads, contacts, accounts, opportunities,
 * price books and products, lead conversion, and deletion of dashboards and emails. Every method
 * takes a connection from CrmDatabase.GetConnection, stores it in the class field conn, opens it,
 * runs one command and closes conn in a finally block. Readers return a default (empty list, empty
 * string, false or 0) when no row matches or a caught error occurs. Writers call a named stored
 * procedure and return nothing. Caught errors appear in a message box instead of reaching the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo
{
    static partial class EditTableUtils
    {
        #region ProductV
        /// <summary>Gets the custom field custom fields belonging to the specified product.</summary>  
        public static List<ProductV> getCustomFieldsVByProductId(long productId)
        {
            // The id is a long, so only digits and possibly a minus sign are concatenated into the
            // SQL text. For productId 42 the query becomes "select * from ProductV where ProductId
            // = 42". Because of select *, the ordinals read below assume ProductV's columns come
            // in this order: ProductId, FieldName, FieldLabel, FieldValue, DataType,
            // DropdownTable, Searchable.
            String sql = "select * from ProductV where ProductId = " + productId;
            // Created before the try so that the method has a list to return even when the query
            // fails. Rows added before an error stay in it.
            List<ProductV> results = new List<ProductV>();
            try
            {
                // conn is a class-level field, not a local, so each call replaces whatever
                // connection an earlier call left there. The finally block closes the connection
                // assigned here.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand sqlComm = new SqlCommand(sql, conn);
                sqlComm.CommandType = CommandType.Text;
                // A bad query raises SqlException and an unusable connection raises
                // InvalidOperationException. Both land in the catch blocks below, so the caller
                // sees a list rather than an exception.
                SqlDataReader rdr = sqlComm.ExecuteReader();
                // HasRows only decides whether a console line is written; the list is returned
                // empty either way when nothing matches.
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        // One ProductV is built per row. ProductId is set from column 0, so every
                        // item returned carries the same id that was passed in as productId.
                        ProductV v = new ProductV();
                        // Columns 0 to 5 are read through DataReaderUtils helpers rather than
                        // directly through the reader's typed getters.
                        v.setProductId(DataReaderUtils.GetInt64OrNull(rdr, 0));
                        v.setFieldName(DataReaderUtils.GetStringOrNull(rdr, 1));
                        v.setFieldLabel(DataReaderUtils.GetStringOrNull(rdr, 2));
                        v.setFieldValue(DataReaderUtils.GetStringOrNull(rdr, 3));
                        v.setDataType(DataReaderUtils.GetStringOrNull(rdr, 4));
                        v.setDropdownTable(DataReaderUtils.GetStringOrNull(rdr, 5));
                        // Searchable is read with GetBoolean directly, so it must be a bit column.
                        // A NULL or a non-bit value throws, the catch shows the message, and the
                        // method returns only the rows collected before that row.
                        v.setSearchable(rdr.GetBoolean(6));
                        results.Add(v);
                    }
                }
                else
                {
                    Console.WriteLine("No rows found for Account");
                }
            }
            catch (System.InvalidOperationException ex)
            {
                // The call shows a modal box and does not return until the user dismisses it, so
                // the connection stays open until then because finally runs afterwards.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                // If GetConnection throws, conn still holds the connection from an earlier call.
                // Calling Close on an already closed SqlConnection does nothing.
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // The return value is never null: it is an empty list for no rows or an early failure,
            // and a partial list if a later row fails.
            return results;
        }

        /// <summary>Gets the distinct product custom field definitions, without values.</summary>  
        public static List<ProductV> getEmptyCustomFields()
        {
            // In SQL, distinct applies to the whole select list, not only to the parenthesized
            // FieldName. One row is returned per unique combination of the five columns, so a
            // field stored with two different labels appears twice. Rows are sorted by FieldName.
            // Leaving out ProductId and FieldValue is what gives definitions without values.
            String sql = @"select distinct(FieldName), FieldLabel, DataType, DropDownTable, Searchable from ProductV order by FieldName";
            List<ProductV> results = new List<ProductV>();
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand sqlComm = new SqlCommand(sql, conn);
                sqlComm.CommandType = CommandType.Text;
                SqlDataReader rdr = sqlComm.ExecuteReader();
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        // ProductId and FieldValue keep whatever ProductV's constructor sets,
                        // since the query does not return them. Every ordinal is one lower than in
                        // getCustomFieldsVByProductId because ProductId is absent.
                        ProductV v = new ProductV();
                        v.setFieldName(DataReaderUtils.GetStringOrNull(rdr, 0));
                        v.setFieldLabel(DataReaderUtils.GetStringOrNull(rdr, 1));
                        v.setDataType(DataReaderUtils.GetStringOrNull(rdr, 2));
                        v.setDropdownTable(DataReaderUtils.GetStringOrNull(rdr, 3));
                        // Searchable at ordinal 4 is read directly, so a NULL there throws and
                        // ends the loop, leaving the rows already added.
                        v.setSearchable(rdr.GetBoolean(4));
                        results.Add(v);
                    }
                }
                else
                {
                    Console.WriteLine("No rows found for Account");
                }
            }
            catch (System.InvalidOperationException ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // An empty list means either that no ProductV rows exist or that the query failed. The
            // caller cannot tell which, although a failure has already shown a message box.
            return results;
        }
        #endregion

        #region -- UserAccount --
        /// <summary>
        /// Returns the Username of the first UserAccount row with IsPrimaryUser set. It returns the
        /// starting empty string when no row matches or when the query fails.
        /// </summary>
        public static String getPrimaryUsername()
        {
            // The filter does not limit the result to one row. If several users are flagged, only
            // the first row the server returns is read, and without an order by, which row that is
            // is not fixed.
            String sql = "select Username from UserAccount where IsPrimaryUser = 1";
            // Starts as an empty string so that a missing row and a caught error give the same
            // result.
            String primaryUsername = "";
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand sqlComm = new SqlCommand(sql, conn);
                sqlComm.CommandType = CommandType.Text;
                SqlDataReader rdr = sqlComm.ExecuteReader();
                if (rdr.HasRows)
                {                   
                    // HasRows has just been checked, so this Read positions the reader on the
                    // first row. Any further rows are never read.
                    rdr.Read();
                    // The stored value comes from DataReaderUtils.GetStringOrNull, not from
                    // GetString, so what a NULL Username becomes is decided by that helper.
                    primaryUsername = DataReaderUtils.GetStringOrNull(rdr, 0);                   
                }
                else
                {
                    Console.WriteLine("No rows found for MemberStatus");
                }
            }
            catch (System.InvalidOperationException ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return primaryUsername;
        }

        /// <summary>
        /// Returns the IsSystemDefaultEmail flag for the named user. The result is false when the
        /// user is missing, when the flag is false, or when the query fails.
        /// </summary>
        public static Boolean isSystemDefaultEmail(String username)
        {
            // The user name is bound as a parameter instead of being concatenated, so any quotes
            // in it are compared literally.
            String sql = "select IsSystemDefaultEmail from UserAccount where Username = @Username";
            Boolean isSystemDefaultEmail = false;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand sqlComm = new SqlCommand(sql, conn);
                sqlComm.CommandType = CommandType.Text;
                // A null username is sent as DBNull.Value. Under standard SQL null comparison,
                // "Username = NULL" matches no row, so the method returns false. AddWithValue
                // infers the parameter type from the string, giving nvarchar.
                sqlComm.Parameters.AddWithValue("@Username", (object)username ?? DBNull.Value);
                SqlDataReader rdr = sqlComm.ExecuteReader();
                if (rdr.HasRows)
                {                  
                    rdr.Read();
                    // Only the first matching row is read. GetBoolean needs a bit value and throws
                    // on NULL, which the catch turns into a false result.
                    isSystemDefaultEmail = rdr.GetBoolean(0);
                }            
            }
            catch (System.InvalidOperationException ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
                // Returning from inside catch still runs finally, so the connection is closed
                // before false reaches the caller.
                return false;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return isSystemDefaultEmail;
        }

        /// <summary>
        /// Returns the IsPrimaryUser flag for the named user. The result is false when there is no
        /// such user, when the value is false, or when the query fails.
        /// </summary>
        public static Boolean isPrimaryUser(String username)
        {
            String sql = "select IsPrimaryUser from UserAccount where Username = @Username";
            // This default is what the caller gets both for a missing row and for a caught error,
            // because neither catch assigns the local.
            Boolean isPrimaryUser = false;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand sqlComm = new SqlCommand(sql, conn);
                sqlComm.CommandType = CommandType.Text;
                // Null handling is the same as in isSystemDefaultEmail: a null username becomes
                // DBNull.Value and matches no row.
                sqlComm.Parameters.AddWithValue("@Username", (object)username ?? DBNull.Value);
                SqlDataReader rdr = sqlComm.ExecuteReader();
                if (rdr.HasRows)
                {
                    rdr.Read();
                    // A NULL in IsPrimaryUser makes GetBoolean throw. The message box is shown and
                    // the default false is returned.
                    isPrimaryUser = rdr.GetBoolean(0);
                }
                else
                {
                    Console.WriteLine("No rows found for MemberStatus");
                }
            }
            catch (System.InvalidOperationException ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return isPrimaryUser;
        }
        #endregion

        #region -- MemberStatus --

        /// <summary>
        /// Looks up the integer id for a member status text. A result of 0 stands for both "not
        /// found" and "failed".
        /// </summary>
        public static int getMemberStatusId(String memberStatus) {
            // The status text is bound as a parameter. A null memberStatus becomes DBNull.Value
            // and finds no row.
            String sql = "select id from MemberStatus where status = @Status";
            int memberStatusId = 0;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand sqlComm = new SqlCommand(sql, conn);
                sqlComm.CommandType = CommandType.Text;
                sqlComm.Parameters.AddWithValue("@Status", (object)memberStatus ?? DBNull.Value);
                SqlDataReader rdr = sqlComm.ExecuteReader();
                if (rdr.HasRows)
                {
                    rdr.Read();
                    // GetInt32 needs the id column to be a 32-bit int. Any other column type
                    // throws InvalidCastException, which ends in the catch with 0 returned.
                    memberStatusId = rdr.GetInt32(0);
                }
                else
                {
                    Console.WriteLine("No rows found for MemberStatus");
                }
            }
            catch (System.InvalidOperationException ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // Example: if MemberStatus holds a row with status "Responded" and id 3,
            // getMemberStatusId("Responded") returns 3. An unknown text returns 0 and writes a
            // console line.
            return memberStatusId;
        } 
        #endregion

        #region -- Campaign/Account/Contact --
        /// <summary>
        /// Add a lead to a campaign.
        /// </summary>
        /// <param name="leadId">Lead Id.</param>
        /// <param name="campaignId">Campaign Id.</param>
        public static void addCampaignToLead(long leadId, long campaignId, String memberStatus)
        {
            // The connection is fetched and opened before the try. If GetConnection or Open
            // throws, the exception reaches the caller instead of a message box, and the finally
            // block below does not run.
            conn = CrmDatabase.GetConnection();
            conn.Open();
            // Declared outside the try so that finally can see it. It stays null if the command
            // fails before ExecuteReader returns.
            SqlDataReader rdr = null;
            try
            {
                // CommandType.StoredProcedure makes the text the procedure's name. The parameters
                // are then bound by name, not written into SQL text.
                SqlCommand cmd = new SqlCommand("dbo.P_ADDCAMPAIGNTOLEAD", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                // The (name, value) SqlParameter constructor infers the SqlDbType from the value,
                // so these long ids are sent as BigInt.
                cmd.Parameters.Add(new SqlParameter("@LeadId", leadId));
                cmd.Parameters.Add(new SqlParameter("@CampaignId", campaignId));
                cmd.Parameters.Add(new SqlParameter("@MemberStatus", memberStatus));
                // An output parameter has no value to infer a type from, so BigInt is set
                // explicitly. ADO.NET fills output parameter values only after the reader has been
                // closed.
                SqlParameter parMemberId = new SqlParameter("@MemberId", System.Data.SqlDbType.BigInt);
                parMemberId.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(parMemberId);
                // The procedure is run through ExecuteReader, and any result set it produces is
                // left unread.
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                // A single catch handles every exception from building or running the command in
                // the same way, and the method then returns normally.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not the command succeeded, so the connection opened above is
                // closed on both paths.
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }
        /// <summary>
        /// Add a contact to a campaign.
        /// </summary>
        /// <param name="contactId">Contact Id.</param>
        /// <param name="campaignId">Campaign Id.</param>
        public static void addCampaignToContact(long contactId, long campaignId, String memberStatus)
        {
            // Follows the same steps as addCampaignToLead, with the contact id in place of the
            // lead id and dbo.P_ADDCAMPAIGNTOCONTACT as the procedure.
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_ADDCAMPAIGNTOCONTACT", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                cmd.Parameters.Add(new SqlParameter("@CampaignId", campaignId));
                // memberStatus is the status text itself, not the id from getMemberStatusId. It is
                // handed to the procedure unchanged.
                cmd.Parameters.Add(new SqlParameter("@MemberStatus", memberStatus));
                SqlParameter parMemberId = new SqlParameter("@MemberId", System.Data.SqlDbType.BigInt);
                parMemberId.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(parMemberId);
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }
        #endregion

        #region -- Products --
        /// <summary>
        /// Add a single product role to a lead.
        /// </summary>
        /// <param name="leadId">Lead Id.</param>
        /// <param name="product_Id">Product Id.</param>
        public static void addLeadProductRole(long leadId, long product_Id)
        {
            // Links one product to one lead through dbo.P_ADDLEADPRODUCTROLE. As in the campaign
            // methods, a connection failure escapes before the try, while a command failure shows
            // a message box.
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_ADDLEADPRODUCTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@LeadId", leadId));
                cmd.Parameters.Add(new SqlParameter("@ProductId", product_Id));
                // This output is declared Int, whereas the campaign methods declare @MemberId as
                // BigInt.
                SqlParameter parId = new SqlParameter("@Id", System.Data.SqlDbType.Int);
                parId.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(parId);
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Add a single product role to a contact.
        /// </summary>
        /// <param name="contactId">Contact Id.</param>
        /// <param name="product_Id">Product Id.</param>
        public static void addContactProductRole(long contactId, long product_Id)
        {
            // The contact version of addLeadProductRole. Only the procedure name and the first
            // parameter name differ.
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_ADDCONTACTPRODUCTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                // Parameter names must match the names the procedure declares, because stored
                // procedure parameters are bound by name, not by position.
                cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                cmd.Parameters.Add(new SqlParameter("@ProductId", product_Id));
                SqlParameter parId = new SqlParameter("@Id", System.Data.SqlDbType.Int);
                parId.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(parId);
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary> 
        /// Add a single product role to an opportunity.
        /// </summary>
        /// <param name="opportunityId">Opportunity Id.</param>
        /// <param name="product_Id">Product Id.</param>
        public static void addOpportunityProductRole(long opportunityId, long product_Id)
        {
            // The opportunity version of the product role methods, using
            // dbo.P_ADDOPPORTUNITYPRODUCTROLE with @OpportunityId.
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_ADDOPPORTUNITYPRODUCTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                cmd.Parameters.Add(new SqlParameter("@ProductId", product_Id));
                SqlParameter parId = new SqlParameter("@Id", System.Data.SqlDbType.Int);
                parId.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(parId);
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Add a single product role to an price book.
        /// </summary>
        /// <param name="priceBookId">PriceBook Id.</param>
        /// <param name="product_Id">Product Id.</param>
        public static void addPriceBookProductRole(long priceBookId, long product_Id)
        {
            // The price book version of the product role methods, using
            // dbo.P_ADDPRICEBOOKPRODUCTROLE with @PriceBookId.
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_ADDPRICEBOOKPRODUCTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@PriceBookId", priceBookId));
                cmd.Parameters.Add(new SqlParameter("@ProductId", product_Id));
                SqlParameter parId = new SqlParameter("@Id", System.Data.SqlDbType.Int);
                parId.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(parId);
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Add a single product role to an account.
        /// </summary>
        /// <param name="accountId">Account Id.</param>
        /// <param name="product_Id">Product Id.</param>
        public static void addAccountProductRole(long accountId, long product_Id)
        {
            // The account version of the product role methods, using dbo.P_ADDACCOUNTPRODUCTROLE
            // with @AccountId.
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_ADDACCOUNTPRODUCTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@AccountId", accountId));
                cmd.Parameters.Add(new SqlParameter("@ProductId", product_Id));
                SqlParameter parId = new SqlParameter("@Id", System.Data.SqlDbType.Int);
                parId.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(parId);
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        #endregion

        #region - General Functions -
        /// <summary>
        /// Add a single contact role to an account - used in many circumstances.
        /// </summary>
        /// <param name="accountId">Account Id.</param>
        /// <param name="contactId">Contact Id.</param>
        /// <param name="role">Contact Role.</param>
        public static void addAccountContactRole(long accountId, long contactId, String role)
        {
            // Adds one contact to one account with a role text through
            // dbo.P_ADDACCOUNTCONTACTROLE. It is the reverse of removeAccountContactRole, which
            // takes the same two ids but no role.
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_ADDACCOUNTCONTACTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@AccountId", accountId));
                cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                // The role passes through StringUtils.dbNullIfNull before it becomes the parameter
                // value. The two ids are longs and are passed directly.
                cmd.Parameters.Add(new SqlParameter("@Role", StringUtils.dbNullIfNull(role)));
                SqlParameter parId = new SqlParameter("@Id", System.Data.SqlDbType.Int);
                parId.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(parId);
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Add a single contact role to an opportunity.
        /// </summary>
        /// <param name="contactId">Contact Id.</param>
        /// <param name="opportunityId">Opportunity Id.</param>
        /// <param name="role">Contact Role.</param>
        public static void addOpportunityContactRole(long contactId, long opportunityId, String role)
        {
            // The contact id comes first here, while removeOpportunityContactRole takes the
            // opportunity id first. Callers must match each signature, because both ids are longs
            // and a swap would still compile.
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_ADDOPPORTUNITYCONTACTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                // Input parameters.
                cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                // As in addAccountContactRole, the role goes through StringUtils.dbNullIfNull.
                cmd.Parameters.Add(new SqlParameter("@Role", StringUtils.dbNullIfNull(role)));
                // Output parameters.
                SqlParameter parId = new SqlParameter("@Id", System.Data.SqlDbType.Int);
                parId.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(parId);
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Convert the specified lead, etc.
        /// </summary>
        /// <param name="leadId">Lead Id.</param>
        /// <param name="newOpportunity">Has the user requested a new Opportunity to be created.</param>
        /// <param name="opportunityName">Opportuntity Name.</param>
        /// <param name="opportunityClosingDate">Opportuntity Closing Date.</param>
        /// <param name="opportunityStage">Opportunity stage.</param>
        /// <param name="contactRole">Contact Role.</param>
        /// <param name="amount">Amount.</param>
        /// <param name="owner">Owner of the converted items (account, contact, opportunity).</param>
        public static void convertLead(long leadId, Boolean newOpportunity, String opportunityName, DateTime opportunityClosingDate, String opportunityStage, 
                    String contactRole, Double amount, int owner)
        {
            // Connection handling is the same as in the other writers: open outside the try, close
            // in finally.
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                // The whole conversion is a single stored procedure call. Whatever it does to the
                // lead, account, contact and opportunity happens in one round trip from this
                // method.
                SqlCommand cmd = new SqlCommand("dbo.P_ConvertLead", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@LeadId", leadId));
                // Types are inferred from the values: Boolean becomes Bit, DateTime becomes
                // DateTime, Double becomes Float and int becomes Int.
                cmd.Parameters.Add(new SqlParameter("@NewOpportunity", newOpportunity));
                // The three text arguments pass through StringUtils.dbNullIfNull, while the
                // value-type arguments are passed directly.
                cmd.Parameters.Add(new SqlParameter("@OpportunityName", StringUtils.dbNullIfNull(opportunityName)));
                // The closing date is always sent, even when newOpportunity is false. A DateTime
                // cannot be null, so there is no DBNull case for it.
                cmd.Parameters.Add(new SqlParameter("@OpportunityClosingDate", opportunityClosingDate));
                cmd.Parameters.Add(new SqlParameter("@OpportunityStage", StringUtils.dbNullIfNull(opportunityStage)));
                cmd.Parameters.Add(new SqlParameter("@ContactRole", StringUtils.dbNullIfNull(contactRole)));
                cmd.Parameters.Add(new SqlParameter("@Amount", amount));
                cmd.Parameters.Add(new SqlParameter("@Owner", owner));
                // Three Int output parameters are declared for the account, contact and
                // opportunity ids. Their values appear on these parameter objects only after the
                // reader is closed.
                SqlParameter parAccountId = new SqlParameter("@AccountId", System.Data.SqlDbType.Int);
                SqlParameter parContactId = new SqlParameter("@ContactId", System.Data.SqlDbType.Int);
                SqlParameter parOpportunityId = new SqlParameter("@OpportunityId", System.Data.SqlDbType.Int);
                parAccountId.Direction = System.Data.ParameterDirection.Output;
                parContactId.Direction = System.Data.ParameterDirection.Output;
                parOpportunityId.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(parAccountId);
                cmd.Parameters.Add(parContactId);
                cmd.Parameters.Add(parOpportunityId);
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }
        #endregion

        #region -- Autos --
        /// <summary>
        /// Removes the link between a lead and a product through dbo.P_REMOVELEADPRODUCTROLE.
        /// Unlike the add methods, it declares no output parameter.
        /// </summary>
        public static void removeLeadProductRole(long leadId, long productId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_REMOVELEADPRODUCTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@LeadId", leadId));
                cmd.Parameters.Add(new SqlParameter("@ProductId", productId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Removes an account–contact link. No role is passed, so the procedure receives only the
        /// two ids.
        /// </summary>
        public static void removeAccountContactRole(long accountId, long contactId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_REMOVEACCOUNTCONTACTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@AccountId", accountId));
                cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// The account version of removeLeadProductRole, mirroring addAccountProductRole.
        /// </summary>
        public static void removeAccountProductRole(long accountId, long productId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_REMOVEACCOUNTPRODUCTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@AccountId", accountId));
                cmd.Parameters.Add(new SqlParameter("@ProductId", productId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// The contact version of removeLeadProductRole, mirroring addContactProductRole.
        /// </summary>
        public static void removeContactProductRole(long contactId, long productId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_REMOVECONTACTPRODUCTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                cmd.Parameters.Add(new SqlParameter("@ProductId", productId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// The opportunity id comes first here, the reverse of addOpportunityContactRole's order.
        /// The parameters are still bound by name, so only the C# argument order differs.
        /// </summary>
        public static void removeOpportunityContactRole(long opportunityId, long contactId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_REMOVEOPPORTUNITYCONTACTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// The opportunity version of removeLeadProductRole, mirroring addOpportunityProductRole.
        /// </summary>
        public static void removeOpportunityProductRole(long opportunityId, long productId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_REMOVEOPPORTUNITYPRODUCTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                cmd.Parameters.Add(new SqlParameter("@ProductId", productId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// The price book version of removeLeadProductRole, mirroring addPriceBookProductRole.
        /// </summary>
        public static void removePriceBookProductRole(long priceBookId, long productId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_REMOVEPRICEBOOKPRODUCTROLE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@PriceBookId", priceBookId));
                cmd.Parameters.Add(new SqlParameter("@ProductId", productId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        #region -- Dashboard --
        /// <summary>
        /// Deletes one dashboard by id through dbo.P_DeleteDashboard. Any related rows it removes
        /// are decided inside the procedure.
        /// </summary>
        public static void deleteDashboard(long dashboardId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DeleteDashboard", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@DashboardId", dashboardId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }
        #endregion

        #region -- Emails --
        public static void deleteLeadEmail(int emailId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETELEADEMAIL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@EmailId", emailId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }
        
        /// <summary>
        /// Same as deleteLeadEmail but calls dbo.P_DELETECONTACTEMAIL. Each email owner has its own
        /// procedure, so the caller must pick the method that matches where the email belongs.
        /// </summary>
        public static void deleteContactEmail(int emailId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETECONTACTEMAIL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@EmailId", emailId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Quote email deletion through dbo.P_DELETEQUOTEEMAIL, with the same connection and error
        /// handling as the other delete methods.
        /// </summary>
        public static void deleteQuoteEmail(int emailId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETEQUOTEEMAIL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@EmailId", emailId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Sales order email deletion through dbo.P_DELETESALESORDEREMAIL.
        /// </summary>
        public static void deleteSalesOrderEmail(int emailId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETESALESORDEREMAIL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@EmailId", emailId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Invoice email deletion through dbo.P_DELETEINVOICEEMAIL.
        /// </summary>
        public static void deleteInvoiceEmail(int emailId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETEINVOICEEMAIL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@EmailId", emailId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Purchase order email deletion through dbo.P_DELETEPURCHASEORDEREMAIL.
        /// </summary>
        public static void deletePurchaseOrderEmail(int emailId)
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETEPURCHASEORDEREMAIL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@EmailId", emailId));
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        #endregion
        #endregion
    }
}
