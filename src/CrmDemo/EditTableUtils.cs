/*
 * Updates one field of a CRM record through a stored procedure, and builds the SQL text for a
 * record's open and closed activity lists. Each edit method runs the same steps: it puts a new
 * connection from CrmDatabase.GetConnection into the shared conn field, builds a StoredProcedure
 * command from the record key, field name and value, opens the connection, executes through a
 * reader, and reports success when RecordsAffected is positive. Exceptions thrown inside the try
 * are shown in a MessageBox and turn into a false result, and the finally block closes the
 * connection and reader on every path. String overloads also send an @IsNumeric flag and
 * @ModifiedBy, while bool overloads call a procedure whose name ends in "2" with only the key,
 * name and value. The two query builders only return text and never touch a connection.
 */
using System;
using System.Linq;
using System.Windows;
using System.Data.SqlClient;
using System.Data;

namespace CrmDemo
{
    static partial class EditTableUtils
    {
        /// <summary>
        /// Shared by every edit method in this class. Each call assigns it a new connection before
        /// use and closes it in its finally block, so between calls it holds only the last, closed
        /// connection. Nothing in these methods reads it before assigning it.
        /// </summary>
        private static SqlConnection conn;
        private static SqlConnection userProfile_conn;

        #region editField_Lead

        public static bool editSingleField_Lead(long leadId, string fieldName, string fieldValue, string dataType)
        {
            bool success = false;
            // Runs outside the try. An exception from isNum therefore reaches the caller directly
            // instead of appearing in the MessageBox.
            bool isNumericDataType = isNum(dataType);
            // Also outside the try, so a failure to create the connection propagates to the
            // caller. A failure to open it, at conn.Open below, is caught and shown.
            conn = CrmDatabase.GetConnection();
            // Declared before the try so the finally block can see it. It stays null if anything
            // throws before ExecuteReader returns, which is why the finally block tests it.
            SqlDataReader _rdr = null;

            try
            {
                // With CommandType.StoredProcedure the parameters are bound by name. Each name
                // added below must match a parameter of dbo.P_EDITLEAD, or the server rejects the
                // call and the catch shows its message.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITLEAD", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@LeadId", leadId));
                // Field name and value both go through StringUtils.dbNullIfNull before binding,
                // and the procedure receives whatever that helper returns in place of the raw
                // string.
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                // A C# bool given to SqlParameter is inferred as a bit parameter, so the procedure
                // receives 1 or 0 here.
                _cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumericDataType));
                // Records which user made the change, using the value of Constants.USERID at call
                // time.
                _cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                // The connection is opened only after the command is fully built, so it stays open
                // no longer than the single execute.
                conn.Open();

                // The reader's rows are never read. The only thing taken from it is
                // RecordsAffected.
                _rdr = _cmd.ExecuteReader();

                // RecordsAffected counts the rows the procedure inserted, updated or deleted. A
                // lead id that matches no row gives 0, and a batch that only runs SELECT
                // statements gives -1. Both give false, the same result as an exception.
                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                // The user sees the server or driver message and success keeps its initial false.
                // A caller cannot tell an error from a run that changed no rows.
                MessageBox.Show(err.Message);
            }
            finally
            {
                // Runs after both success and failure. The connection is closed first and the
                // reader second, and each is skipped only if it was never assigned.
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            // True only when the server reported at least one changed row.
            return success;
        }

        public static bool editSingleField_Lead(long leadId, string fieldName, bool fieldValue)
        {
            bool success = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITLEAD2", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@LeadId", leadId));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                // A bool cannot be null, so it is bound directly as a bit parameter without going
                // through dbNullIfNull.
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        #endregion

        #region getActivitiesQuery
        /// <summary>
        /// Returns SQL text, without running it, that lists one record's tasks, events and calls
        /// which are not completed. module selects which link columns the filters use. moduleId is
        /// written into the text as a number.
        /// </summary>
        public static String getOpenActivitiesQuery(String module, long moduleId)
        {
            String query;
            // The three filters start empty. Only the switch below fills them.
            String task = "",
                   eve = "",
                   call = "";


            // Leads and contacts are linked to activities through the first module pair and the
            // call's from/to columns. The other listed modules are linked through the second pair
            // and the call's related-to columns. Module names are compared case-sensitively. Null,
            // or any name not listed, matches no case, so all three filters stay empty and each
            // where clause ends in a bare "and", which the server will not parse.
            switch (module)
            {
                case "Lead":
                case "Contact":
                    {
                        // With module "Lead" and moduleId 42 this gives "t.Module1 = 'Lead' and
                        // t.ModuleId1 = 42", and the event and call filters follow the same shape.
                        task = "t.Module1 = '" + module + "' and t.ModuleId1 = " + moduleId;
                        eve = "e.Module1 = '" + module + "' and e.ModuleId1 = " + moduleId;
                        call = "c.CallFromToModule = '" + module + "' and c.CallFromToModuleId = " + moduleId;
                        break;
                    }
                case "Account":
                case "Opportunity":
                case "Campaign":
                case "Case":
                case "Product":
                case "Vendor":
                case "Quote":
                case "SalesOrder":
                case "Invoice":
                case "PurchaseOrder":
                    {
                        // With module "Account" and moduleId 7 this gives "t.Module2 = 'Account'
                        // and t.ModuleId2 = 7".
                        task = "t.Module2 = '" + module + "' and t.ModuleId2 = " + moduleId;
                        eve = "e.Module2 = '" + module + "' and e.ModuleId2 = " + moduleId;
                        call = "c.RelatedToModule = '" + module + "' and c.RelatedToModuleId = " + moduleId;
                        break;
                    }
            }


            // The three SELECTs must keep the same column count and order, because UNION matches
            // columns by position and takes its names from the task SELECT. For that reason the
            // call start time appears under StartDate and the placeholder nulls fill DueDate,
            // Status and EndDate. UNION also removes duplicate rows. Tasks and calls whose
            // StatusId has no Status row get a null Status, and the "<> 'Completed'" test drops
            // them. Events have no status test, so every linked event is listed. In SQL Server,
            // nulls sort lowest, so DESC puts events and calls, which have no DueDate, after the
            // dated tasks.
            query = "select t.TaskId as Id,t.Module1 As Module,t.ModuleId1 as ModuleId, t.Subject,'Task' as ActivityType, s.Status,t.DueDate, t.StartDate, t.EndDate,ua.FirstName + ' ' + ua.LastName As OwnerName, t.Modified  from task t left outer join Status s on t.StatusId = s.id inner join UserAccount ua on t.TaskOwnerId = ua.UserId where s.Status <> 'Completed' and " + task + " UNION select e.EventId as Id,e.Module1 As Module,e.ModuleId1 as ModuleId, e.Subject,'Event' as ActivityType, null as Status,null as DueDate, e.StartDate, e.EndDateTime as EndDate, ua.FirstName + ' ' + ua.LastName As OwnerName, e.Modified from event e inner join UserAccount ua on e.EventOwnerId = ua.UserId where " + eve + " UNION  select c.CallId as Id, c.CallFromToModule As Module,c.CallFromToModuleId as ModuleId, c.Subject, 'Call' as ActivityType, s.Status,null as DueDate,c.CallStartDateTime, null as EndDate,  ua.FirstName + ' ' + ua.LastName As OwnerName, c.Modified from Call c  inner join UserAccount ua on c.CallOwnerId = ua.UserId left outer join Status s on c.StatusId = s.id where s.Status <> 'Completed' and " + call + " order by DueDate desc";
            return query;
        }

        /// <summary>
        /// Counterpart of getOpenActivitiesQuery for completed work. It covers only tasks and
        /// calls, since events carry no status. Module handling is the same, including the empty
        /// filters for any unlisted module.
        /// </summary>
        public static string getClosedActivitiesQuery(String module, long moduleId)
        {
            String query;
            String task = "",
                    call = "";
            switch (module)
            {
                case "Lead":
                case "Contact":
                    {
                        task = "t.Module1 = '" + module + "' and t.ModuleId1 = " + moduleId;
                        call = "c.CallFromToModule = '" + module + "' and c.CallFromToModuleId = " + moduleId;
                        break;
                    }
                case "Account":
                case "Opportunity":
                case "Campaign":
                case "Case":
                case "Product":
                case "Vendor":
                case "Quote":
                case "SalesOrder":
                case "Invoice":
                case "PurchaseOrder":
                    {
                        task = "t.Module2 = '" + module + "' and t.ModuleId2 = " + moduleId;
                        call = "c.RelatedToModule = '" + module + "' and c.RelatedToModuleId = " + moduleId;
                        break;
                    }

            }
            // Same column layout as the open query, so both results can feed the same grid shape.
            // Only rows whose Status is exactly 'Completed' are kept. Every call row has a null
            // DueDate, so with DESC ordering the calls follow the tasks.
            query = "select t.TaskId as Id,t.Module1 As Module,t.ModuleId1 as ModuleId, t.Subject,'Task' as ActivityType, s.Status,t.DueDate, t.StartDate, t.EndDate,ua.FirstName + ' ' + ua.LastName As OwnerName, t.Modified  from task t inner join UserAccount ua on t.TaskOwnerId = ua.UserId left outer join Status s on t.StatusId = s.id where s.Status = 'Completed' and " + task + " UNION select c.CallId as Id, c.CallFromToModule As Module,c.CallFromToModuleId as ModuleId, c.Subject, 'Call' as ActivityType, s.Status,null as DueDate,c.CallStartDateTime, null as EndDate,  ua.FirstName + ' ' + ua.LastName As OwnerName, c.Modified from Call c inner join UserAccount ua on c.CallOwnerId = ua.UserId left outer join Status s on c.StatusId = s.id where s.Status = 'Completed' and " + call + " order by DueDate desc  ";
            return query;
        }

        #endregion

        #region opportunity
        /// <summary>
        /// Updates an opportunity's stage, win probability and expected revenue together in one
        /// call to dbo.P_EditOpportunityStage, instead of three single-field edits. It returns true
        /// only when at least one row changed.
        /// </summary>
        public static bool editStageField_Opportunity(long opportunityId, string stage, int probabilityPercentage, double expectedRevenue)
        {
            bool success = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                SqlCommand _cmd = new SqlCommand("dbo.P_EditOpportunityStage", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                _cmd.Parameters.Add(new SqlParameter("@Stage", StringUtils.dbNullIfNull(stage)));
                // The int and double arguments bind as int and float parameters through
                // SqlParameter type inference. The method does no range check, so a probability
                // outside 0 to 100 reaches the procedure unchanged.
                _cmd.Parameters.Add(new SqlParameter("@ProbabilityPercentage", probabilityPercentage));
                _cmd.Parameters.Add(new SqlParameter("@ExpectedRevenue", expectedRevenue));
                // Like the string edit methods, this one stamps the change with Constants.USERID.
                _cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                // A stage update for a missing opportunity id changes no rows, so the method
                // returns false without showing any message.
                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                // Any failure after the connection is obtained is shown here, and the method then
                // returns false.
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }
        #endregion

        #region account_edits

        public static bool editSingleField_Account(long accountId, string fieldName, string fieldValue, string dataType)
        {
            bool success = false;
            // Depends only on dataType, so two calls for the same field always send the same
            // @IsNumeric flag, whatever text fieldValue contains.
            bool isNumericDataType = isNum(dataType);
            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITACCOUNT", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@AccountId", accountId));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                // A null fieldValue reaches the procedure as whatever dbNullIfNull returns for
                // null, so it can also be used to clear a field.
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                _cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumericDataType));
                _cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                // For example, an edit of account 15 that updates one row gives RecordsAffected 1
                // and returns true, and an edit of a deleted account gives 0 and returns false.
                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                // The catch covers opening, parameter binding on execute, and the procedure's own
                // errors.
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        public static bool editSingleField_Account(long accountId, string fieldName, bool fieldValue)
        {
            bool success = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // The "2" procedure takes a bit value, so the bool is never turned into text.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITACCOUNT2", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@AccountId", accountId));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                // Same rule as the other edits: at least one changed row means success.
                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        #endregion

        #region contact

        public static bool editSingleField_Contact(long contactId, string fieldName, string fieldValue, string dataType)
        {
            bool success = false;
            bool isNumericDataType = isNum(dataType);
            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // The procedure is chosen by record type. @FieldName only names the column inside
                // that procedure.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITCONTACT", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                _cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumericDataType));
                _cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                // No row changed means false, and no message is shown in that case.
                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        /// <summary>
        /// Bool edit for contacts through dbo.P_EDITCONTACT2, with the same three parameters as the
        /// other bool overloads.
        /// </summary>
        public static bool editSingleField_Contact(long contactId, string fieldName, bool fieldValue)
        {
            bool success = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // No @IsNumeric is sent because the value type is fixed to bit by this overload.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITCONTACT2", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        #endregion

        #region opportunity
        public static bool editSingleField_Opportunity(long opportunityId, string fieldName, string fieldValue, string dataType)
        {
            bool success = false;
            bool isNumericDataType = isNum(dataType);
            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // Same five-parameter shape as every string edit: key, field name, value text,
                // numeric flag and modifying user.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITOPPORTUNITY", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                _cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumericDataType));
                _cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                // The result depends only on the affected-row count, not on any row the procedure
                // might return.
                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        public static bool editSingleField_Opportunity(long opportunityId, string fieldName, bool fieldValue)
        {
            bool success = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // If the named field is not one the procedure updates, the outcome depends on the
                // procedure: either zero rows give false, or a raised error is shown in the
                // MessageBox.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITOPPORTUNITY2", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        #endregion

        #region Campagin

        public static bool editSingleField_Campaign(long campaignId, string fieldName, string fieldValue, string dataType)
        {
            bool success = false;
            bool isNumericDataType = isNum(dataType);
            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // The connection in conn was obtained just above and is still closed at this
                // point. It is opened only after the parameters are added.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITCAMPAIGN", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@CampaignId", campaignId));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                _cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumericDataType));
                _cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                // For example, if the procedure updates one campaign row, RecordsAffected is 1 and
                // the method returns true.
                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        /// <summary>
        /// Bool edit for campaigns through dbo.P_EDITCAMPAIGN2, with the same failure behaviour:
        /// message shown, false returned.
        /// </summary>
        public static bool editSingleField_Campaign(long campaignId, string fieldName, bool fieldValue)
        {
            bool success = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // Like every bool overload, it sends the value as bit and omits the numeric flag
                // and modifying user.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITCAMPAIGN2", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@CampaignId", campaignId));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        #endregion

        #region case

        public static bool editSingleField_Case(long caseNumber, string fieldName, string fieldValue, string dataType)
        {
            bool success = false;
            bool isNumericDataType = isNum(dataType);
            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // It calls dbo.P_EDITCASE, which must accept @CaseNumber, @FieldName, @FieldValue,
                // @IsNumeric and @ModifiedBy by name.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITCASE", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                // The long case number binds as a bigint parameter.
                _cmd.Parameters.Add(new SqlParameter("@CaseNumber", caseNumber));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                _cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumericDataType));
                _cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        /// <summary>
        /// Bool edit for cases through dbo.P_EDITCASE2, also keyed by case number.
        /// </summary>
        public static bool editSingleField_Case(long caseNumber, string fieldName, bool fieldValue)
        {
            bool success = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // Only three parameters are added, so the procedure must not require the numeric
                // flag or modifying user.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITCASE2", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@CaseNumber", caseNumber));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        #endregion

        #region solution

        public static bool editSingleField_Solution(long solutionNumber, string fieldName, string fieldValue, string dataType)
        {
            bool success = false;
            bool isNumericDataType = isNum(dataType);
            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITSOLUTION", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                // As with cases, the key here is a number the caller must already know, not a
                // separate id.
                _cmd.Parameters.Add(new SqlParameter("@SolutionNumber", solutionNumber));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                _cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumericDataType));
                _cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        /// <summary>
        /// Bool edit for solutions through dbo.P_EDITSOLUTION2, with the same return rule.
        /// </summary>
        public static bool editSingleField_Solution(long solutionNumber, string fieldName, bool fieldValue)
        {
            bool success = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // The finally block below closes the connection even when this command fails to
                // execute.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITSOLUTION2", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@SolutionNumber", solutionNumber));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        #endregion

        #region product

        public static bool editSingleField_Product(long productId, string fieldName, string fieldValue, string dataType)
        {
            bool success = false;
            bool isNumericDataType = isNum(dataType);
            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // Numeric product fields still travel as text, with @IsNumeric set from dataType.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITPRODUCT", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@ProductId", productId));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                _cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumericDataType));
                _cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        /// <summary>
        /// Bool edit for products through dbo.P_EDITPRODUCT2.
        /// </summary>
        public static bool editSingleField_Product(long productId, string fieldName, bool fieldValue)
        {
            bool success = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // The bit value and field name are the only inputs besides the product id.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITPRODUCT2", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@ProductId", productId));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            return success;
        }

        #endregion

        #region vendor

        public static bool editSingleField_Vendor(long vendorId, string fieldName, string fieldValue, string dataType)
        {
            bool success = false;
            bool isNumericDataType = isNum(dataType);
            conn = CrmDatabase.GetConnection();
            SqlDataReader _rdr = null;

            try
            {
                // Parameter names and order match the other string edits, so the procedure must
                // declare @VendorId, @FieldName, @FieldValue, @IsNumeric and @ModifiedBy.
                SqlCommand _cmd = new SqlCommand("dbo.P_EDITVENDOR", conn);
                _cmd.CommandType = CommandType.StoredProcedure;
                _cmd.Parameters.Add(new SqlParameter("@VendorId", vendorId));
                _cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                _cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                _cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumericDataType));
                _cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                _rdr = _cmd.ExecuteReader();

                // As elsewhere, an unknown vendor id changes no rows and returns false.
                if (_rdr.RecordsAffected > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // The connection is closed here whether the edit succeeded, changed nothing or
                    // threw.
                    conn.Close();
                }

                if (_rdr != null)
                {
                    _rdr.Close();
                }
            }

            // False covers three cases: an exception, zero affected rows, and -1 from a batch with
            // no data changes.
            return success;
        }

        #endregion

    }
}
