/*
 * Static SQL Server helpers behind the CRM screens: they fill dropdown lists from lookup tables,
 * read and update invoice balances, statuses and payments, call the note procedures, delete
 * records with their dependent rows, switch user flags and save product custom fields. Almost
 * every public method ends in one of four private helpers (getLookupItems, getScalar,
 * executeStatements, executeProcedure), or opens its own connection the same way. Each of these
 * assigns the class's shared static conn from CrmDatabase.GetConnection, runs its commands, and
 * closes the reader and connection in finally. Because all of them reuse that one conn field, one
 * call has to finish before the next begins. Errors are caught and shown in a MessageBox instead
 * of being thrown, so callers get an empty list, null, 0 or nothing done rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows;
using CrmDemo.DataModel;

namespace CrmDemo
{
    static partial class EditTableUtils
    {
        #region lookup lists

        public static List<string> getCaseStatusItems()
        {
            // The rows come back in Id order, so list position follows the table's Id order and
            // not the alphabet; every lookup method below relies on the same (Id, value) column
            // layout.
            return getLookupItems("Select * from CaseStatus order by Id");
        }

        public static List<string> getLeadStatusItems()
        {
            return getLookupItems("Select * from LeadStatus order by Id");
        }

        public static List<string> getSolutionStatusItems()
        {
            return getLookupItems("Select * from SolutionStatus order by Id");
        }

        public static List<string> getPaymentTermItems()
        {
            return getLookupItems("Select * from PaymentTerm order by Id");
        }

        public static List<string> getPaymentMethodItems()
        {
            return getLookupItems("Select * from PaymentMethod order by Id");
        }

        /// <summary>
        /// Active categories only (column 1 is Category).
        /// </summary>
        public static List<string> getExpenseCategoryItems()
        {
            return getLookupItems("Select * from ExpenseCategory where Active = 1 order by Id");
        }

        /// <summary>
        /// Items of a custom-field dropdown table (Id, value). A name that is not a plain table
        /// name gives an empty list.
        /// </summary>
        public static List<string> getDropdownTableItems(string table)
        {
            // Only names made of letters, digits and underscore pass, so the name can be written
            // between brackets straight into the query text; null, "", "My Table" or "x;y" all
            // return an empty list without touching the database.
            if (table == null || !Regex.IsMatch(table, "^[A-Za-z0-9_]+$"))
                return new List<string>();
            return getLookupItems("Select * from [" + table + "] order by Id");
        }

        /// <summary>
        /// Pure alias of getDropdownTableItems; it applies the same name check and gives the same
        /// empty list for a rejected name.
        /// </summary>
        public static List<string> getItemsByTable(string table)
        {
            return getDropdownTableItems(table);
        }

        /// <summary>
        /// Column 1 of every row, in the order of the query; errors are shown and give the rows
        /// read so far.
        /// </summary>
        private static List<string> getLookupItems(string sql)
        {
            // The list is created before the try so that rows already added are still returned
            // when a read fails partway through.
            List<string> items = new List<string>();
            SqlDataReader reader = null;
            try
            {
                // Assigns the class's shared conn field rather than a local, which is why finally
                // can close it even if Open or the query throws.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Column 1 is the second column, after Id; a NULL value is passed to
                    // GetStringOrNull, so what the list holds for it depends on that helper.
                    items.Add(DataReaderUtils.GetStringOrNull(reader, 1));
                }
            }
            catch (Exception ex)
            {
                // A failing query is reported to the user and then swallowed, so the caller cannot
                // tell an error from a table that is simply short or empty.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn != null)
                    conn.Close();
            }
            // Example: a table with rows (1, New), (2, Open) gives ["New", "Open"]; a missing
            // table shows the SQL error and returns [].
            return items;
        }

        #endregion lookup lists

        #region invoices

        /// <summary>
        /// The invoice's balance due; an invoice with no balance recorded yet owes its grand total.
        /// 0 when the invoice does not exist.
        /// </summary>
        public static double getBalanceDueByInvoiceNumber(long invoiceNumber)
        {
            // COALESCE picks BalanceDue when it is set and falls back to GrandTotal otherwise; an
            // invoice with BalanceDue NULL and GrandTotal 250 yields 250.
            object value = getScalar("select COALESCE(BalanceDue, GrandTotal) from Invoice where InvoiceNumber = @InvoiceNumber",
                new SqlParameter("@InvoiceNumber", invoiceNumber));
            // getScalar gives null when there is no such invoice and DBNull.Value when both
            // columns are NULL; both cases become 0.
            return value == null || value == DBNull.Value ? 0 : Convert.ToDouble(value);
        }

        /// <summary>
        /// Amount of the latest payment as two-decimal text; "" when there is none.
        /// </summary>
        public static string getLastPaymentByInvoiceNumber(long invoiceNumber)
        {
            // getScalar keeps only the first row, so the newest PaymentDate wins, and for two
            // payments on the same date the higher PaymentId wins.
            object value = getScalar("select AmountReceived from Payments where InvoiceNumber = @InvoiceNumber order by PaymentDate desc, PaymentId desc",
                new SqlParameter("@InvoiceNumber", invoiceNumber));
            // Example: an AmountReceived of 12.5 becomes "12.50"; an invoice with no payments, or
            // a NULL amount, gives the empty string.
            return value == null || value == DBNull.Value ? "" : Convert.ToDecimal(value).ToString("0.00");
        }

        /// <summary>
        /// Status name of the invoice; null when it has none.
        /// </summary>
        public static string getInvoiceStatusByInvoiceNumber(long invoiceNumber)
        {
            // The inner join drops invoices whose StatusId is NULL or matches no InvoiceStatus
            // row, so those, like missing invoices, return null.
            object value = getScalar("select s.Status from Invoice i inner join InvoiceStatus s on i.StatusId = s.Id where i.InvoiceNumber = @InvoiceNumber",
                new SqlParameter("@InvoiceNumber", invoiceNumber));
            return value == null || value == DBNull.Value ? null : value.ToString();
        }

        /// <summary>
        /// Sets the status to Sent after the invoice was mailed, unless it is already paid,
        /// partially paid, overpaid or cancelled.
        /// </summary>
        public static void setInvoiceMarkedAsSent(long invoiceNumber)
        {
            // The "StatusId is null" test has to stay: a NULL StatusId makes NOT IN evaluate to
            // unknown, which would leave never-set invoices out of the update.
            executeStatements(new string[] { "update Invoice set StatusId = (select Id from InvoiceStatus where Status = 'Sent'), Modified = GETDATE(), ModifiedBy = @ModifiedBy " +
                "where InvoiceNumber = @InvoiceNumber and (StatusId is null or StatusId not in (select Id from InvoiceStatus where Status in ('Paid', 'Partially Paid', 'Overpaid', 'Cancelled')))" },
                new SqlParameter("@InvoiceNumber", invoiceNumber), new SqlParameter("@ModifiedBy", Constants.USERID));
        }

        public static bool isTaxable(long productId)
        {
            // A missing product or a NULL Taxable value both come back as false through the check
            // on the next line.
            object value = getScalar("select Taxable from Product where ProductId = @ProductId", new SqlParameter("@ProductId", productId));
            return value != null && value != DBNull.Value && Convert.ToBoolean(value);
        }

        /// <summary>
        /// Cancels a payment: its amount is added back to the invoice's balance due and to the
        /// customer account's credits, the payment row is removed and the invoice status follows
        /// the remaining payments (none left: Sent).
        /// </summary>
        public static void deletePayment(long paymentId)
        {
            // Declared outside the try so finally can close it, including on the early return when
            // no payment matches.
            SqlDataReader reader = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select InvoiceNumber, AmountReceived from Payments where PaymentId = @PaymentId", conn);
                cmd.Parameters.Add(new SqlParameter("@PaymentId", paymentId));
                reader = cmd.ExecuteReader();
                // An unknown PaymentId returns here with nothing changed; finally still closes the
                // reader and the connection.
                if (!reader.Read())
                    return;
                long invoiceNumber = DataReaderUtils.GetInt64OrNull(reader, 0);
                // A NULL amount is treated as 0, so the updates below still run and only the
                // payment row itself is removed.
                decimal amount = reader.IsDBNull(1) ? 0 : Convert.ToDecimal(reader.GetValue(1));
                // The reader must be closed before further commands run on the same connection,
                // since SqlClient allows one open reader per connection by default.
                reader.Close();

                // The payment row is deleted last so the invoice and account updates can still use
                // its values; the count query below then sees only the payments that remain.
                string[] statements = {
                    "update Invoice set BalanceDue = COALESCE(BalanceDue, 0) + @Amount, Modified = GETDATE(), ModifiedBy = @ModifiedBy where InvoiceNumber = @InvoiceNumber",
                    "update Account set Credits = Credits + @Amount where AccountId = (select AccountId from Invoice where InvoiceNumber = @InvoiceNumber)",
                    "delete from Payments where PaymentId = @PaymentId" };
                foreach (string sql in statements)
                {
                    // Every command gets all four parameters so one loop serves all three
                    // statements; each statement uses only the names it needs.
                    cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.Add(new SqlParameter("@Amount", amount));
                    cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));
                    cmd.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                    cmd.Parameters.Add(new SqlParameter("@PaymentId", paymentId));
                    cmd.ExecuteNonQuery();
                }

                // Reads the new balance and the number of remaining payments in one round trip; a
                // NULL balance is read as 0.
                cmd = new SqlCommand("select COALESCE(BalanceDue, 0), (select COUNT(*) from Payments where InvoiceNumber = @InvoiceNumber) from Invoice where InvoiceNumber = @InvoiceNumber", conn);
                cmd.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                reader = cmd.ExecuteReader();
                string status = null;
                if (reader.Read())
                {
                    decimal balanceDue = Convert.ToDecimal(reader.GetValue(0));
                    // Example: BalanceDue 60 and a cancelled payment of 40 give 100; with other
                    // payments left that is Partially Paid, with none left it is Sent. A balance
                    // of 0 gives Paid and a negative one Overpaid.
                    if (Convert.ToInt32(reader.GetValue(1)) == 0)
                        status = "Sent";
                    else if (balanceDue > 0)
                        status = "Partially Paid";
                    else
                        status = balanceDue < 0 ? "Overpaid" : "Paid";
                }
                reader.Close();

                // status stays null only when the invoice row no longer exists, and then the
                // status update is skipped.
                if (status != null)
                {
                    cmd = new SqlCommand("update Invoice set StatusId = (select Id from InvoiceStatus where Status = @Status) where InvoiceNumber = @InvoiceNumber", conn);
                    cmd.Parameters.Add(new SqlParameter("@Status", status));
                    cmd.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn != null)
                    conn.Close();
            }
        }

        #endregion invoices

        #region notes

        public static void createPurchaseOrderNote(long purchaseOrderId, string writtenBy, string noteTitle, string noteContent)
        {
            // @NoteId is declared as an Int output parameter; executeProcedure attaches this same
            // object to the command.
            SqlParameter outputParam = new SqlParameter("@NoteId", SqlDbType.Int);
            outputParam.Direction = ParameterDirection.Output;
            // @WrittenBy is always filled from Constants.USERID, and null title or content are
            // sent as database NULL through dbNullIfNull.
            executeProcedure("dbo.P_INSERTPURCHASEORDERNOTE", new SqlParameter("@PurchaseOrderId", purchaseOrderId),
                new SqlParameter("@WrittenBy", Constants.USERID), new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)),
                new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)), outputParam);
        }

        public static void updateInvoiceNote(long invoiceNumber, int noteId, string writtenBy, string noteTitle, string noteContent)
        {
            // As with the purchase order note, the note is recorded under Constants.USERID and
            // null texts go to the procedure as NULL.
            executeProcedure("dbo.P_UPDATEINVOICENOTE", new SqlParameter("@NoteId", noteId), new SqlParameter("@InvoiceNumber", invoiceNumber),
                new SqlParameter("@WrittenBy", Constants.USERID), new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)),
                new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
        }

        public static void updatePurchaseOrderNote(long purchaseOrderId, int noteId, string writtenBy, string noteTitle, string noteContent)
        {
            executeProcedure("dbo.P_UPDATEPURCHASEORDERNOTE", new SqlParameter("@NoteId", noteId), new SqlParameter("@PurchaseOrderId", purchaseOrderId),
                new SqlParameter("@WrittenBy", Constants.USERID), new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)),
                new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
        }

        public static void deleteInvoiceNote(int noteId)
        {
            // Only the note id is sent; whatever the procedure does with the note's rows is
            // decided in the database.
            executeProcedure("dbo.P_DELETEINVOICENOTE", new SqlParameter("@NoteId", noteId));
        }

        public static void deletePurchaseOrderNote(int noteId)
        {
            executeProcedure("dbo.P_DELETEPURCHASEORDERNOTE", new SqlParameter("@NoteId", noteId));
        }

        #endregion notes

        #region record deletes

        /// <summary>
        /// Per module: table, key column, and the tables whose rows hang on the record by the same
        /// key column (notes, attachments, e-mails, links, line items, history), deleted with it.
        /// </summary>
        private static readonly Dictionary<string, string[]> moduleTables = new Dictionary<string, string[]>
        {
            { "Lead", new[] { "Lead", "LeadId", "LeadNote", "LeadAttachment", "LeadEmail", "LeadProductRole", "CampaignMember" } },
            { "Account", new[] { "Account", "AccountId", "AccountNote", "AccountAttachment", "AccountProductRole", "AccountContactRole" } },
            { "Contact", new[] { "Contact", "ContactId", "ContactNote", "ContactAttachment", "ContactEmail", "ContactProductRole", "CampaignMember", "AccountContactRole", "OpportunityContactRole" } },
            { "Opportunity", new[] { "Opportunity", "OpportunityId", "OpportunityNote", "OpportunityAttachment", "OpportunityEmail", "OpportunityProductRole", "OpportunityContactRole", "OpportunityCompetitor", "StageHistory" } },
            { "Campaign", new[] { "Campaign", "CampaignId", "CampaignNote", "CampaignAttachment", "CampaignMember" } },
            { "Product", new[] { "Product", "ProductId", "ProductNote", "ProductAttachment", "ProductV", "LeadProductRole", "ContactProductRole", "AccountProductRole", "OpportunityProductRole", "PriceBookProductRole" } },
            { "Vendor", new[] { "Vendor", "VendorId", "VendorNote", "VendorAttachment" } },
            { "PriceBook", new[] { "PriceBook", "PriceBookId", "PriceBookNote", "PriceBookAttachment", "PriceBookProductRole" } },
            { "Case", new[] { "Case", "CaseNumber", "CaseNote", "CaseAttachment" } },
            { "Solution", new[] { "Solution", "SolutionNumber", "SolutionNote", "SolutionAttachment" } },
            { "Quote", new[] { "Quote", "QuoteNumber", "QuoteNote", "QuoteAttachment", "QuoteEmail", "QuoteLineItem" } },
            { "SalesOrder", new[] { "SalesOrder", "SONumber", "SalesOrderNote", "SalesOrderAttachment", "SalesOrderEmail", "SalesOrderLineItem" } },
            { "Invoice", new[] { "Invoice", "InvoiceNumber", "InvoiceNote", "InvoiceAttachment", "InvoiceEmail", "InvoiceLineItem", "Payments", "InvoiceActivities", "RefundLineItem", "RefundHistory", "CreditHistory" } },
            { "PurchaseOrder", new[] { "PurchaseOrder", "PurchaseOrderId", "PurchaseOrderNote", "PurchaseOrderAttachment", "PurchaseOrderEmail", "PurchaseOrderLineItem" } },
            { "Expense", new[] { "Expense", "ExpenseNumber", "ExpenseAttachment" } },
            { "Task", new[] { "Task", "TaskId", "TaskNote", "TaskAttachment" } },
            { "Event", new[] { "Event", "EventId", "EventNote", "EventAttachment", "EventInvitees" } },
        };

        /// <summary>
        /// Deletes each record of the module with its dependent rows; tasks and events also drop
        /// their alert users.
        /// </summary>
        private static void deleteRecords(string module, List<long> ids)
        {
            // The indexer throws KeyNotFoundException for a module that is not a key; deleteModule
            // checks ContainsKey before it gets here.
            string[] tables = moduleTables[module];
            List<string> statements = new List<string>();
            // Dependent tables are deleted from the last one back to index 2, so for Vendor the
            // order is VendorAttachment, then VendorNote, and the main row always comes after all
            // of them.
            for (int t = tables.Length - 1; t >= 2; t--)
                statements.Add("delete from [" + tables[t] + "] where " + tables[1] + " = @Id");
            // Only tasks and events have AlertUser rows, matched on both the id and the module
            // name, which is why @Module is sent to every statement.
            if (module.Equals("Task") || module.Equals("Event"))
                statements.Add("delete from AlertUser where ModuleId = @Id and Module = @Module");
            // The main record goes last, once nothing in the listed tables still refers to it by
            // its key.
            statements.Add("delete from [" + tables[0] + "] where " + tables[1] + " = @Id");
            // Each id runs the whole list through its own executeStatements call and connection;
            // if a statement fails, the message is shown, the later statements for that id are
            // skipped, and the loop moves on to the next id.
            foreach (long id in ids)
                executeStatements(statements.ToArray(), new SqlParameter("@Id", id), new SqlParameter("@Module", module));
        }

        public static void deleteLead(List<long> ids) { deleteRecords("Lead", ids); }
        public static void deleteAccount(List<long> ids) { deleteRecords("Account", ids); }
        public static void deleteContact(List<long> ids) { deleteRecords("Contact", ids); }
        public static void deleteCase(List<long> ids) { deleteRecords("Case", ids); }
        public static void deleteSolution(List<long> ids) { deleteRecords("Solution", ids); }
        public static void deleteQuote(List<long> ids) { deleteRecords("Quote", ids); }
        public static void deleteSalesOrder(List<long> ids) { deleteRecords("SalesOrder", ids); }
        public static void deletePurchaseOrder(List<long> ids) { deleteRecords("PurchaseOrder", ids); }
        public static void deleteInvoice(List<long> ids) { deleteRecords("Invoice", ids); }
        public static void deleteInvoice(long id) { deleteRecords("Invoice", new List<long> { id }); }
        public static void deleteOpportunity(long id) { deleteRecords("Opportunity", new List<long> { id }); }
        public static void deleteTask(List<long> ids) { deleteRecords("Task", ids); }
        public static void deleteTask(long id) { deleteRecords("Task", new List<long> { id }); }
        public static void deleteEvent(List<long> ids) { deleteRecords("Event", ids); }
        public static void deleteEvent(long id) { deleteRecords("Event", new List<long> { id }); }

        /// <summary>
        /// Calls go through the P_DELETECALL procedure, like deleteCall(int).
        /// </summary>
        public static void deleteCall(long id)
        {
            deleteCall((int)id);
        }

        public static void deleteCall(List<long> ids)
        {
            foreach (long id in ids)
                deleteCall((int)id);
        }

        /// <summary>
        /// Deletes the checked rows of a module list (WORKPLACE_STATE name); activity rows go to
        /// the task, event or call delete by their activity type.
        /// </summary>
        public static void deleteModule(string module, List<CheckedModule> rows)
        {
            foreach (CheckedModule row in rows)
            {
                // Activity lists mix kinds, so each row is routed by its own activity type (Task,
                // Event or Call) instead of by the list's module name.
                if (module.Equals("Activity"))
                    deleteModule(row.getActivityType(), row.getCheckedId());
                else
                    deleteModule(module, row.getCheckedId());
            }
        }

        public static void deleteModule(string module, long id)
        {
            // Call is tested first because it is not a key of moduleTables and is deleted through
            // deleteCall instead.
            if (module.Equals("Call"))
                deleteCall(id);
            else if (moduleTables.ContainsKey(module))
                deleteRecords(module, new List<long> { id });
            else
                MessageBox.Show("Records of " + module + " cannot be deleted here");
        }

        /// <summary>
        /// Deletes one attachment from the module's attachment table; an expense receipt is also
        /// unlinked from its expense.
        /// </summary>
        public static void deleteAttachment(string module, int attachmentId)
        {
            // Only modules in moduleTables, plus Call, pass; any other name returns silently,
            // which also keeps the table name built below to a known module.
            if (!moduleTables.ContainsKey(module) && !module.Equals("Call"))
                return;
            List<string> statements = new List<string>();
            // The expense's link to its receipt is cleared before the attachment row is deleted,
            // so no expense is left pointing at an attachment that no longer exists.
            if (module.Equals("Expense"))
                statements.Add("update Expense set ReceiptAttachmentId = NULL where ReceiptAttachmentId = @AttachmentId");
            // The table name comes from the module, so "Case" targets [CaseAttachment] and "Call"
            // targets [CallAttachment].
            statements.Add("delete from [" + module + "Attachment] where AttachmentId = @AttachmentId");
            executeStatements(statements.ToArray(), new SqlParameter("@AttachmentId", attachmentId));
        }

        public static void deleteCampaignMember(long memberId)
        {
            executeStatements(new string[] { "delete from CampaignMember where MemberId = @MemberId" }, new SqlParameter("@MemberId", memberId));
        }

        public static void deleteOpportunityCompetitor(int competitorId)
        {
            executeStatements(new string[] { "delete from OpportunityCompetitor where CompetitorId = @CompetitorId" }, new SqlParameter("@CompetitorId", competitorId));
        }

        public static void deleteOpportunityContactRole_ById(long id)
        {
            executeStatements(new string[] { "delete from OpportunityContactRole where Id = @Id" }, new SqlParameter("@Id", id));
        }

        public static void deleteOpportunityProductRole(long opportunityId, long productId)
        {
            // Delegates to removeOpportunityProductRole with the same two ids.
            removeOpportunityProductRole(opportunityId, productId);
        }

        #endregion record deletes

        #region users and custom fields

        public static void activateUser(int userId)
        {
            // Each of the four user methods sets one bit column on UserAccount and stamps
            // Modified; an unknown userId simply matches no row.
            setUserFlag("update UserAccount set Active = 1, Modified = GETDATE() where UserId = @UserId", userId);
        }

        public static void deactivateUser(int userId)
        {
            setUserFlag("update UserAccount set Active = 0, Modified = GETDATE() where UserId = @UserId", userId);
        }

        public static void convertToAdmin(int userId)
        {
            setUserFlag("update UserAccount set Admin = 1, Modified = GETDATE() where UserId = @UserId", userId);
        }

        public static void convertToUser(int userId)
        {
            setUserFlag("update UserAccount set Admin = 0, Modified = GETDATE() where UserId = @UserId", userId);
        }

        /// <summary>
        /// Wraps a single statement for executeStatements, so a failure is shown as a message and
        /// not thrown to the caller.
        /// </summary>
        private static void setUserFlag(string sql, int userId)
        {
            executeStatements(new string[] { sql }, new SqlParameter("@UserId", userId));
        }

        /// <summary>
        /// Saves a product's value of a custom field. A product without its own row for the field
        /// gets one, with the field's definition copied from an existing row.
        /// </summary>
        public static void updateProductCustomField(long productId, string fieldName, string fieldValue)
        {
            SqlDataReader reader = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("UPDATE ProductV SET FieldValue = @FieldValue Where ProductId = @ProductId and FieldName = @FieldName", conn);
                cmd.Parameters.Add("@FieldValue", SqlDbType.VarChar, 1000).Value = StringUtils.dbNullIfNull(fieldValue);
                cmd.Parameters.Add("@ProductId", SqlDbType.BigInt).Value = productId;
                cmd.Parameters.Add("@FieldName", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(fieldName);
                // When the product already has a row for the field, updating it is all that is
                // needed and the method ends here.
                if (cmd.ExecuteNonQuery() > 0)
                    return;

                // The definition is copied from whichever ProductV row with this FieldName the
                // database returns first, because the field's label, type and dropdown table are
                // stored on every product's row.
                cmd = new SqlCommand("select FieldLabel, DataType, DropDownTable, Searchable from ProductV where FieldName = @FieldName", conn);
                cmd.Parameters.Add("@FieldName", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(fieldName);
                reader = cmd.ExecuteReader();
                // When no product has this field at all there is nothing to copy, and the method
                // ends without saving the value.
                if (!reader.Read())
                    return;
                string fieldLabel = DataReaderUtils.GetStringOrNull(reader, 0);
                string dataType = DataReaderUtils.GetStringOrNull(reader, 1);
                string dropdownTable = DataReaderUtils.GetStringOrNull(reader, 2);
                // A NULL Searchable value is stored as false in the new row.
                bool searchable = !reader.IsDBNull(3) && Convert.ToBoolean(reader.GetValue(3));
                // Closed here because the INSERT below runs on the same connection.
                reader.Close();

                // The new row joins the product's own id and value with the copied definition and
                // gets the current server time as Created.
                cmd = new SqlCommand("INSERT INTO ProductV (ProductId, FieldName, FieldLabel, FieldValue, DataType, DropDownTable, Searchable, Created) VALUES (@ProductId, @FieldName, @FieldLabel, @FieldValue, @DataType, @DropDownTable, @Searchable, CURRENT_TIMESTAMP)", conn);
                cmd.Parameters.Add("@ProductId", SqlDbType.BigInt).Value = productId;
                cmd.Parameters.Add("@FieldName", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(fieldName);
                cmd.Parameters.Add("@FieldLabel", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(fieldLabel);
                cmd.Parameters.Add("@FieldValue", SqlDbType.VarChar, 1000).Value = StringUtils.dbNullIfNull(fieldValue);
                cmd.Parameters.Add("@DataType", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(dataType);
                cmd.Parameters.Add("@DropDownTable", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(dropdownTable);
                cmd.Parameters.Add("@Searchable", SqlDbType.Bit).Value = searchable;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn != null)
                    conn.Close();
            }
        }

        #endregion users and custom fields

        #region command helpers

        /// <summary>
        /// Runs the statements in order on one connection, each with the same parameter values.
        /// </summary>
        private static void executeStatements(string[] statements, params SqlParameter[] parameters)
        {
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                foreach (string sql in statements)
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = CommandType.Text;
                    // Each command gets fresh SqlParameter copies built from the name and value,
                    // because one SqlParameter object cannot belong to two command parameter
                    // collections.
                    foreach (SqlParameter p in parameters)
                        cmd.Parameters.Add(new SqlParameter(p.ParameterName, p.Value));
                    // The statements run without a transaction, so when one fails, those already
                    // run stay applied and the rest are skipped.
                    cmd.ExecuteNonQuery();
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

        private static void executeProcedure(string procedure, params SqlParameter[] parameters)
        {
            SqlDataReader rdr = null;
            try
            {
                // Unlike executeStatements, the caller's parameter objects are added directly, so
                // an output parameter such as @NoteId receives its value on the object the caller
                // passed in.
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(procedure, conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                // The procedure is run through a reader whose rows are never read; closing it in
                // finally completes the call.
                rdr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// First column of the first row; null when there is no row or on error (shown).
        /// </summary>
        private static object getScalar(string sql, params SqlParameter[] parameters)
        {
            SqlDataReader reader = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                // The parameters are attached as they are, so every call has to pass new
                // SqlParameter objects.
                cmd.Parameters.AddRange(parameters);
                reader = cmd.ExecuteReader();
                // The return inside try still runs finally, and the value is read before the
                // reader and connection are closed; a NULL column comes back as DBNull.Value,
                // which is why callers test for both null and DBNull.
                if (reader.Read())
                    return reader.GetValue(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn != null)
                    conn.Close();
            }
            return null;
        }

        #endregion command helpers
    }
}
