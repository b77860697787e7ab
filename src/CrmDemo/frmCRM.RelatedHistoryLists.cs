/*
 * Fills the related-record lists on the CRM form. These are the grids for emails, contacts,
 * opportunities, payments, refunds, credits, expense history, transactions, invoice activities and
 * campaign memberships. Each populate method follows the same path: build a SELECT that embeds the
 * given id as text, take a connection from CrmDatabase into the form's shared conn field and open
 * it, then run a reader. It then empties the target grid, adds one row per record in a fixed
 * column order and shows or hides that grid's "no record" label. Errors appear as a message box,
 * and the connection is closed in finally. extractRefundedLineItemIds is a helper for the refund
 * list that turns a stored XML column into a comma-separated id string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.DocumentObjectModel.Fields;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using PdfSharp.Pdf;


namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Populates Lead emails data in the Emails DataGridView
        /// </summary>
        private void populateLeadEmailsData(long leadId)
        {
            // The query selects twelve columns in a fixed order, and the loop below reads them by
            // ordinal. The inner join on UserAccount drops any email whose SentBy value has no
            // matching user row.
            string emailsQuery =
                @"select le.EmailId, le.SendOrReceived, le.[From], le.[To], le.Cc, le.Bcc, le.[Subject], le.Body, le.DateSent,
                  ua.FirstName, ua.LastName, le.Source From LeadEmail le inner join UserAccount ua 
                  on le.SentBy = ua.UserId where le.leadId = " + leadId;
            try
            {
                // conn is a form field shared by every populate method. Each call assigns it
                // afresh, so the finally block closes the connection this call opened, as long as
                // nothing else reassigns conn before the method returns.
                conn = CrmDatabase.GetConnection();

                SqlCommand sqlCommand = new SqlCommand(emailsQuery, conn);
                conn.Open();
                sqlCommand.CommandType = CommandType.Text;
                // The reader is executed before the grid is cleared. If the query fails here,
                // control jumps to catch and the rows from the previous call stay on screen
                // untouched.
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvEmails.Rows.Count;
                if (rowCount > 0)
                {
                    // rowCount is captured once and index 0 is removed that many times, because
                    // each removal shifts the remaining rows up. With three rows, the first row is
                    // removed three times. Looping on a live Count with i rising would stop about
                    // halfway.
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvEmails.Rows.RemoveAt(0);
                    };
                }

                // Unlike populateEmailsData, an empty result here only writes to the console and
                // leaves lblNoRecordEmails in whatever state it already had.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Only ordinals 0, 1, 6, 8, 9, 10 and 11 are read. From, To, Cc, Bcc and
                        // Body (ordinals 2 to 5 and 7) are selected but never shown in the grid.
                        long emailId = DataReaderUtils.GetInt64OrNull(dr, 0); 
                        // GetBoolean throws on a NULL SendOrReceived value. The exception lands in
                        // the catch block and stops the fill part-way, so rows added before it
                        // stay in the grid.
                        string sentOrReceivedText = sentOrReceived(dr.GetBoolean(1));
                        string subject = DataReaderUtils.GetStringOrNull(dr, 6);
                        string dateSent = DataReaderUtils.GetDateTimeOrNull(dr, 8);
                        // The sender's first and last names are joined with a single space into
                        // one display string.
                        string sentBy = DataReaderUtils.GetStringOrNull(dr, 9) + " " + DataReaderUtils.GetStringOrNull(dr, 10);
                        string sourceType = DataReaderUtils.GetStringOrNull(dr, 11);
                        string deleteButtonText = "Del";
                        // Rows.Add fills cells by position: the "Del" text goes to the first
                        // column, then the id, direction, subject, date, sender and source. The
                        // argument order must match the grid's column order.
                        dgvEmails.Rows.Add(deleteButtonText, emailId, sentOrReceivedText, subject, dateSent, sentBy, sourceType);
                    }
                }
                else
                {
                    Console.WriteLine("No rows found for LeadId = " + leadId);
                }
            }
            catch (Exception e)
            {
                // The error is only shown to the user. The method still returns normally, so the
                // caller cannot tell that the list failed to load.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // If GetConnection throws, conn still holds whatever the previous call left in it.
                // Calling Close on an already closed SqlConnection does nothing, so the check only
                // guards against a null field.
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Populates Emails data (based on Module) in the Emails DataGridView
        /// </summary>
        private void populateEmailsData(string module, long id)
        {
            // The query text comes from EditTableUtils for the given module and id. The loop reads
            // the same ordinals as populateLeadEmailsData, so it relies on that query returning
            // id, sent flag, subject, date sent, sender names and source at those positions.
            string emailsQuery = EditTableUtils.getEmailsQuery(module, id);

            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand sqlCommand = new SqlCommand(emailsQuery, conn);
                conn.Open();
                sqlCommand.CommandType = CommandType.Text;
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvEmails.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvEmails.Rows.RemoveAt(0);
                    };
                }

                // Unlike the lead-only variant, this method shows lblNoRecordEmails for an empty
                // result and hides it otherwise.
                if (dr.HasRows)
                {
                    lblNoRecordEmails.Visible = false;
                    while (dr.Read())
                    {
                        long emailId = DataReaderUtils.GetInt64OrNull(dr, 0);
                        // As in the lead version, a NULL at ordinal 1 makes GetBoolean throw,
                        // which ends the fill with a message box.
                        string sentOrReceivedText = sentOrReceived(dr.GetBoolean(1));
                        string subject = DataReaderUtils.GetStringOrNull(dr, 6);
                        string dateSent = DataReaderUtils.GetDateTimeOrNull(dr, 8);
                        string sentBy = DataReaderUtils.GetStringOrNull(dr, 9) + " " + DataReaderUtils.GetStringOrNull(dr, 10);
                        string sourceType = DataReaderUtils.GetStringOrNull(dr, 11);
                        string deleteButtonText = "Del";
                        // The seven values go in the same positional order as
                        // populateLeadEmailsData, so both methods can share dgvEmails.
                        dgvEmails.Rows.Add(deleteButtonText, emailId, sentOrReceivedText, subject, dateSent, sentBy, sourceType);
                    }
                }
                else
                {
                    lblNoRecordEmails.Visible = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Populates Vendor Contacts Data in the Contacts DataGridView
        /// </summary>
        private void populateVendorContactsData(long vendorId)
        {
            // FirstName + ' ' + LastName is computed in SQL. Under SQL Server's default null
            // handling, a NULL in either part makes the whole ContactName NULL.
            string vendorContactsQuery = "select ContactId, FirstName + ' ' + LastName As ContactName,Email, Phone, Cell, Fax " +
                                         "from Contact c where VendorId =  " + vendorId;
            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand sqlCommand = new SqlCommand(vendorContactsQuery, conn);
                conn.Open(); 
                sqlCommand.CommandType = CommandType.Text;
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvContacts.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvContacts.Rows.RemoveAt(0);
                    };
                }

                if (dr.HasRows)
                {
                    lblNoRecordContacts.Visible = false; // Hide the warning that says that no record found
                    while (dr.Read())
                    {
                        long contactId = DataReaderUtils.GetInt64OrNull(dr, 0);
                        string contactName = DataReaderUtils.GetStringOrNull(dr, 1);
                        string email = DataReaderUtils.GetStringOrNull(dr, 2);
                        string phone = DataReaderUtils.GetStringOrNull(dr, 3);
                        string cell = DataReaderUtils.GetStringOrNull(dr, 4);
                        string fax = DataReaderUtils.GetStringOrNull(dr, 5);
                        string editButtonText = "Edit"; // editButtonText and deleteButtonText are used to display as Text for Image columns (Merging of Image column)
                        string deleteButtonText = "Del";

                        // Eight values are added by position: the Edit and Del texts for the two
                        // image columns, then id, name, email, phone, cell and fax.
                        dgvContacts.Rows.Add(editButtonText, deleteButtonText, contactId, contactName, email, phone, cell,
                                             fax);
                    }
                }
                else
                {
                    // An empty result both shows the label and logs the vendor id to the console.
                    // The grid was already emptied above, so no stale contacts remain.
                    lblNoRecordContacts.Visible = true;
                    Console.WriteLine("No rows found for VendorId = " + vendorId);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Loads the same contact columns as populateVendorContactsData, filtered by AccountId
        /// instead of VendorId. Both methods write to dgvContacts and lblNoRecordContacts, so
        /// whichever ran last decides what the grid shows.
        /// </summary>
        private void populateAccountContactsData(long accountId)
        {
            string accountContactsQuery = "select ContactId, FirstName + ' ' + LastName As ContactName,Email, Phone, Cell, Fax " +
                                         "from Contact c where AccountId =  " + accountId;
            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand sqlCommand = new SqlCommand(accountContactsQuery, conn);
                conn.Open(); 
                sqlCommand.CommandType = CommandType.Text;
                // The query runs before the grid is cleared, so a failing query leaves the
                // previous contacts in place.
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvContacts.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvContacts.Rows.RemoveAt(0);
                    };
                }

                if (dr.HasRows)
                {
                    lblNoRecordContacts.Visible = false; // Hide the warning that says that no record found
                    while (dr.Read())
                    {
                        long contactId = DataReaderUtils.GetInt64OrNull(dr, 0);
                        string contactName = DataReaderUtils.GetStringOrNull(dr, 1);
                        string email = DataReaderUtils.GetStringOrNull(dr, 2);
                        string phone = DataReaderUtils.GetStringOrNull(dr, 3);
                        string cell = DataReaderUtils.GetStringOrNull(dr, 4);
                        string fax = DataReaderUtils.GetStringOrNull(dr, 5);
                        string editButtonText = "Edit"; // editButtonText and deleteButtonText are used to display as Text for Image columns (Merging of Image column)
                        string deleteButtonText = "Del";

                        // The argument order matches the vendor version, so one column layout
                        // serves both callers.
                        dgvContacts.Rows.Add(editButtonText, deleteButtonText, contactId, contactName, email, phone, cell,
                                             fax);
                    }
                }
                else
                {
                    lblNoRecordContacts.Visible = true;
                    Console.WriteLine("No rows found for AccountId = " + accountId);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        private void populateAccountOpportunitiesData(long accountId)
        {
            // The left outer joins keep opportunities that have no stage or type; for those rows,
            // Stage and Type come back NULL. The seven columns are read by ordinal below.
            string accountOpportunitiesQuery = "select o.OpportunityId, o.OpportunityName, o.Amount, s.Stage, o.ProbabilityPercentage, o.ClosingDate,ot.Type " +
                                                "from Opportunity o left outer join Stage s on o.StageId = s.Id left outer join OpportunityType ot on o.OpportunityTypeId = ot.Id " +
                                                "where o.AccountId = " + accountId;            
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand sqlCommand = new SqlCommand(accountOpportunitiesQuery, conn);                
                conn.Open();
                sqlCommand.CommandType = CommandType.Text;
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvOpportunities.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvOpportunities.Rows.RemoveAt(0);
                    };
                }

                if (dr.HasRows)
                {
                    lblNoRecordOpportunities.Visible = false;
                    // Add the search results to the Opportunities DataGridView
                    while (dr.Read())
                    {
                        long opportunityId = DataReaderUtils.GetInt64OrNull(dr, 0); 
                        string opportunityName = DataReaderUtils.GetStringOrNull(dr, 1);
                        string amount = DataReaderUtils.GetDecimalOrNull(dr, 2);
                        string stage = DataReaderUtils.GetStringOrNull(dr, 3);
                        // Probability is read as an int. Amount and closing date are read through
                        // helpers that return strings, so the grid receives display text for them
                        // rather than numeric or date values.
                        int probabilityPercentage = DataReaderUtils.GetInt32OrNull(dr, 4);
                        string closingDate = DataReaderUtils.GetDateTimeOrNull(dr, 5);
                        string type = DataReaderUtils.GetStringOrNull(dr, 6);
                        string editButtonText = "Edit"; // editButtonText and deleteButtonText are used to display as Text for Image columns (Merging of Image column)
                        string deleteButtonText = "Del";

                        // Nine values by position: two button texts, then id, name, amount, stage,
                        // probability, closing date and type.
                        dgvOpportunities.Rows.Add(editButtonText, deleteButtonText, opportunityId, opportunityName, 
                                                  amount, stage, probabilityPercentage, closingDate, type);
                    }
                }
                else
                {
                    // Both the label and the console note are driven by HasRows. Rows that do
                    // exist but hold NULLs still count as rows.
                    lblNoRecordOpportunities.Visible = true;
                    Console.WriteLine("No rows found for AccountId = " + accountId);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        private void populatePaymentReceivedData(long invoiceNumber)
        {
            // The query selects six columns. Payments whose PaymentMethodId has no match still
            // appear because of the left join, with a NULL PaymentMethod.
            string paymentReceivedQuery = "select p.PaymentId,p.InvoiceNumber, p.PaymentDate, p.ReferenceNumber," +
                                          "pm.Method As PaymentMethod, p.AmountReceived As Amount  " +
                                          "from Payments p left outer join PaymentMethod pm on p.PaymentMethodId = pm.Id " +
                                          "where p.InvoiceNumber = " + invoiceNumber;
            // rowNumber is a display counter that starts at 0 and is incremented before each row
            // is added. Three payments show as 1, 2 and 3, in whatever order the query returns
            // them, since there is no ORDER BY.
            int rowNumber = 0;
            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand sqlCommand = new SqlCommand(paymentReceivedQuery, conn);
                conn.Open();
                sqlCommand.CommandType = CommandType.Text;
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvPaymentReceived.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvPaymentReceived.Rows.RemoveAt(0);
                    };
                }

                if (dr.HasRows)
                {
                    lblNoRecordPaymentReceived.Visible = false;
                    while (dr.Read())
                    {
                        // Ordinal 1, InvoiceNumber, is never read. The grid gets the method's
                        // invoiceNumber argument instead, which the WHERE clause makes equal to
                        // the stored value.
                        long paymentId = DataReaderUtils.GetInt64OrNull(dr, 0);
                        string paymentDate = DataReaderUtils.GetDateTimeOrNull(dr, 2);
                        rowNumber++;
                        string referenceNumber = DataReaderUtils.GetStringOrNull(dr, 3);
                        string paymentMethod = DataReaderUtils.GetStringOrNull(dr, 4);
                        string amount = DataReaderUtils.GetDecimalOrNull(dr, 5);
                        string editButtonText = "Edit"; // editButtonText and deleteButtonText are used to display as Text for Image columns (Merging of Image column)
                        string removeButtonText = "Remove";
                        string printButtonText = "Print";

                        // Ten values by position: Edit, Remove and Print texts, then payment id,
                        // invoice number, date, the running row number, reference, method and
                        // amount.
                        dgvPaymentReceived.Rows.Add(editButtonText, removeButtonText, printButtonText, paymentId, invoiceNumber, paymentDate, 
                                                    rowNumber, referenceNumber, paymentMethod, amount);
                    }
                }
                else
                {
                    lblNoRecordPaymentReceived.Visible = true;
                    Console.WriteLine("No rows found for InvoiceNumber = " + invoiceNumber);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        private void populateRefundHistoryData(long invoiceNumber)
        {
            // The inner join on UserAccount drops refunds whose CreatedBy has no user row. The
            // left join keeps refunds with no payment method. RefundedLineItemsXML is fetched only
            // to be turned into an id list.
            string refundHistoryQuery = "select rh.RefundNumber,rh.InvoiceNumber, rh.RefundAmount, rh.DateRefunded, " +
                "pm.Method As PaymentMethod , ua.FirstName + ' ' + ua.LastName As RefundedBy, rh.RefundedLineItemsXML " +
                "from RefundHistory rh " +
                " left outer join PaymentMethod pm on rh.PaymentMethodId = pm.Id " +
                " inner join UserAccount ua on ua.UserId = rh.CreatedBy " +
                "where rh.InvoiceNumber = " + invoiceNumber;
            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand sqlCommand = new SqlCommand(refundHistoryQuery, conn);
                conn.Open();
                sqlCommand.CommandType = CommandType.Text;
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvRefundHistory.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvRefundHistory.Rows.RemoveAt(0);
                    };
                }

                if (dr.HasRows)
                {
                    lblNoRecordRefundHistory.Visible = false;
                    while (dr.Read())
                    {
                        long refundNumber = DataReaderUtils.GetInt64OrNull(dr, 0);
                        // Unlike the payment list, the invoice number is taken from the row
                        // itself, although the WHERE clause makes it equal to the argument.
                        long invoiceNo = DataReaderUtils.GetInt64OrNull(dr, 1);
                        string refundAmount = DataReaderUtils.GetDecimalOrNull(dr, 2);
                        string dateRefunded = DataReaderUtils.GetDateTimeOrNull(dr, 3);
                        string paymentMethod = DataReaderUtils.GetStringOrNull(dr, 4);
                        string refundedBy = DataReaderUtils.GetStringOrNull(dr, 5);
                        string refundedLineItemsXML = DataReaderUtils.GetStringOrNull(dr, 6);
                        // The XML column is converted to text such as "5,9" for display. Malformed
                        // XML throws inside the helper, ends the fill through the catch block and
                        // leaves earlier rows in the grid.
                        string refundedLineItemIds = extractRefundedLineItemIds(refundedLineItemsXML);
                        string printButtonText = "Print";
                        // Eight values by position: the Print text, refund number, invoice number,
                        // amount, date, method, refunded-by name and the id list.
                        dgvRefundHistory.Rows.Add(printButtonText, refundNumber, invoiceNo, refundAmount, dateRefunded, paymentMethod, refundedBy, refundedLineItemIds);
                    }
                }
                else
                {
                    lblNoRecordRefundHistory.Visible = true;
                    Console.WriteLine("No rows found for InvoiceNumber = " + invoiceNumber);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Returns the LineItemId values found in a refund's XML as one comma-separated string. A
        /// null input, or XML with no matching elements, returns an empty string.
        /// </summary>
        private string extractRefundedLineItemIds(string refundedLineItemsXml)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, XmlDocument does not fetch external resources referenced from the
            // loaded text, such as an external DTD.
            doc.XmlResolver = null;
            string lineItemIds = "";
            if (refundedLineItemsXml != null)
            {
                // LoadXml throws an XmlException on text that is not well-formed XML. Nothing here
                // catches it, so it propagates to populateRefundHistoryData.
                doc.LoadXml(refundedLineItemsXml);

                // The path is absolute, so it is evaluated from the document root whatever node it
                // is called on. A root element with any name other than RefundedLineItems yields
                // an empty list.
                System.Xml.XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/RefundedLineItems//LineItemId");

                foreach (System.Xml.XmlNode node in nodeList)
                {
                    // SelectNodes("/RefundedLineItems//LineItemId") matches every LineItemId
                    // element under a root named RefundedLineItems, so each refunded line item
                    // gives one node. If its text is not an integer, Convert.ToInt64 throws a
                    // FormatException, which reaches the caller's catch block.
                    long LineItemId = Convert.ToInt64(node.InnerText);
                    // Each id is prefixed with a comma, so ids 5 and 9 build ",5,9". Because the
                    // text is parsed to a long first, an element holding " 7 " contributes "7".
                    lineItemIds = lineItemIds + "," + LineItemId;
                }
            }
            // The string starts with a comma only when at least one id was appended. TrimStart
            // then turns ",5,9" into "5,9", and an empty string passes through unchanged.
            if (lineItemIds.StartsWith(","))
            {
                lineItemIds = lineItemIds.TrimStart(',');
            }
            return lineItemIds;
        }

        private void populateCreditHistoryData(long invoiceNumber)
        {
            // The query returns six columns. A credit whose CreatedBy has no user row is omitted
            // by the inner join, while a missing credit source only yields a NULL CreditSource.
            string creditHistoryQuery = "select ch.CreditNumber,ch.InvoiceNumber, ch.CreditAmount, ch.DateCredited, " +
                                          "cs.Source As CreditSource , ua.FirstName + ' ' + ua.LastName As IssuedBy " +
                                          "from CreditHistory ch " +
                                          " left outer join CreditSource cs on ch.CreditSourceId = cs.Id " +
                                          " inner join UserAccount ua on ua.UserId = ch.CreatedBy " +
                                          "where ch.InvoiceNumber = " + invoiceNumber;
            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand sqlCommand = new SqlCommand(creditHistoryQuery, conn);
                conn.Open();
                sqlCommand.CommandType = CommandType.Text;
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvCreditHistory.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvCreditHistory.Rows.RemoveAt(0);
                    };
                }

                if (dr.HasRows)
                {
                    lblNoRecordCreditHistory.Visible = false;
                    while (dr.Read())
                    {
                        long creditNumber = DataReaderUtils.GetInt64OrNull(dr, 0);
                        long invoiceNo = DataReaderUtils.GetInt64OrNull(dr, 1);
                        string creditAmount = DataReaderUtils.GetDecimalOrNull(dr, 2);
                        string CreditDate = DataReaderUtils.GetDateTimeOrNull(dr, 3);
                        string creditSource = DataReaderUtils.GetStringOrNull(dr, 4);
                        string issuedBy = DataReaderUtils.GetStringOrNull(dr, 5);
                        // This grid has no button columns, so the six values start directly with
                        // the credit number, in query column order.
                        dgvCreditHistory.Rows.Add(creditNumber,invoiceNo,creditAmount,CreditDate, creditSource, issuedBy);
                    }
                }
                else
                {
                    lblNoRecordCreditHistory.Visible = true;
                    Console.WriteLine("No rows found for InvoiceNumber = " + invoiceNumber);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        private void populateExpenseHistoryData(long expenseNumber)
        {
            // Each history line's description has " by " and the creator's full name appended in
            // SQL, giving text like "Approved by Ann Lee". Under SQL Server's default null
            // handling, a NULL in any part makes the whole Description NULL. There is no ORDER BY.
            string expenseHistoryQuery =
                "select eh.Created As Date, eh.Description + ' by ' + ua.FirstName + ' ' + ua.LastName As Description " +
                "From ExpenseHistory eh inner join UserAccount ua on eh.CreatedBy = ua.UserId " +
                "where expenseNumber = " + expenseNumber;
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand sqlCommand = new SqlCommand(expenseHistoryQuery, conn);
                conn.Open();
                sqlCommand.CommandType = CommandType.Text;
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvExpenseHistory.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvExpenseHistory.Rows.RemoveAt(0);
                    };
                }

                if (dr.HasRows)
                {
                    lblNoRecordExpenseHistory.Visible = false;
                    while (dr.Read())
                    {
                        // Ordinal 0 is eh.Created, aliased as Date, and is read as a formatted
                        // date string. Ordinal 1 is the combined description.
                        string histroryDate = DataReaderUtils.GetDateTimeOrNull(dr, 0);
                        string historyDescription = DataReaderUtils.GetStringOrNull(dr, 1);

                        // Only two values per row: the date and the combined description.
                        dgvExpenseHistory.Rows.Add(histroryDate, historyDescription);
                    }
                }
                else
                {
                    lblNoRecordExpenseHistory.Visible = true;
                    Console.WriteLine("No rows found for ExpenseNumber = " + expenseNumber);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        private void populateTransactionsData(long accountId)
        {
            // Lists the account's invoices as transactions. The left join keeps invoices whose
            // status id has no match, with a NULL Status.
            string transactionsQuery = "select inv.TransactionDate As Date,inv.InvoiceNumber, inv.GrandTotal As Amount, " +
                                          "inv.BalanceDue,ts.Status  " +
                                          " from Invoice inv left outer join TransactionStatus ts on inv.TransactionStatusId = ts.Id " +
                                          "where inv.accountId = " + accountId;
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand sqlCommand = new SqlCommand(transactionsQuery, conn);
                conn.Open();
                sqlCommand.CommandType = CommandType.Text;
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvTransactions.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvTransactions.Rows.RemoveAt(0);
                    };
                }

                // This list has no "no record" label. An empty result leaves the cleared grid
                // empty and only writes to the console.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        string date = DataReaderUtils.GetDateTimeOrNull(dr, 0);
                        long invoiceNumber = DataReaderUtils.GetInt64OrNull(dr, 1);
                        string amount = DataReaderUtils.GetDecimalOrNull(dr, 2);
                        string balanceDue = DataReaderUtils.GetDecimalOrNull(dr, 3);
                        string status = DataReaderUtils.GetStringOrNull(dr, 4);

                        // Five values by position: date, invoice number, amount, balance due and
                        // status. Amount and balance due arrive as strings from the decimal
                        // helper.
                        dgvTransactions.Rows.Add(date, invoiceNumber, amount, balanceDue, status);
                    }
                }
                else
                {
                    Console.WriteLine("No rows found for AccountId = " + accountId);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        private void populateRecentInvoiceActivitiesDataByAccountId(long accountId)
        {
            // Takes activities for every invoice of the account, newest first. The subquery joins
            // Account, so only invoices whose AccountId has an Account row are included. Details
            // is cast to varchar(max) before " by " and the owner's name are appended.
            string invoiceActivitiesQuery = "select ia.InvoiceNumber,ia.DateCreated As Date, " +
                "cast(ia.Details as varchar(max)) + ' by ' + ua.FirstName + ' ' + ua.LastName As Details " +
                "from InvoiceActivities ia inner join UserAccount ua on ia.InvoiceActivityOwner = ua.UserId " +
                "where ia.invoiceNumber in ( " +
                "select inv.InvoiceNumber from Invoice inv " +
                "inner join Account a on inv.AccountId = a.AccountId " +
                "where inv.AccountId = " + accountId +
                ") order by ia.DateCreated desc; ";
            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand sqlCommand = new SqlCommand(invoiceActivitiesQuery, conn);
                conn.Open();
                sqlCommand.CommandType = CommandType.Text;
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvRecentInvoiceActivities.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvRecentInvoiceActivities.Rows.RemoveAt(0);
                    };
                }

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        long invoiceNumber = DataReaderUtils.GetInt64OrNull(dr, 0);
                        string date = DataReaderUtils.GetDateTimeOrNull(dr, 1);
                        string details = DataReaderUtils.GetStringOrNull(dr, 2);

                        // Three values per row: invoice number, date and the combined details
                        // text, in the query's newest-first order.
                        dgvRecentInvoiceActivities.Rows.Add(invoiceNumber, date, details);
                    }
                }
                else
                {
                    Console.WriteLine("No rows found for AccountId = " + accountId);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        private void populateRecentInvoiceActivitiesDataByInvoiceNumber(long invoiceNumber)
        {

            // Each result row is one ready-made line of text: the creation date cast to text, the
            // details, " by " and the owner's full name. The date's text form is whatever SQL
            // Server's default conversion produces.
            string invoiceActivitiesQuery = "select cast(ia.DateCreated as varchar(max)) + ' ' + " +
                                            "cast(ia.Details as varchar(max)) + ' by ' + ua.FirstName + ' ' + ua.LastName As Details " +
                                            "from InvoiceActivities ia inner join UserAccount ua on ia.InvoiceActivityOwner = ua.UserId " +
                                            " where ia.InvoiceNumber = " + invoiceNumber + 
                                            " order by ia.created desc ";
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand sqlCommand = new SqlCommand(invoiceActivitiesQuery, conn);
                conn.Open();
                sqlCommand.CommandType = CommandType.Text;
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the timeline view
                int rowCount = flpInvoiceActivities.Controls.Count;
                // The target is a FlowLayoutPanel rather than a grid, so clearing its Controls
                // collection in one call replaces the row-by-row removal used elsewhere.
                if (rowCount > 0)
                {
                    flpInvoiceActivities.Controls.Clear();
                }
                // The heading label is added before the result is checked, so after a successful
                // query the panel shows "Recent Activities:" even when there are no activities.
                Label lblFirst = new Label();
                lblFirst.Text = "Recent Activities:";
                flpInvoiceActivities.Controls.Add(lblFirst);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        string details = DataReaderUtils.GetStringOrNull(dr, 0);
                        // Each activity becomes its own read-only TextBox, 490 pixels wide. The
                        // panel arranges them one after another in the order read.
                        TextBox txtDetail = new TextBox();
                        txtDetail.Width = 490;
                        txtDetail.ReadOnly = true;
                        txtDetail.Text = details;
                        flpInvoiceActivities.Controls.Add(txtDetail);
                    }
                }
                else
                {
                    Console.WriteLine("No rows found for Invoice Number = " + invoiceNumber);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        private void populateContactOpportunitiesData(long contactId)
        {

            // Selects the same seven columns as the account opportunities query, but matches on
            // DefaultRoleContactId. It fills the same dgvOpportunities grid and
            // lblNoRecordOpportunities label, so the column layout must stay identical.
            string contactOpportunitiesQuery = "select o.OpportunityId, o.OpportunityName, o.Amount, s.Stage, o.ProbabilityPercentage, o.ClosingDate,ot.Type " +
                                               "from Opportunity o left outer join Stage s on o.StageId = s.Id " +
                                               " left outer join OpportunityType ot on o.OpportunityTypeId = ot.Id " +
                                               " where o.DefaultRoleContactId = " + contactId;
            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand sqlCommand = new SqlCommand(contactOpportunitiesQuery, conn);
                conn.Open();
                sqlCommand.CommandType = CommandType.Text;
                // As elsewhere, the query runs before the grid is emptied, so a failed query
                // leaves the earlier opportunities visible.
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvOpportunities.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvOpportunities.Rows.RemoveAt(0);
                    };
                }

                if (dr.HasRows)
                {
                    lblNoRecordOpportunities.Visible = false;
                    while (dr.Read())
                    {
                        long opportunityId = DataReaderUtils.GetInt64OrNull(dr, 0);                        
                        string opportunityName = DataReaderUtils.GetStringOrNull(dr, 1);
                        string amount = DataReaderUtils.GetDecimalOrNull(dr, 2);
                        string stage = DataReaderUtils.GetStringOrNull(dr, 3);
                        int probabilityPercentage = DataReaderUtils.GetInt32OrNull(dr, 4);
                        string closingDate = DataReaderUtils.GetDateTimeOrNull(dr, 5);
                        string type = DataReaderUtils.GetStringOrNull(dr, 6);
                        string editButtonText = "Edit"; // editButtonText and deleteButtonText are used to display as Text for Image columns (Merging of Image column)
                        string deleteButtonText = "Del";

                        // Same nine-value order as populateAccountOpportunitiesData, since both
                        // write to one grid.
                        dgvOpportunities.Rows.Add(editButtonText, deleteButtonText, opportunityId, opportunityName,
                                                  amount, stage, probabilityPercentage, closingDate, type);
                    }
                }
                else
                {
                    // An empty result shows the label but, unlike the account version, writes
                    // nothing to the console.
                    lblNoRecordOpportunities.Visible = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }



        /// <summary>
        /// Populates the LeadCampaigns data in the DataGridView
        /// </summary>
        private void populateLeadCampaignsData(long leadId)
        {
            // A membership appears only when its member status row exists; a campaign without a
            // status or type still shows, as in the contact's list.
            string leadCampaignQuery = "select cm.MemberId ,c.CampaignId, c.CampaignName, cs.Status, ct.Type, c.StartDate, c.EndDate, " +
              "c.ExpectedRevenue, c.BudgetedCost, ms.Status As MemberStatus " +
              "from Campaign c inner join CampaignMember cm on c.CampaignId = cm.CampaignId " +
              "left outer join CampaignStatus cs on c.StatusID = cs.Id " +
              "left outer join CampaignType ct on c.TypeId = ct.Id " +
              "inner join MemberStatus ms on cm.MemberStatusId = ms.Id " +
              "where cm.LeadId = " + leadId;

            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand sqlCommand = new SqlCommand(leadCampaignQuery, conn);
                conn.Open();
                sqlCommand.CommandType = CommandType.Text;
                // The reader is opened before the grid is cleared, so an error here leaves the
                // previous campaigns listed.
                SqlDataReader dr = sqlCommand.ExecuteReader();

                // Remove any existing rows from the DataGridView
                int rowCount = dgvCampaigns.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        dgvCampaigns.Rows.RemoveAt(0);
                    };
                }

                if (dr.HasRows)
                {
                    lblNoRecordCampaigns.Visible = false;
                    while (dr.Read())
                    {
                        // Ordinal 0 is the CampaignMember row's MemberId, kept in the grid next to
                        // the campaign id. Each row therefore carries both the membership id and
                        // the campaign id.
                        long leadsCampaignMemberId = DataReaderUtils.GetInt64OrNull(dr, 0);
                        long campaignId = DataReaderUtils.GetInt64OrNull(dr, 1);
                        string campaignName = DataReaderUtils.GetStringOrNull(dr, 2);
                        string campaignStatus = DataReaderUtils.GetStringOrNull(dr, 3);
                        string campaignType = DataReaderUtils.GetStringOrNull(dr, 4);
                        string startDate = DataReaderUtils.GetDateTimeOrNull(dr, 5);
                        string endDate = DataReaderUtils.GetDateTimeOrNull(dr, 6);
                        // Expected revenue and budgeted cost come back as strings from the decimal
                        // helper, and the start and end dates come back as strings from the date
                        // helper.
                        string expectedRevenue = DataReaderUtils.GetDecimalOrNull(dr, 7);
                        string budgetedCost = DataReaderUtils.GetDecimalOrNull(dr, 8);
                        string memberStatus = DataReaderUtils.GetStringOrNull(dr, 9);
                        string editButtonText = "Edit"; // editButtonText and removeButtonText are used to display as Text for Image columns (Merging of Image column)
                        string removeButtonText = "Remove";
                        // Twelve values by position: Edit and Remove texts, member id, campaign
                        // id, name, campaign status, type, start and end dates, expected revenue,
                        // budgeted cost and member status.
                        dgvCampaigns.Rows.Add(editButtonText, removeButtonText, leadsCampaignMemberId, campaignId, campaignName,
                                              campaignStatus, campaignType, startDate, endDate, expectedRevenue, budgetedCost, memberStatus);
                    }
                }
                else
                {
                    // The label is shown and the lead id logged. The grid was already emptied
                    // above, so memberships from a previously shown lead do not remain.
                    lblNoRecordCampaigns.Visible = true;
                    Console.WriteLine("No rows found for LeadId = " + leadId);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }
    }
}
