/*
 * Builds SQL text for the related-record lists shown under a module's detail view, and runs
 * single-row and list lookups against the CRM and user-profile databases. The get...Query methods
 * only return strings. Each starts from a fixed select and, by matching the module name in a
 * switch, appends a where clause on the parent id. An unrecognised module gives an unfiltered
 * query, a default query or an empty string, depending on the method. The other methods open a
 * connection through the class-level conn or userProfile_conn field, read the result into a bool,
 * a model object or a list, show any exception in a message box and close the field's connection
 * in finally. Because conn is shared, the refund methods close and reopen it in a set order, and
 * getIssuedRefundByRefundNumber keeps its own reference.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows;
using System.Data;
using System.Xml;
using CrmDemo;
using CrmDemo.DataModel;

namespace CrmDemo
{
    static partial class EditTableUtils
    {
        /// <summary>
        /// Returns the case list query for a parent record: module picks the foreign key (Account,
        /// Contact, Opportunity or Product) and id is appended as its value, so for "Account" and
        /// 42 the text ends with " where cs.AccountId = 42". Any other module, including null,
        /// leaves the query without a where clause, so it selects every case.
        /// </summary>
        public static string getCasesQuery(string module, long id)
        {
            // The owner join is inner, so a case whose CaseOwnerId has no UserAccount row is left
            // out. Every other lookup is a left outer join, so a case with no status, type,
            // contact, product and so on still appears, with nulls in those columns. The trailing
            // spaces on the fragments keep the appended where clause from running into the last
            // join.
            string case_query1 = "select cs.CaseNumber, ua.FirstName + ' ' + ua.LastName As FullName, " +
                "p.ProductId, p.ProductName, " +
                "ct.Type, cst.Status,co.Origin,cp.Priority,cr.Reason, " +
                "c.ContactId, c.LastName, cs.AccountId, a.AccountName," +
                "o.OpportunityId, o.OpportunityName,cs.Subject, cs.ReportedBy, cs.Phone," +
                "cs.Email , cs.Description, cs.InternalComments " +
                "From [Case] cs  " +
                "inner join UserAccount ua on cs.CaseOwnerId = ua.UserId " +
                "left outer join CaseStatus cst " +
                "on cs.CaseStatusId = cst.Id " +
                "left outer join CaseType ct " +
                "on cs.CaseTypeId = ct.Id " +
                "left outer join CaseOrigin co " +
                "on cs.CaseOriginId = co.Id " +
                "left outer join CasePriority cp " +
                "on cs.CasePriorityId = cp.Id  " +
                "left outer join CaseReason cr " +
                "on cs.CaseReasonId = cr.Id  " +
                "left outer join Contact c " +
                "on cs.RelatedToContactId = c.ContactId  " +
                "left outer join Account a " +
                "on cs.AccountId = a.AccountId  " +
                "left outer join Opportunity o " +
                "on cs.OpportunityId = o.OpportunityId  " +
                "left outer join Product p " +
                "on cs.ProductId = p.ProductId  ";
            switch (module)
            {
                case "Account":
                    case_query1 += " where cs.AccountId = " + id;
                    break;
                case "Contact":
                    case_query1 += " where cs.RelatedToContactId = " + id;
                    break;
                case "Opportunity":
                    case_query1 += " where cs.OpportunityId = " + id;
                    break;
                case "Product":
                    case_query1 += " where cs.ProductId = " + id;
                    break;
                
            }
            return case_query1;
        }
        /// <summary>
        /// Returns the solution list query with its status name. Only "Product" adds a filter, on
        /// sln.ProductId, so any other module returns every solution; for "Product" and 9 the text
        /// ends with "where sln.ProductId =  9".
        /// </summary>
        public static string getSolutionsQuery(string module, long id)
        {
            // The status join is left outer, so solutions without a matching SolutionStatus row
            // are kept with a null Status.
            string sln_query = "select sln.SolutionTitle, sln.SolutionNumber, sln.Published, ss.Status " +
                "from Solution sln " +
                "left outer join SolutionStatus ss " +
                "on sln.StatusId = ss.Id ";
            switch (module)
            {
                case "Product":
                    sln_query += " where sln.ProductId =  " + id;
                    break;
            }
            return sln_query;
        }

        /// <summary>
        /// Returns the email list query for one record's email table. Each module has its own table
        /// and key column (LeadEmail.leadId, ContactEmail.ContactId, QuoteEmail.QuoteNumber,
        /// SalesOrderEmail.SONumber and so on). Every branch selects the same twelve columns in the
        /// same order, so one reader layout serves all of them.
        /// </summary>
        public static string getEmailsQuery(string module, long id)
        {
            // This initial value is the Lead query, so a module not named in the switch, or null,
            // falls back to reading LeadEmail rows for the given id rather than returning an empty
            // string. The inner join on SentBy drops emails whose sender has no UserAccount row.
            String emailQuery = "select le.EmailId, le.SendOrReceived, le.[From], le.[To], le.Cc, " +
                "le.Bcc, le.[Subject], le.Body, le.DateSent, ua.FirstName, ua.LastName, le.Source " +
                "From LeadEmail le inner join UserAccount ua on le.SentBy = ua.UserId " +
                "where le.leadId = " + id;

            // Each matching case replaces the whole text rather than appending; for "Quote" and 30
            // the result is the QuoteEmail query ending "where le.QuoteNumber = 30".
            switch (module)
            {
                case "Lead":
                    emailQuery = "select le.EmailId, le.SendOrReceived, le.[From], le.[To], le.Cc, " +
                "le.Bcc, le.[Subject], le.Body, le.DateSent, ua.FirstName, ua.LastName, le.Source " +
                "From LeadEmail le inner join UserAccount ua on le.SentBy = ua.UserId " +
                "where le.leadId = " +  id;
                    break;
                case "Contact":
                    emailQuery = "select le.EmailId, le.SendOrReceived, le.[From], le.[To], le.Cc, " +
                "le.Bcc, le.[Subject], le.Body, le.DateSent, ua.FirstName, ua.LastName, le.Source " +
                "From ContactEmail le inner join UserAccount ua on le.SentBy = ua.UserId " +
                "where le.ContactId = " + id;
                    break;
                case "Opportunity":
                    emailQuery = "select le.EmailId, le.SendOrReceived, le.[From], le.[To], le.Cc, " +
                "le.Bcc, le.[Subject], le.Body, le.DateSent, ua.FirstName, ua.LastName, le.Source " +
                "From OpportunityEmail le inner join UserAccount ua on le.SentBy = ua.UserId " +
                "where le.OpportunityId = " + id;
                    break;
                case "Quote":
                    emailQuery = "select le.EmailId, le.SendOrReceived, le.[From], le.[To], le.Cc, " +
                "le.Bcc, le.[Subject], le.Body, le.DateSent, ua.FirstName, ua.LastName, le.Source " +
                "From QuoteEmail le inner join UserAccount ua on le.SentBy = ua.UserId " +
                "where le.QuoteNumber = " + id;
                    break;
                case "SalesOrder":
                    emailQuery = "select le.EmailId, le.SendOrReceived, le.[From], le.[To], le.Cc, " +
                "le.Bcc, le.[Subject], le.Body, le.DateSent, ua.FirstName, ua.LastName, le.Source " +
                "From SalesOrderEmail le inner join UserAccount ua on le.SentBy = ua.UserId " +
                "where le.SONumber = " + id;
                    break;
                case "Invoice":
                    emailQuery = "select le.EmailId, le.SendOrReceived, le.[From], le.[To], le.Cc, " +
                "le.Bcc, le.[Subject], le.Body, le.DateSent, ua.FirstName, ua.LastName, le.Source " +
                "From InvoiceEmail le inner join UserAccount ua on le.SentBy = ua.UserId " +
                "where le.InvoiceNumber = " + id;
                    break;
                case "PurchaseOrder":
                    emailQuery = "select le.EmailId, le.SendOrReceived, le.[From], le.[To], le.Cc, " +
                "le.Bcc, le.[Subject], le.Body, le.DateSent, ua.FirstName, ua.LastName, le.Source " +
                "From PurchaseOrderEmail le inner join UserAccount ua on le.SentBy = ua.UserId " +
                "where le.PurchaseOrderId = " + id;
                    break;
            }
            return emailQuery;
        }
        /// <summary>
        /// Returns the invoice list query filtered by AccountId, ContactId, OpportunityId or
        /// SONumber according to module. Any other module gives the query with no where clause,
        /// which selects all invoices. For "SalesOrder" and 1001 the text ends with "where
        /// inv.SONumber = 1001".
        /// </summary>
        public static string getInvoiceQuery(string module, long id)
        {
            // Only the owner join is inner. Sales order, contact, account and status are left
            // outer joins, so missing links yield nulls rather than dropping the invoice. The
            // sales order join contributes no selected columns.
            string invoice_query = "select " +
                "inv.InvoiceNumber, ua.FirstName + ' ' + ua.LastName As FullName, inv.Subject, inv.SONumber, inv.PurchaseOrder," +
                "inv.InvoiceDate, inv.DueDate, inv.ExciseDuty, " +
                "ins.Status, inv.SalesCommission, " +
                "c.ContactId, c.LastName, a.AccountId, a.AccountName, " +
                "inv.BillingStreet, inv.BillingCity, inv.BillingState, " +
                "inv.BillingZip, inv.BillingCountry, inv.ShippingStreet, inv.ShippingCity, inv.ShippingState, " +
                " inv.ShippingZip,  " +
                "inv.ShippingCountry, inv.SubTotal, inv.Discount," +
                "inv.Tax,inv.AdjustmentPlusOrMinus, inv.Adjustment," +
                "inv.GrandTotal, " +
                " inv.TermsAndConditions, inv.Description, inv.BalanceDue  " +
                " from Invoice inv " +
                " inner join UserAccount ua on inv.InvoiceOwnerId = ua.UserId " +
                " left outer join SalesOrder so on inv.SONumber = so.SONumber  " +
                "  left outer join Contact c on inv.ContactId = c.ContactId    " +
                "  left outer join Account a on inv.AccountId = a.AccountId   left outer join InvoiceStatus " +
                "ins on inv.StatusId = ins.Id ";
            switch (module)
            {
                case "Account":
                    invoice_query += " where inv.AccountId = " + id;
                    break;
                case "Contact":
                    invoice_query += " where inv.ContactId = " + id;
                    break;
                case "Opportunity":
                    invoice_query += " where inv.OpportunityId = " + id;
                    break;
                case "SalesOrder":
                    invoice_query += " where inv.SONumber = " + id;
                    break;
            }
            return invoice_query;
        }

        /// <summary>
        /// Returns the quote list query filtered by AccountId, ContactId or OpportunityId; other
        /// modules get the unfiltered query. FullName is built in SQL from the owner's first and
        /// last names.
        /// </summary>
        public static string getQuoteQuery(string module, long id)
        {
            // Each fragment begins or ends with a space so the joins stay separated once
            // concatenated. The last fragment ends with a space so the appended where clause does
            // not merge with cr.Id.
            string quote_query = "select q.QuoteNumber, ua.FirstName + ' ' + ua.LastName As FullName, q.Subject," +
                                    "qs.Stage, q.Team, cr.Carrier,o.OpportunityId, o.OpportunityName, q.ValidTill,c.ContactId, c.LastName," +
                                    "a.AccountId,a.AccountName, q.BillingStreet, q.BillingCity, q.BillingState," +

                                    "q.BillingZip, q.BillingCountry, q.ShippingStreet, q.ShippingCity, q.ShippingState, " +

                                    "q.ShippingZip, q.ShippingCountry, q.SubTotal, q.Discount,q.Tax,q.AdjustmentPlusOrMinus, q.Adjustment," +

                                    "q.GrandTotal, " +

                                    "q.TermsAndConditions, q.Description from Quote q  " +
                                    " inner join UserAccount ua on q.QuoteOwnerId = ua.UserId" +
                                    " left outer join Opportunity o on q.OpportunityId = o.OpportunityId " +
                                    " left outer join Contact c on q.ContactId = c.ContactId " +
                                    " left outer join Account a on q.AccountId = a.AccountId" +
                                    " left outer join QuoteStage qs on q.QuoteStageId = qs.Id " +
                                    " left outer join Carrier cr on q.CarrierId = cr.Id ";
            switch (module)
            {
                case "Account":
                    quote_query += " where q.AccountId = " + id;
                    break;
                case "Contact":
                    quote_query += " where q.ContactId = " + id;
                    break;
                case "Opportunity":
                    quote_query += " where q.OpportunityId = " + id;
                    break;
            }
            return quote_query;
        }

        /// <summary>
        /// Returns the product list query for a parent record. Most modules link to products
        /// through a role table, so the query is assembled as the columns, then the role table
        /// name, then role_join, then a where clause on that table's key. Vendor instead filters
        /// Product directly by VendorId. An unrecognised module returns an empty string.
        /// </summary>
        public static string getProductQuery(string module, long id)
        {
            // Ends with "from " so a table name can follow directly.
            string product_columns = "select p.ProductId, p.ProductName, p.ProductCOde, p.ProductActive, " +
                "m.Manufacturer, p.SupportStartDate,p.SupportExpiryDate  from ";
            // Starts with " lpr" so it becomes the alias of the role table named just before it.
            // For "Lead" and 5 the result reads "... from LeadProductRole lpr inner join Product p
            // on lpr.ProductId = p.ProductId left outer join Manufacturer m on p.ManufacturerId =
            // m.Id where lpr.LeadId = 5".
            string role_join = " lpr inner join Product p on lpr.ProductId = p.ProductId " +
                "left outer join Manufacturer m on p.ManufacturerId = m.Id ";
            string product_query = "";
            switch (module)
            {
                case "Lead":
                    product_query = product_columns + "LeadProductRole" + role_join + "where lpr.LeadId = " + id;
                    break;
                case "Account":
                    product_query = product_columns + "AccountProductRole" + role_join + "where lpr.AccountId = " + id;
                    break;
                case "Contact":
                    product_query = product_columns + "ContactProductRole" + role_join + "where lpr.ContactId = " + id;
                    break;
                case "Opportunity":
                    product_query = product_columns + "OpportunityProductRole" + role_join + "where lpr.OpportunityId = " + id;
                    break;
                case "PriceBook":
                    product_query = product_columns + "PriceBookProductRole" + role_join + "where lpr.PriceBookId = " + id;
                    break;
                case "Vendor":
                    // Vendor has no role table, so the columns string is followed by Product
                    // itself and role_join is not used.
                    product_query = product_columns + "Product p left outer join Manufacturer m on p.ManufacturerId = m.Id " +
                        " where p.VendorId = " + id;
                    break;
            }
            return product_query;
        }

        /// <summary>
        /// Returns the attachment list query for a module whose attachment table is named module +
        /// "Attachment" and keyed by the column chosen in the switch. For "Case" and 7 the table is
        /// CaseAttachment and the text ends "where aa.CaseNumber = 7 order by aa.Modified desc", so
        /// the most recently modified attachments come first.
        /// </summary>
        public static string getAttachmentQuery(string module, long id)
        {
            // Stays null for any module not listed, which the check below turns into an empty
            // string.
            string keyColumn = null;
            switch (module)
            {
                case "Lead":
                    keyColumn = "LeadId";
                    break;
                case "Account":
                    keyColumn = "AccountId";
                    break;
                case "Contact":
                    keyColumn = "ContactId";
                    break;
                case "Opportunity":
                    keyColumn = "OpportunityId";
                    break;
                case "Campaign":
                    keyColumn = "CampaignId";
                    break;
                case "Quote":
                    keyColumn = "QuoteNumber";
                    break;
                case "Event":
                    keyColumn = "EventId";
                    break;
                case "Task":
                    keyColumn = "TaskId";
                    break;
                case "Invoice":
                    keyColumn = "InvoiceNumber";
                    break;
                case "Solution":
                    keyColumn = "SolutionNumber";
                    break;
                case "Case":
                    keyColumn = "CaseNumber";
                    break;
                case "Product":
                    keyColumn = "ProductId";
                    break;
                case "Vendor":
                    keyColumn = "VendorId";
                    break;
                case "SalesOrder":
                    keyColumn = "SONumber";
                    break;
                case "PurchaseOrder":
                    keyColumn = "PurchaseOrderId";
                    break;
                case "PriceBook":
                    keyColumn = "PriceBookId";
                    break;
                case "Expense":
                    keyColumn = "ExpenseNumber";
                    break;
            }
            if (keyColumn == null)
                return "";
            // The module string is used verbatim as the table prefix, so its spelling must match
            // the case labels above. The owner join is left outer, so an attachment without a
            // matching user keeps its row, with a null name column.
            return "select aa.AttachmentId, aa." + keyColumn + ", aa.FileName, aa.Size, " +
                "ua.FirstName + ' ' + ua.LastName , aa.Blob, aa.Created, aa.Modified " +
                "From " + module + "Attachment aa " +
                "left outer join UserAccount ua on aa.AttachedBy = ua.UserId " +
                "where aa." + keyColumn + " = " + id + " order by aa.Modified desc";
        }

        /// <summary>
        /// Returns true when at least one LeadProductRole row links the lead to the product. Any
        /// exception is shown in a message box and turns into false, so false means either no link
        /// or a failed lookup.
        /// </summary>
        public static bool leadContainsProduct(long leadId, long product_Id)
        {
            string productExistsQuery = "Select * from LeadProductRole where LeadId = " + leadId + " and  ProductId = " + product_Id;
            try
            {
                // conn is a class-level field shared by these methods, so it is reassigned here.
                // The finally block closes it after the return value has been chosen in try or
                // catch.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(productExistsQuery, conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (InvalidOperationException err)
            {
                // This catch has the same outcome as the general catch below: a message box and
                // false.
                MessageBox.Show(err.Message);
                return false;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }


        /// <summary>
        /// Checks the CRM database's UserAccount table for the username. The argument is
        /// lower-cased before being bound, so it is compared in lower case; whether stored names
        /// with capitals match depends on the column's collation.
        /// </summary>
        public static bool userAccountExists_CrmDB(string username)
        {
            string user_exists_query = "Select * from UserAccount where Username = @username";
            // A null username throws here, before the try, so the exception reaches the caller
            // instead of a message box.
            string lowerUsername = username.ToLower();
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(user_exists_query, conn);
                cmd.CommandType = CommandType.Text;
                // The value is bound as a parameter rather than concatenated into the text.
                cmd.Parameters.AddWithValue("@username", lowerUsername);
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }
        /// <summary>
        /// Same check as userAccountExists_CrmDB, but against the Account table of the user-profile
        /// database. It uses UserProfileDatabase and the separate userProfile_conn field, so the
        /// CRM connection field is not touched.
        /// </summary>
        public static bool userAccountExists_UserProfileDB(string username)
        {
            string user_exists_query = "Select * from Account where Username = @username";
            // As in the CRM check, a null username throws before the try and is not caught here.
            string lowerUsername = username.ToLower();
            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();
                SqlCommand cmd = new SqlCommand(user_exists_query, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@username", lowerUsername);
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                if (userProfile_conn != null)
                    userProfile_conn.Close();
            }
        }





        /// <summary>
        /// Loads the SMTP settings and stored password for the user whose Username equals from. An
        /// EmailUser is always returned; when no row matches or a query error occurs, it keeps
        /// whatever values its constructor set.
        /// </summary>
        public static EmailUser getEmailUser(string from)
        {

            // The inner join on SmtpClient means a user with no matching SmtpClient row yields no
            // row, and the returned object stays unfilled.
            string user_info_query = "select ua.UserId,ua.Username,ua.FirstName, ua.LastName,ua.EmailPassword," +
                "ua.Admin,sc.Carrier, sc.SmtpAddress, sc.Port " +
                "from UserAccount ua " +
                "inner join SmtpClient sc on ua.SmtpClientId = sc.SmtpClientId " +
                "where ua.Username = @username";
            EmailUser ux = new EmailUser();
            try
            {


                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(user_info_query, conn);
                cmd.CommandType = CommandType.Text;
                // A null argument is replaced by an empty string so the parameter always carries a
                // value.
                cmd.Parameters.AddWithValue("@username", from ?? "");
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // Only the first row is read. Of the nine columns, ordinals 4, 6, 7 and 8
                    // (EmailPassword, Carrier, SmtpAddress, Port) are used, and the username comes
                    // from the argument rather than column 1.
                    dr.Read();

                    ux.setUsername(from);
                    ux.setEncryptedPassword(DataReaderUtils.GetStringOrNull(dr, 4));
                    ux.setCarrier(DataReaderUtils.GetStringOrNull(dr, 6));
                    ux.setSmtpAddress(DataReaderUtils.GetStringOrNull(dr, 7));
                    ux.setPort(DataReaderUtils.GetInt32OrNull(dr, 8));
                }
            }
            catch (InvalidOperationException err)
            {
                MessageBox.Show(err.Message);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

            finally
            {
                if (conn != null)
                    conn.Close();
            }
            return ux;
        }

        /// <summary>
        /// Loads one payment with its method name, invoice date and total, and payer name. The
        /// returned RecordPayment is never null; if no row matches, it holds only constructor
        /// values. The payment id is set from the argument rather than from column 0.
        /// </summary>
        public static RecordPayment getPaymentByPaymentId(long paymentId)
        {
            // PaymentMethod and Invoice are inner joins, so a payment missing either link returns
            // no row. Contact is a left outer join, so a payment on an invoice without a contact
            // still comes back; ReceivedFrom is then null under SQL Server's default null
            // concatenation.
            string payment_query = "select p.PaymentId, p.InvoiceNumber, p.AmountReceived, pm.Method As PaymentMethod, p.ReferenceNumber, p.PaymentDate, c.FirstName + ' ' + c.LastName As ReceivedFrom, inv.InvoiceDate, inv.GrandTotal As InvoiceAmount from Payments p inner join PaymentMethod pm on p.PaymentMethodId = pm.Id inner join Invoice inv on p.InvoiceNumber = inv.InvoiceNumber left outer join Contact c on c.ContactId = inv.ContactId  where p.PaymentId = "  + paymentId;
            RecordPayment returnObj = new RecordPayment();
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(payment_query, conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    returnObj.setPaymentId(paymentId);
                    // The invoice number is read as a 64-bit value and stored in its string form.
                    returnObj.setInvoiceNumber(DataReaderUtils.GetInt64OrNull(dr, 1).ToString());
                    returnObj.setAmountReceived(DataReaderUtils.GetDecimalOrNull(dr, 2));
                    returnObj.setPaymentMode(DataReaderUtils.GetStringOrNull(dr, 3));
                    returnObj.setReferenceNumber(DataReaderUtils.GetStringOrNull(dr, 4));
                    returnObj.setPaymentDate(DataReaderUtils.GetDateTimeOrNull(dr, 5));
                    returnObj.setReceivedFrom(DataReaderUtils.GetStringOrNull(dr, 6));
                    returnObj.setInvoiceDate(DataReaderUtils.GetDateTimeOrNull(dr, 7));
                    returnObj.setInvoiceAmount(DataReaderUtils.GetDecimalOrNull(dr, 8));
                }
            }
            catch (InvalidOperationException err)
            {
                MessageBox.Show(err.Message);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

            finally
            {
                if (conn != null)
                    conn.Close();
            }
            return returnObj;
        }

        /// <summary>
        /// Returns one Dashboard per component row of the named dashboard, in whatever order the
        /// server returns them, since the query has no order by. An empty list means there are no
        /// components, or a failure occurred before any row was read. A null name is matched as an
        /// empty string.
        /// </summary>
        public static List<Dashboard> getDashboardsByDashboardName(string dashboardName)
        {
            // All three lookup joins are inner, so a component whose type or source report has no
            // lookup row is left out.
            string dashboardComponent_query = "select d.DashboardId,dn.DashboardName, d.ComponentName," +
              "ct.ComponentType, rn.ReportName As SourceReport,d.Deletable " +
              "  from Dashboard d  inner join DashboardName dn on d.DashboardNameId = dn.Id " +
              "inner join ComponentType ct on d.ComponentTypeId = ct.Id " +
              "inner join ReportName rn on d.SourceReportId = rn.Id " +
              "where dn.DashboardName = @dashboardName ";
            List<Dashboard> returnList = new List<Dashboard>();
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(dashboardComponent_query, conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@dashboardName", dashboardName ?? "");
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Dashboard dashboard = new Dashboard();
                    dashboard.setDashboardId(DataReaderUtils.GetInt64OrNull(dr, 0));
                    dashboard.setDashboardName(DataReaderUtils.GetStringOrNull(dr,1));
                    dashboard.setComponentName(DataReaderUtils.GetStringOrNull(dr, 2));
                    dashboard.setComponentType(DataReaderUtils.GetStringOrNull(dr, 3));
                    dashboard.setSourceReport(DataReaderUtils.GetStringOrNull(dr, 4));
                    // Unlike the other columns, this one is read with GetBoolean, so a NULL
                    // Deletable throws SqlNullValueException. The general catch then shows it, and
                    // the method returns the components read before that row.
                    dashboard.setDeletable(dr.GetBoolean(5));
                    returnList.Add(dashboard);
                }
            }
            catch (InvalidOperationException err)
            {
                MessageBox.Show(err.Message);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

            finally
            {
                if (conn != null)
                    conn.Close();
            }
            return returnList;
        }

        /// <summary>
        /// Loads one RefundLineItem row for printing. It returns null when no row matches or a
        /// query error occurs, so callers receive null rather than an empty object.
        /// </summary>
        public static RefundLineItemForPrint getRefundLineItemForPrintByLineItemId (long lineItemId)
        {
            string sql = "select ProductName, QuantityToRefund, ListPrice, Tax,LineTotal from RefundLineItem where LineItemId = "
                + lineItemId;
            // These locals hold the constructor arguments. sku and discount are never read from
            // the table, so they are always passed as null.
            string productName = "";
            string quantityToRefund = "";
            string sku = null;
            string listPrice = "";
            string discount = null;
            string tax = "";
            string lineTotal = "";

            RefundLineItemForPrint returnObj = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    productName = DataReaderUtils.GetStringOrNull(dr, 0);
                    quantityToRefund = DataReaderUtils.GetInt32OrNull(dr, 1).ToString();
                    listPrice = DataReaderUtils.GetDecimalOrNull(dr, 2); 
                    tax = DataReaderUtils.GetDecimalOrNull(dr, 3); 
                    lineTotal = DataReaderUtils.GetDecimalOrNull(dr, 4);
                    // The arguments are positional: name, quantity, sku, list price, discount,
                    // tax, line total.
                    returnObj = new RefundLineItemForPrint(productName,
                                                                quantityToRefund,
                                                                sku,
                                                                listPrice,
                                                                discount,
                                                                tax,
                                                                lineTotal
                                                             );
                }
            }
            catch(InvalidOperationException err)
            {
                MessageBox.Show(err.Message);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if(conn != null)
                   conn.Close();
            }
            return returnObj;
        }

        /// <summary>
        /// Resolves a refund's line items. It reads the RefundedLineItemsXML column, extracts each
        /// LineItemId and loads that item through getRefundLineItemForPrintByLineItemId. No row, a
        /// null column or a query error leaves xmlData empty and yields an empty list.
        /// </summary>
        public static List<RefundLineItemForPrint> getRefundLineItemsByRefundNumber (long refundNumber)
        {
            string sql = "select RefundedLineItemsXML from RefundHistory where RefundNumber = " 
                        + refundNumber;
            List<RefundLineItemForPrint> returnList = new List<RefundLineItemForPrint>();
            string xmlData = "";
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    xmlData = DataReaderUtils.GetStringOrNull(dr, 0);
                }
            }
            catch (InvalidOperationException err)
            {
                MessageBox.Show(err.Message);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
            //convert xml data to RefundLineItemForPrint class
            if (!string.IsNullOrEmpty(xmlData))
            {
                // The connection was already closed in finally before parsing starts, which
                // matters because each lookup below reassigns and reopens the shared conn field.
                XmlDocument doc = new XmlDocument();
                // A null resolver keeps LoadXml from fetching external DTDs or entities referenced
                // by the stored XML.
                doc.XmlResolver = null;
                doc.LoadXml(xmlData);
                // The path is absolute, so it matches only LineItemId children of a root element
                // named RefundedLineItems. Any other root name gives an empty list. Parse errors
                // and non-numeric LineItemId values throw here, outside the try, so they reach the caller.
                XmlNodeList nodes = doc.DocumentElement.SelectNodes("/RefundedLineItems/LineItemId");
                // For
                // <RefundedLineItems><LineItemId>12</LineItemId><LineItemId>15</LineItemId></RefundedLineItems>
                // this runs two lookups, each opening its own connection, and adds the results in
                // document order.
                foreach (XmlNode node in nodes)
                {
                    long lineItemId = Convert.ToInt64(node.InnerText);
                    RefundLineItemForPrint LineItemForPrint =
                        getRefundLineItemForPrintByLineItemId(lineItemId);
                    // A line item with no RefundLineItem row comes back as null and is still
                    // added, so the list can contain null entries.
                    returnList.Add(LineItemForPrint);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Loads a refund's header from RefundHistory with the payment method and creator name,
        /// then fills its line items through getRefundLineItemsByRefundNumber. The returned
        /// IssueRefund is never null. Its fields stay at constructor values when no row matches,
        /// and an exception after some setters leaves it partly filled.
        /// </summary>
        public static IssueRefund getIssuedRefundByRefundNumber(long refundNumber)
        {
            // Both joins are inner, so a refund whose payment method or creator has no lookup row
            // returns nothing. InvoiceNumber and the XML column are selected but not read from
            // this reader; the nested call loads the line items instead.
            string issuedRefundQuery = "select rh.RefundNumber, rh.InvoiceNumber, rh.RefundAmount, rh.DateRefunded, " +
                "rh.RefundedLineItemsXML," +
                "pm.Method, ua.FirstName + ' ' + ua.LastName from RefundHistory rh " +
                "inner join PaymentMethod pm on rh.PaymentMethodId = pm.Id " +
                "inner join UserAccount ua on rh.CreatedBy = ua.UserId " +
                "where rh.RefundNumber = " + refundNumber;
            IssueRefund returnObj = new IssueRefund();
            SqlConnection refundConn = null;
            try
            {
                refundConn = conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(issuedRefundQuery, conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    // The refund number is taken from the argument rather than from column 0.
                    returnObj.setRefundNumber(refundNumber);
                    returnObj.setRefundAmount(DataReaderUtils.GetDecimalOrNull(dr, 2));
                    returnObj.setRefundDate(DataReaderUtils.GetDateTimeOrNull(dr, 3));
                    returnObj.setRefundPaymentMethod(DataReaderUtils.GetStringOrNull(dr, 5));
                    returnObj.setRefundIssuedBy(DataReaderUtils.GetStringOrNull(dr, 6));
                    // The nested call reassigns the shared static connection field, so this
                    // method keeps its own reference to the connection it opened.
                    returnObj.setRefundLineItems(EditTableUtils.getRefundLineItemsByRefundNumber(refundNumber));
                }
            }
            catch (InvalidOperationException err)
            {
                MessageBox.Show(err.Message);
            }
            catch (Exception err)
            {
                // This catch also receives the XML parse and number conversion errors thrown by
                // the nested line-item call, so they are shown here rather than reaching this
                // method's caller.
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (refundConn != null)
                    refundConn.Close();
            }
            return returnObj;
        }
    }
}
