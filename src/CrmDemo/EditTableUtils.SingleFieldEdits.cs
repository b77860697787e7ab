using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace CrmDemo
{
    static partial class EditTableUtils
    {
        /// <summary>
        /// This method changes the a field in the 'Expenses' table in the database.
        /// </summary>
        /// <param name="expenseNumber">The number of the expense to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <param name="dataType">The type of the data field (converted to an 'IsNumeric' value).</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Expense(long expenseNumber, string fieldName, string fieldValue, string dataType)
        {
            // The string overloads of editSingleField_* all follow this pattern. They call a
            // procedure that takes the field name, the new value as text and an IsNumeric flag,
            // and they stamp the change with Constants.USERID. The method returns false both when
            // no row changed and when an exception was shown to the user, so the caller cannot
            // tell the two apart from the result.
            bool retVal = false;

            // The data type name is reduced to a single flag before the call. The procedure
            // receives only IsNumeric, never the type name itself.
            bool isNumeric = isNum(dataType);

            // conn is a member shared by every method of this class, not a local. It is reassigned
            // on each call and closed in the finally block.
            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EditExpense", conn);
                // With CommandType.StoredProcedure the command text is the procedure name and
                // nothing else. The parameters below are matched to the procedure's parameters by
                // name.
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@ExpenseNumber", expenseNumber));
                // The field name is sent as a parameter, not spliced into the command text. The
                // procedure is what decides which column it names.
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                // The value travels as text whatever the column type. IsNumeric is what lets the
                // procedure tell numbers from strings.
                cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumeric));
                // Every string-value edit records the current user from Constants.USERID, not a
                // value passed in by the caller.
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                dr = cmd.ExecuteReader();

                // RecordsAffected counts rows inserted, updated or deleted by the procedure. Zero
                // means the record was not found or nothing changed, and -1 is reported when the
                // procedure only selects; both give false.
                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                // Errors are shown in a message box and not rethrown, so retVal keeps its initial
                // false.
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }

        /// <summary>
        /// This method changes the a field in the 'Vendor' table in the database.
        /// </summary>
        /// <param name="vendorId">The id of the vendor to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Vendor(long vendorId, string fieldName, bool fieldValue)
        {
            // This is the bool overload for vendors. It calls the procedure with the 2 suffix and
            // sends the value as a bit. Unlike the string overloads, it sends no IsNumeric and no
            // ModifiedBy.
            bool retVal = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITVENDOR2", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@VendorId", vendorId));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                // A C# bool parameter is inferred as SqlDbType.Bit, so the procedure receives 1 or
                // 0.
                cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                dr = cmd.ExecuteReader();

                // The result is true only when at least one row was changed.
                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }
        /// <summary>
        /// This method changes the a field in the 'Expenses' table in the database.
        /// </summary>
        /// <param name="expenseNumber">The number of the expense to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Expense(long expenseNumber, string fieldName, bool fieldValue)
        {
            // This overload is chosen whenever the value is a bool. It calls P_EditExpense2 rather
            // than P_EditExpense and sends neither IsNumeric nor ModifiedBy.
            bool retVal = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                // The 2 procedures take a bit value, and the plain ones take text plus IsNumeric.
                // Keep each name paired with its parameter set.
                SqlCommand cmd = new SqlCommand("dbo.P_EditExpense2", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@ExpenseNumber", expenseNumber));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }

        /// <summary>
        /// This method changes the a field in the 'Tasks' table in the database.
        /// </summary>
        /// <param name="taskId">The id of the task to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <param name="dataType">The type of the data field (converted to an 'IsNumeric' value).</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Task(long taskId, string fieldName, string fieldValue, string dataType)
        {
            // This follows the same pattern as the string expense edit, with P_EDITTASK and
            // @TaskId as the key.
            bool retVal = false;

            bool isNumeric = isNum(dataType);

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITTASK", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@TaskId", taskId));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumeric));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }
        /// <summary>
        /// This method changes the a field in the 'Tasks' table in the database.
        /// </summary>
        /// <param name="taskId">The id of the task to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Task(long taskId, string fieldName, bool fieldValue)
        {
            // This is the bool variant for tasks. It sends only id, field name and bit value to
            // P_EDITTASK2.
            bool retVal = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITTASK2", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@TaskId", taskId));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }

        /// <summary>
        /// This method changes the a field in the 'Events' table in the database.
        /// </summary>
        /// <param name="eventId">The id of the event to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <param name="dataType">The type of the data field (converted to an 'IsNumeric' value).</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Event(long eventId, string fieldName, string fieldValue, string dataType)
        {
            // This follows the same pattern as the string expense edit, with P_EDITEVENT and
            // @EventId as the key.
            bool retVal = false;

            bool isNumeric = isNum(dataType);

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITEVENT", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@EventId", eventId));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumeric));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }
        /// <summary>
        /// This method changes the a field in the 'Events' table in the database.
        /// </summary>
        /// <param name="eventId">The id of the event to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Event(long eventId, string fieldName, bool fieldValue)
        {
            // This is the bool variant for events. It sends only id, field name and bit value to
            // P_EDITEVENT2.
            bool retVal = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITEVENT2", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@EventId", eventId));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }

        /// <summary>
        /// This method changes the a field in the 'Calls' table in the database.
        /// </summary>
        /// <param name="callId">The id of the call to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <param name="dataType">The type of the data field (converted to an 'IsNumeric' value).</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Call(long callId, string fieldName, string fieldValue, string dataType)
        {
            // This follows the same pattern as the string expense edit, with P_EDITCALL and
            // @CallId as the key.
            bool retVal = false;

            bool isNumeric = isNum(dataType);

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITCALL", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@CallId", callId));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumeric));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }
        /// <summary>
        /// This method changes the a field in the 'Calls' table in the database.
        /// </summary>
        /// <param name="callId">The id of the call to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Call(long callId, string fieldName, bool fieldValue)
        {
            // This is the bool variant for calls. It sends only id, field name and bit value to
            // P_EDITCALL2.
            bool retVal = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITCALL2", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@CallId", callId));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }

        /// <summary>
        /// This method changes the a field in the 'Quotes' table in the database.
        /// </summary>
        /// <param name="quoteNumber">The number of the quote to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <param name="dataType">The type of the data field (converted to an 'IsNumeric' value).</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Quote(long quoteNumber, string fieldName, string fieldValue, string dataType)
        {
            // This follows the same pattern as the string expense edit, with P_EDITQUOTE and
            // @QuoteNumber as the key.
            bool retVal = false;

            bool isNumeric = isNum(dataType);

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITQUOTE", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@QuoteNumber", quoteNumber));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumeric));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }
        /// <summary>
        /// This method changes the a field in the 'Quotes' table in the database.
        /// </summary>
        /// <param name="quoteNumber">The number of the quote to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Quote(long quoteNumber, string fieldName, bool fieldValue)
        {
            // This is the bool variant for quotes. It sends only number, field name and bit value
            // to P_EDITQUOTE2.
            bool retVal = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITQUOTE2", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@QuoteNumber", quoteNumber));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }

        /// <summary>
        /// This method changes the a field in the 'Sales Orders' table in the database.
        /// </summary>
        /// <param name="soNumber">The number of the order to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <param name="dataType">The type of the data field (converted to an 'IsNumeric' value).</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_SalesOrder(long soNumber, string fieldName, string fieldValue, string dataType)
        {
            // This follows the same pattern as the string expense edit, with P_EDITSALESORDER and
            // @SONumber as the key.
            bool retVal = false;

            bool isNumeric = isNum(dataType);

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITSALESORDER", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@SONumber", soNumber));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumeric));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }
        /// <summary>
        /// This method changes the a field in the 'Sales Order' table in the database.
        /// </summary>
        /// <param name="soNumber">The number of the order to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_SalesOrder(long soNumber, string fieldName, bool fieldValue)
        {
            // This is the bool variant for sales orders. It sends only number, field name and bit
            // value to P_EDITSALESORDER2.
            bool retVal = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITSALESORDER2", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@SONumber", soNumber));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }

        /// <summary>
        /// This method changes the a field in the 'Invoices' table in the database.
        /// </summary>
        /// <param name="invoiceNumber">The number of the invoice to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <param name="dataType">The type of the data field (converted to an 'IsNumeric' value).</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Invoice(long invoiceNumber, string fieldName, string fieldValue, string dataType)
        {
            // This follows the same pattern as the string expense edit, with P_EDITINVOICE and
            // @InvoiceNumber as the key.
            bool retVal = false;

            bool isNumeric = isNum(dataType);

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITINVOICE", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumeric));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }
        /// <summary>
        /// This method changes the a field in the 'Invoices' table in the database.
        /// </summary>
        /// <param name="invoiceNumber">The number of the invoice to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_Invoice(long invoiceNumber, string fieldName, bool fieldValue)
        {
            // This is the bool variant for invoices. It sends only number, field name and bit
            // value to P_EDITINVOICE2.
            bool retVal = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITINVOICE2", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }

        /// <summary>
        /// This method changes the a field in the 'Purchase Orders' table in the database.
        /// </summary>
        /// <param name="purchaseOrderId">The id of the PO to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <param name="dataType">The type of the data field (converted to an 'IsNumeric' value).</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_PurchaseOrder(long purchaseOrderId, string fieldName, string fieldValue, string dataType)
        {
            // This follows the same pattern as the string expense edit, with P_EDITPURCHASEORDER
            // and @PurchaseOrderId as the key.
            bool retVal = false;

            bool isNumeric = isNum(dataType);

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITPURCHASEORDER", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@PurchaseOrderId", purchaseOrderId));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumeric));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }
        /// <summary>
        /// This method changes the a field in the 'Purchase Order' table in the database.
        /// </summary>
        /// <param name="purchaseOrderId">The id of the PO to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_PurchaseOrder(long purchaseOrderId, string fieldName, bool fieldValue)
        {
            // This is the bool variant for purchase orders. It sends only id, field name and bit
            // value to P_EDITPURCHASEORDER2.
            bool retVal = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITPURCHASEORDER2", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@PurchaseOrderId", purchaseOrderId));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }


        /// <summary>
        /// This method changes the a field in the 'Price Books' table in the database.
        /// </summary>
        /// <param name="priceBookId">The number of the price book to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <param name="dataType">The type of the data field (converted to an 'IsNumeric' value).</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_PriceBook(long priceBookId, string fieldName, string fieldValue, string dataType)
        {
            // This follows the same pattern as the string expense edit, with P_EDITPRICEBOOK and
            // @PriceBookId as the key.
            bool retVal = false;

            bool isNumeric = isNum(dataType);

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITPRICEBOOK", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@PriceBookId", priceBookId));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", StringUtils.dbNullIfNull(fieldValue)));
                cmd.Parameters.Add(new SqlParameter("@IsNumeric", isNumeric));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }
        /// <summary>
        /// This method changes the a field in the 'Price Books' table in the database.
        /// </summary>
        /// <param name="priceBookId">The number of the price book to be edited.</param>
        /// <param name="fieldName">The name of the field to be edited.</param>
        /// <param name="fieldValue">The new value of the edited field.</param>
        /// <returns>'true' in the case of success, otherwise 'false'.</returns>
        public static bool editSingleField_PriceBook(long priceBookId, string fieldName, bool fieldValue)
        {
            // This is the bool variant for price books. It sends only id, field name and bit value
            // to P_EDITPRICEBOOK2.
            bool retVal = false;

            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_EDITPRICEBOOK2", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@PriceBookId", priceBookId));
                cmd.Parameters.Add(new SqlParameter("@FieldName", StringUtils.dbNullIfNull(fieldName)));
                cmd.Parameters.Add(new SqlParameter("@FieldValue", fieldValue));

                conn.Open();

                dr = cmd.ExecuteReader();

                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }

        /// <summary>
        /// This method creates a new note related to a sales lead.
        /// </summary>
        /// <param name="leadId">The id of the lead the note belongs to.</param>
        /// <param name="writtenBy">The author of the note.</param>
        /// <param name="noteTitle">The title of the note.</param>
        /// <param name="noteContent">The content of the note.</param>
        public static void createLeadNote(long leadId, string writtenBy, string noteTitle, string noteContent)
        {
            // This returns nothing, so the caller gets no signal of success. A failure is only
            // shown to the user in a message box.
            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTLEADNOTE", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@LeadId", leadId));
                // The author stored is always Constants.USERID, the current user.
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                // @NoteId is declared as an output parameter of SQL type int. The procedure needs
                // it to be present in order to be called with its full parameter list.
                SqlParameter retValue = new SqlParameter("@NoteId", SqlDbType.Int);
                retValue.Direction = System.Data.ParameterDirection.Output;

                cmd.Parameters.Add(retValue);

                conn.Open();

                dr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }
        }
        /// <summary>
        /// This method changes a note in the 'Lead Notes' table in the database.
        /// </summary>
        /// <param name="leadId">The id of the lead the note belongs to.</param>
        /// <param name="noteId">The id of the note to be edited.</param>
        /// <param name="writtenBy">The author of the note.</param>
        /// <param name="noteTitle">The title of the note.</param>
        /// <param name="noteContent">The content of the note.</param>
        public static void updateLeadNote(long leadId, int noteId, string writtenBy, string noteTitle, string noteContent)
        {
            // This method also returns nothing, and failures appear only as a message box.
            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATELEADNOTE", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                // The note is identified by NoteId together with LeadId. The procedure receives
                // both keys.
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@LeadId", leadId));
                // As with inserts, the author is taken from Constants.USERID on every update.
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                conn.Open();

                dr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }
        }

        /// <summary>
        /// This method updates the campaign template id field in a campaign.
        /// </summary>
        /// <param name="campaignId">The id of the campaign to be edited.</param>
        /// <param name="templateId">The new template id.</param>
        public static bool updateCampaignTemplate(long campaignId, long templateId)
        {
            // Unlike the edit methods, this one sets retVal to false explicitly in the catch, and
            // it only ever changes retVal to true when rows were changed.
            conn = CrmDatabase.GetConnection();
            bool retVal = false;
            SqlDataReader dr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UpdateCampaignTemplate", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@CampaignId", campaignId));
                cmd.Parameters.Add(new SqlParameter("@TemplateId", templateId));
                // The template change is stamped with the current user, like the string field
                // edits.
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();

                dr = cmd.ExecuteReader();

                // The method returns true only if the procedure changed at least one row. A
                // campaign id that matches nothing gives false without any message.
                if (dr.RecordsAffected > 0)
                {
                    retVal = true;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
                retVal = false;
            }
            finally
            {
                // close connection
                if (conn != null)
                    conn.Close();

                if (dr != null)
                    dr.Close();
            }

            return retVal;
        }

        /// <summary>
        /// Totals the taxable amounts from a list of LineItems, typically from a Quote, Invoice or SO.
        /// </summary>
        /// <param name="items">The list of LineItems to be totaled.</param>
        /// <returns>A double, the total of the taxable items.</returns>
        public static double totalTaxableAmount(List<LineItem> items)
        {
            // Every item goes into exactly one of the two totals, because totalNonTaxableAmount
            // uses the same isTaxable test negated. So the two results add up to the sum of all
            // line totals, provided isTaxable gives the same answer for a product on both calls.
            // For example, lines of 10.00 (taxable) and 5.50 (not taxable) give 10.00 here and
            // 5.50 there. An empty list returns 0, and a null list throws at the foreach.
            double totalTaxable = 0;

            // Amounts are summed as double, so results can carry binary rounding (0.1 + 0.2 gives
            // 0.30000000000000004). Round before showing or comparing a total.
            foreach (LineItem item in items)
            {
                // The tax decision is made per product id, not per line, so two lines for the same
                // product always land in the same total.
                if (isTaxable(item.getProductId()))
                    totalTaxable += item.getLineTotal();
            }

            return totalTaxable;
        }

        /// <summary>
        /// This is the counterpart of totalTaxableAmount: it sums the line totals whose product is
        /// not taxable. An empty list returns 0, and a null list throws at the foreach.
        /// </summary>
        public static double totalNonTaxableAmount(List<LineItem> items)
        {
            double totalNonTaxable = 0;

            foreach (LineItem item in items)
            {
                // This must stay the exact negation of the test in totalTaxableAmount, or a line
                // could be counted twice or not at all.
                if (!isTaxable(item.getProductId()))
                    totalNonTaxable += item.getLineTotal();
            }

            return totalNonTaxable;
        }
    }
}
