/*
 * Loads leads, contacts and accounts from an Excel workbook into the CRM database, and writes
 * plain-text reports that list the rows that could not be saved. Each import method opens the
 * class-level conn connection and asks a reader for the rows of one entity type. It runs a
 * parameterized INSERT for each row on that connection, collects the rows whose insert throws,
 * closes the connection and shows a summary message. It then passes the failed rows and the
 * success count to a createImportReport overload chosen by the row type; that overload writes the
 * report file and offers to open it. The report overloads here cover products, vendors, cases,
 * solutions and expenses, and all share one layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using CrmDemo.DataModel;
using System.Windows.Forms;
using System.Windows;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;


namespace CrmDemo
{
    using CrmDemo.DataModel.ImportData;
    internal static partial class ImportExportDAO
    {

        /// <summary>
        /// Writes the product import report: a four-line header with the source workbook, today's
        /// date and the passed and failed counts, followed by one tab-separated line per failed
        /// row. passedRecords is written as received and is not checked against failedRows. The
        /// import methods in this class pass total minus failed, so 10 rows with 3 failures give
        /// "Successfully Imported: 7" and "Import Failed: 3".
        /// </summary>
        private static void createImportReport(List<CrmDemo.DataModel.ImportData.Product> failedRows, int passedRecords, string excelFileLocation)
        {
            String line;
            // The path is built by plain concatenation, so ImportDataPath needs its trailing
            // directory separator for the file to land inside that folder. For a setting ending in
            // Imports\ and a time-based number of 42, the result is
            // Imports\ProductsImportReport_42 followed by the text-file extension. If the folder
            // does not exist, the StreamWriter constructor throws DirectoryNotFoundException, and
            // nothing in this method catches it.
            string reportFileName = CrmDemo.Properties.Settings.Default.ImportDataPath + "ProductsImportReport_" + StringUtils.getTimeRandomNumber() + Constants.TEXTFILE_EXTENSION;
            // The using block disposes the writer, which flushes and closes the file before the
            // message box appears. The file is therefore complete and no longer held open when
            // openFile runs. A StreamWriter built from a path overwrites any existing file with
            // the same name.
            using (StreamWriter sw = new StreamWriter(reportFileName))
            {
                sw.WriteLine("Excel File Location: " + excelFileLocation);
                // DateTime.Today carries no time of day, and ToShortDateString uses the current
                // culture, so the date layout follows the user's regional settings.
                sw.WriteLine("Date Imported: " + DateTime.Today.ToShortDateString());
                sw.WriteLine("Successfully Imported: " + passedRecords);
                sw.WriteLine("Import Failed: " + failedRows.Count);
                // With no failures the report ends after the four header lines, so an import where
                // every row succeeded still produces a report file.
                if (failedRows.Count > 0)
                {
                    sw.WriteLine("Here are the failed rows");
                    foreach (CrmDemo.DataModel.ImportData.Product r in failedRows)
                    {
                        // Fields are joined with tabs, one failed row per line. RowNumber is
                        // whatever the reader stored for the entry, which lets the user find the
                        // spreadsheet line to correct. A null field concatenates as empty text
                        // rather than throwing.
                        line = "RowNumber: " + r.getRowNumber() + "\t" +
                            "ProductName: " + r.getProductName() + "\t" +
                            "ProductCode: " + r.getProductCode() + "\t" +
                            "ProductActive: " + r.isProductActive() + "\t" +
                            "VendorId: " + r.getVendorId() + "\t" +
                            "ManufacturerId: " + r.getManufacturerId();

                        sw.WriteLine(line);
                    }
                }
            }
            // System.Windows.Forms.MessageBox is written out in full because the file also imports
            // System.Windows, whose WPF MessageBox would make the short name ambiguous. The import
            // methods below use the WPF one for their summaries.
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The Products Import Report has been saved to the location: " + reportFileName + ". Do you want to open it?", "Report", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                // Only a Yes answer opens the file. No, or closing the box, leaves the report
                // saved and does nothing more.
                openFile(reportFileName);
            }
        }

        /// <summary>
        /// Vendor version of the report: same header, file handling and open prompt as the product
        /// report, with a VendorsImportReport_ file prefix and vendor contact fields in each
        /// failed-row line.
        /// </summary>
        private static void createImportReport(List<CrmDemo.DataModel.ImportData.Vendor> failedRows, int passedRecords, string excelFileLocation)
        {
            String line;
            string reportFileName = CrmDemo.Properties.Settings.Default.ImportDataPath + "VendorsImportReport_" + StringUtils.getTimeRandomNumber() + Constants.TEXTFILE_EXTENSION;
            using (StreamWriter sw = new StreamWriter(reportFileName))
            {
                sw.WriteLine("Excel File Location: " + excelFileLocation);
                sw.WriteLine("Date Imported: " + DateTime.Today.ToShortDateString());
                sw.WriteLine("Successfully Imported: " + passedRecords);
                sw.WriteLine("Import Failed: " + failedRows.Count);
                if (failedRows.Count > 0)
                {
                    sw.WriteLine("Here are the failed rows");
                    foreach (CrmDemo.DataModel.ImportData.Vendor r in failedRows)
                    {
                        line = "RowNumber: " + r.getRowNumber() + "\t" +
                            "VendorName: " + r.getVendorName() + "\t" +
                            "Phone: " + r.getPhone() + "\t" +
                            "Email: " + r.getEmail() + "\t" +
                            "Website: " + r.getWebsite() + "\t" +
                            "Category: " + r.getCategory();

                        sw.WriteLine(line);
                    }
                }
            }
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The Vendors Import Report has been saved to the location: " + reportFileName + ". Do you want to open it?", "Report", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                openFile(reportFileName);
            }
        }

        /// <summary>
        /// Case version of the report. Each failed-row line lists the case's product id and its
        /// type, status, origin and priority ids as numbers, not as readable names.
        /// </summary>
        private static void createImportReport(List<CrmDemo.DataModel.ImportData.Case> failedRows, int passedRecords, string excelFileLocation)
        {
            String line;
            string reportFileName = CrmDemo.Properties.Settings.Default.ImportDataPath + "CasesImportReport_" + StringUtils.getTimeRandomNumber() + Constants.TEXTFILE_EXTENSION;
            using (StreamWriter sw = new StreamWriter(reportFileName))
            {
                sw.WriteLine("Excel File Location: " + excelFileLocation);
                sw.WriteLine("Date Imported: " + DateTime.Today.ToShortDateString());
                sw.WriteLine("Successfully Imported: " + passedRecords);
                sw.WriteLine("Import Failed: " + failedRows.Count);
                if (failedRows.Count > 0)
                {
                    sw.WriteLine("Here are the failed rows");
                    foreach (CrmDemo.DataModel.ImportData.Case r in failedRows)
                    {
                        line = "RowNumber: " + r.getRowNumber() + "\t" +
                            "ProductId: " + r.getProductId() + "\t" +
                            "CaseTypeId: " + r.getCaseTypeId() + "\t" +
                            "CaseStatusId: " + r.getCaseStatusId() + "\t" +
                            "CaseOriginId: " + r.getCaseOriginId() + "\t" +
                            "CasePriorityId: " + r.getCasePriorityId();

                        sw.WriteLine(line);
                    }
                }
            }
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The Cases Import Report has been saved to the location: " + reportFileName + ". Do you want to open it?", "Report", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                openFile(reportFileName);
            }
        }

        /// <summary>
        /// Solution version of the report, written to a SolutionsImportReport_ file. The shorter
        /// Properties name resolves to the same CrmDemo.Properties settings from inside namespace
        /// CrmDemo.
        /// </summary>
        private static void createImportReport(List<CrmDemo.DataModel.ImportData.Solution> failedRows, int passedRecords, string excelFileLocation)
        {
            String line;
            string reportFileName = Properties.Settings.Default.ImportDataPath + "SolutionsImportReport_" + StringUtils.getTimeRandomNumber() + Constants.TEXTFILE_EXTENSION;
            using (StreamWriter sw = new StreamWriter(reportFileName))
            {
                sw.WriteLine("Excel File Location: " + excelFileLocation);
                sw.WriteLine("Date Imported: " + DateTime.Today.ToShortDateString());
                sw.WriteLine("Successfully Imported: " + passedRecords);
                sw.WriteLine("Import Failed: " + failedRows.Count);
                if (failedRows.Count > 0)
                {
                    sw.WriteLine("Here are the failed rows");
                    foreach (CrmDemo.DataModel.ImportData.Solution r in failedRows)
                    {
                        line = "RowNumber: " + r.getRowNumber() + "\t" +
                            "SolutionTitle: " + r.getSolutionTitle() + "\t" +
                            "StatusId: " + r.getStatusId() + "\t" +
                            "ProductId: " + r.getProductId() + "\t" +
                            "Published: " + r.getPublished() + "\t" +
                            "Question: " + r.getQuestion();

                        sw.WriteLine(line);
                    }
                }
            }
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The Solutions Import Report has been saved to the location: " + reportFileName + ". Do you want to open it?", "Report", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                openFile(reportFileName);
            }
        }

        /// <summary>
        /// Expense version of the report. Each failed-row line shows the date, category id, amount,
        /// reference number and notes as the row object's getters return them.
        /// </summary>
        private static void createImportReport(List<CrmDemo.DataModel.ImportData.Expense> failedRows, int passedRecords, string excelFileLocation)
        {
            String line;
            string reportFileName = Properties.Settings.Default.ImportDataPath + "ExpensesImportReport_" + StringUtils.getTimeRandomNumber() + Constants.TEXTFILE_EXTENSION;
            using (StreamWriter sw = new StreamWriter(reportFileName))
            {
                sw.WriteLine("Excel File Location: " + excelFileLocation);
                sw.WriteLine("Date Imported: " + DateTime.Today.ToShortDateString());
                sw.WriteLine("Successfully Imported: " + passedRecords);
                sw.WriteLine("Import Failed: " + failedRows.Count);
                if (failedRows.Count > 0)
                {
                    sw.WriteLine("Here are the failed rows");
                    foreach (CrmDemo.DataModel.ImportData.Expense r in failedRows)
                    {
                        line = "RowNumber: " + r.getRowNumber() + "\t" +
                            "ExpenseDate: " + r.getExpenseDate() + "\t" +
                            "CategoryNameId: " + r.getCategoryNameId() + "\t" +
                            "Amount: " + r.getAmount() + "\t" +
                            "ReferenceNumber: " + r.getReferenceNumber() + "\t" +
                            "Notes: " + r.getNotes();

                        sw.WriteLine(line);
                    }
                }
            }
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The Expenses Import Report has been saved to the location: " + reportFileName + ". Do you want to open it?", "Report", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                openFile(reportFileName);
            }
        }

        /// <summary>
        /// Imports every lead from the workbook at fileLocation. Rows are inserted one at a time
        /// with no transaction, so a failed row is only skipped, and rows inserted before it stay
        /// in the table. Nothing here checks for rows already present, so importing the same
        /// workbook again inserts its successful rows a second time; the failure message warns the
        /// user against that.
        /// </summary>
        public static void importLeads(string fileLocation)
        {
            // Created is filled by the server's CURRENT_TIMESTAMP, and Modified and ModifiedBy
            // start as NULL, so only the 25 columns before them take values from parameters. Each
            // @name here must match a parameter added below; a placeholder with no matching
            // parameter makes SQL Server reject every insert, and every row would end up failed.
            string strSQL = "INSERT INTO LEAD " +
            "(LeadOwnerId,Company,FirstName,LastName,Title,Email,Phone,Fax,Cell,Website,LeadSourceId,LeadStatusId,IndustryId,NoOfEmployees,AnnualRevenue,RatingId,EmailOptOut,SkypeId,SecondaryEmail,Street,City,State,Zip,Country,Description" +
            ", Created, Modified, ModifiedBy) VALUES " +
               "(@LeadOwnerId,@Company,@FirstName,@LastName,@Title,@Email,@Phone,@Fax,@Cell,@Website,@LeadSourceId,@LeadStatusId,@IndustryId,@NoOfEmployees,@AnnualRevenue,@RatingId,@EmailOptOut,@SkypeId,@SecondaryEmail,@Street,@City,@State,@Zip,@Country,@Description" +
               ", CURRENT_TIMESTAMP, null, null) ";

            // The connection is kept in the shared conn field, which all three import methods
            // overwrite. They must not overlap, or one would replace the field while another is
            // still inserting through it.
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
            }
            catch (Exception e)
            {
                // A failure to open is only shown to the user, and execution continues: the rows
                // are still read and each insert is still attempted. A command on a connection
                // that is not open throws, which the catches below turn into a failed row, so in
                // that case every row appears in the summary and the report.
                System.Windows.MessageBox.Show(e.Message);
            }
            // The workbook is read only after the connection attempt, so the connection stays open
            // while the spreadsheet is read as well as during the inserts.
            List<CrmDemo.DataModel.ImportData.Lead> leads = getAllLeads(fileLocation);
            List<CrmDemo.DataModel.ImportData.Lead> failedrows = new List<CrmDemo.DataModel.ImportData.Lead>();
            foreach (CrmDemo.DataModel.ImportData.Lead l in leads)
            {
                try
                {
                    // A new command is built for each row so that parameters from the previous row
                    // never carry over. Every command shares the one connection opened above.
                    SqlCommand objCommandObject = new SqlCommand(strSQL, conn);
                    // Every imported lead is owned by the current Constants.USERID, whatever the
                    // row itself contains.
                    objCommandObject.Parameters.Add("@LeadOwnerId", SqlDbType.Int).Value = Constants.USERID;
                    objCommandObject.Parameters.Add("@Company", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(l.getCompnay());
                    objCommandObject.Parameters.Add("@FirstName", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(l.getFirstName());
                    objCommandObject.Parameters.Add("@LastName", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(l.getLastName());
                    objCommandObject.Parameters.Add("@Title", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(l.getTitle());
                    objCommandObject.Parameters.Add("@Email", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(l.getEmail());
                    objCommandObject.Parameters.Add("@Phone", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(l.getPhone());
                    objCommandObject.Parameters.Add("@Fax", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(l.getFax());
                    objCommandObject.Parameters.Add("@Cell", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(l.getCell());
                    objCommandObject.Parameters.Add("@Website", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(l.getWebsite());
                    // Lookup ids go through the Int32 helper and the other fields through the
                    // general helper. The SqlDbType given with each parameter decides the type SQL
                    // Server receives.
                    objCommandObject.Parameters.Add("@LeadSourceId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(l.getLeadSourceId());
                    objCommandObject.Parameters.Add("@LeadStatusId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(l.getLeadStatusId());
                    objCommandObject.Parameters.Add("@IndustryId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(l.getIndustryId());
                    objCommandObject.Parameters.Add("@NoOfEmployees", SqlDbType.Int).Value = StringUtils.dbNullIfNull(l.getNumOfEmployees());
                    // SqlDbType.Money sends revenue as SQL Server money, which keeps four decimal
                    // places.
                    objCommandObject.Parameters.Add("@AnnualRevenue", SqlDbType.Money).Value = StringUtils.dbNullIfNull(l.getAnnualRevenue());
                    objCommandObject.Parameters.Add("@RatingId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(l.getRatingId());
                    objCommandObject.Parameters.Add("@EmailOptOut", SqlDbType.Bit).Value = StringUtils.dbNullIfNull(l.isEmailOptOut());
                    objCommandObject.Parameters.Add("@SkypeId", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(l.getSkypeId());
                    objCommandObject.Parameters.Add("@SecondaryEmail", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(l.getSecondaryEmail());
                    objCommandObject.Parameters.Add("@Street", SqlDbType.VarChar, 60).Value = StringUtils.dbNullIfNull(l.getStreet());
                    objCommandObject.Parameters.Add("@City", SqlDbType.VarChar, 40).Value = StringUtils.dbNullIfNull(l.getCity());
                    objCommandObject.Parameters.Add("@State", SqlDbType.VarChar, 25).Value = StringUtils.dbNullIfNull(l.getState());
                    objCommandObject.Parameters.Add("@Zip", SqlDbType.VarChar, IMPORT_OPPORTUNITY_COLUMNS_COUNT).Value = StringUtils.dbNullIfNull(l.getZip());
                    objCommandObject.Parameters.Add("@Country", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(l.getCountry());
                    objCommandObject.Parameters.Add("@Description", SqlDbType.Text).Value = StringUtils.dbNullIfNull(l.getDescription());

                    // CommandType.Text is already the SqlCommand default; setting it only makes
                    // the plain-SQL mode explicit.
                    objCommandObject.CommandType = CommandType.Text;
                    // ExecuteNonQuery sends the INSERT at once. Its returned row count is ignored,
                    // so success here only means that no exception was thrown.
                    objCommandObject.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    // The three catch clauses treat a database error, a connection-state error and
                    // any other exception alike: the row is recorded as failed and the loop moves
                    // on to the next row. The exception text is dropped, so the summary and the
                    // report show the row but not the reason it failed.
                    failedrows.Add(l);
                }
                catch (InvalidOperationException ex)
                {
                    failedrows.Add(l);
                }
                catch (Exception e)
                {
                    failedrows.Add(l);
                }
            }

            // conn is closed once after all rows, not after each row. The null check covers a
            // connection that was never created.
            if (conn != null)
            {
                conn.Close();
            }
            // The failure branch lists the failed rows through commaSeparatedValues. The success
            // branch quotes the total read from the sheet, so an empty workbook shows "All Leads
            // (0) ... imported".
            if (failedrows.Count > 0)
            {
                String temp = commaSeparatedValues(failedrows);
                System.Windows.MessageBox.Show("The following rows were not imported from excel spreadsheet: " + temp + " . Please enter data in the spreadsheet according to the template provided. Please do not import the records which have already been imported.");
            }
            else
            {
                System.Windows.MessageBox.Show("All Leads (" + leads.Count + ") in the spreadsheet have been successfully imported.");
            }
            // The report is written after the message box in both branches, so a report exists
            // even when every row succeeded. With 12 leads and 2 failures it records 10 passed and
            // 2 failed.
            createImportReport(failedrows, leads.Count - failedrows.Count, fileLocation);
        }

        /// <summary>
        /// Imports contacts the same way leads are imported: one CONTACT insert per spreadsheet row
        /// on the shared connection, with failures collected for the summary and the report.
        /// </summary>
        public static void importContacts(string fileLocation)
        {
            // 34 columns take values from parameters, listed in the same order as their
            // placeholders across three string pieces. Adding a column means adding it to both
            // lists and adding a matching parameter below.
            string strSQL = "INSERT INTO CONTACT " +
            "(ContactOwnerId,LeadSourceId,AccountId,VendorId,Prefix,FirstName,LastName,Title,Email,Department,Phone,HomePhone,OtherPhone,Cell,Fax,DateOfBirth," +
            "Assistant,AsstPhone,ReportsTo,EmailOptOut,SkypeId,AddToQuickBooks,SecondaryEmail,MailingStreet,MailingCity,MailingState,MailingZip,MailingCountry," +
            "OtherStreet,OtherCity,OtherState,OtherZip,OtherCountry,Description" +
            ", Created, Modified, ModifiedBy) VALUES " +
               "(@ContactOwnerId,@LeadSourceId,@AccountId,@VendorId,@Prefix,@FirstName,@LastName,@Title,@Email,@Department,@Phone,@HomePhone,@OtherPhone,@Cell,@Fax,@DateOfBirth," +
               "@Assistant,@AsstPhone,@ReportsTo,@EmailOptOut,@SkypeId,@AddToQuickBooks,@SecondaryEmail,@MailingStreet,@MailingCity,@MailingState,@MailingZip,@MailingCountry," +
               "@OtherStreet,@OtherCity,@OtherState,@OtherZip,@OtherCountry,@Description" +
               ", CURRENT_TIMESTAMP, null, null) ";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            // As with leads, the contacts are read and each insert is attempted even when opening
            // the connection failed above.
            List<CrmDemo.DataModel.ImportData.Contact> contacts = getAllContacts(fileLocation);
            List<CrmDemo.DataModel.ImportData.Contact> failedrows = new List<CrmDemo.DataModel.ImportData.Contact>();
            foreach (CrmDemo.DataModel.ImportData.Contact c in contacts)
            {
                try
                {
                    SqlCommand objCommandObject = new SqlCommand(strSQL, conn);
                    objCommandObject.Parameters.Add("@ContactOwnerId", SqlDbType.Int).Value = Constants.USERID;
                    objCommandObject.Parameters.Add("@LeadSourceId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(c.getLeadSourceId());
                    // AccountId and VendorId are sent as BigInt through the Int64 helper, unlike
                    // the Int32 lookup ids such as LeadSourceId.
                    objCommandObject.Parameters.Add("@AccountId", SqlDbType.BigInt).Value = StringUtils.dbNullIfNull_Int64(c.getAccountId());
                    objCommandObject.Parameters.Add("@VendorId", SqlDbType.BigInt).Value = StringUtils.dbNullIfNull_Int64(c.getVendorId());
                    objCommandObject.Parameters.Add("@Prefix", SqlDbType.VarChar, IMPORT_CASE_COLUMNS_COUNT).Value = StringUtils.dbNullIfNull(c.getPrefix());
                    objCommandObject.Parameters.Add("@FirstName", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getFirstName());
                    objCommandObject.Parameters.Add("@LastName", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getLastName());
                    objCommandObject.Parameters.Add("@Title", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getTitle());
                    objCommandObject.Parameters.Add("@Email", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(c.getEmail());
                    objCommandObject.Parameters.Add("@Department", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(c.getDepartment());
                    objCommandObject.Parameters.Add("@Phone", SqlDbType.VarChar, 20).Value = StringUtils.dbNullIfNull(c.getPhone());
                    objCommandObject.Parameters.Add("@HomePhone", SqlDbType.VarChar, 20).Value = StringUtils.dbNullIfNull(c.getHomePhone());
                    objCommandObject.Parameters.Add("@OtherPhone", SqlDbType.VarChar, 20).Value = StringUtils.dbNullIfNull(c.getOtherPhone());
                    objCommandObject.Parameters.Add("@Cell", SqlDbType.VarChar, 20).Value = StringUtils.dbNullIfNull(c.getCell());
                    objCommandObject.Parameters.Add("@Fax", SqlDbType.VarChar, 20).Value = StringUtils.dbNullIfNull(c.getFax());
                    // SqlDbType.Date keeps only the date part of the value the DateTime helper
                    // returns, so any time of day is not stored.
                    objCommandObject.Parameters.Add("@DateOfBirth", SqlDbType.Date).Value = StringUtils.dbNullIfNull_DateTime(c.getDateOfBirth());
                    objCommandObject.Parameters.Add("@Assistant", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getAssistant());
                    objCommandObject.Parameters.Add("@AsstPhone", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getAsstPhone());
                    objCommandObject.Parameters.Add("@ReportsTo", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getReportsTo());
                    objCommandObject.Parameters.Add("@EmailOptOut", SqlDbType.Bit).Value = StringUtils.dbNullIfNull(c.isEmailOptOut());
                    objCommandObject.Parameters.Add("@SkypeId", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getSkypeId());
                    // EmailOptOut and AddToQuickBooks are both sent as Bit through the general
                    // helper.
                    objCommandObject.Parameters.Add("@AddToQuickBooks", SqlDbType.Bit).Value = StringUtils.dbNullIfNull(c.isAddToQuickBooks());
                    objCommandObject.Parameters.Add("@SecondaryEmail", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(c.getSecondaryEmail());
                    objCommandObject.Parameters.Add("@MailingStreet", SqlDbType.VarChar, 60).Value = StringUtils.dbNullIfNull(c.getMailingStreet());
                    objCommandObject.Parameters.Add("@MailingCity", SqlDbType.VarChar, 40).Value = StringUtils.dbNullIfNull(c.getMailingCity());
                    objCommandObject.Parameters.Add("@MailingState", SqlDbType.VarChar, 25).Value = StringUtils.dbNullIfNull(c.getMailingState());
                    objCommandObject.Parameters.Add("@MailingZip", SqlDbType.VarChar, IMPORT_OPPORTUNITY_COLUMNS_COUNT).Value = StringUtils.dbNullIfNull(c.getMailingZip());
                    objCommandObject.Parameters.Add("@MailingCountry", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getMailingCountry());
                    objCommandObject.Parameters.Add("@OtherStreet", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getOtherStreet());
                    objCommandObject.Parameters.Add("@OtherCity", SqlDbType.VarChar, 40).Value = StringUtils.dbNullIfNull(c.getOtherCity());
                    objCommandObject.Parameters.Add("@OtherState", SqlDbType.VarChar, 25).Value = StringUtils.dbNullIfNull(c.getOtherState());
                    objCommandObject.Parameters.Add("@OtherZip", SqlDbType.VarChar, IMPORT_OPPORTUNITY_COLUMNS_COUNT).Value = StringUtils.dbNullIfNull(c.getOtherZip());
                    objCommandObject.Parameters.Add("@OtherCountry", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getOtherCountry());
                    objCommandObject.Parameters.Add("@Description", SqlDbType.Text).Value = StringUtils.dbNullIfNull(c.getDescription());

                    objCommandObject.CommandType = CommandType.Text;
                    objCommandObject.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    failedrows.Add(c);
                }
                catch (InvalidOperationException ex)
                {
                    failedrows.Add(c);
                }
                catch (Exception e)
                {
                    failedrows.Add(c);
                }
            }

            if (conn != null)
            {
                conn.Close();
            }
            if (failedrows.Count > 0)
            {
                String temp = commaSeparatedValues(failedrows);
                System.Windows.MessageBox.Show("The following rows were not imported from excel spreadsheet: " + temp + " . Please enter data in the spreadsheet according to the template provided. Please do not import the records which have already been imported.");
            }
            else
            {
                System.Windows.MessageBox.Show("All Contacts (" + contacts.Count + ") in the spreadsheet have been successfully imported.");
            }
            // As with leads, the report follows the summary message, and the passed count is
            // contacts read minus contacts failed.
            createImportReport(failedrows, contacts.Count - failedrows.Count, fileLocation);
        }

        /// <summary>
        /// Imports accounts with the same sequence as leads and contacts: per-row insert, failure
        /// collection, summary message, then report.
        /// </summary>
        public static void importAccounts(string fileLocation)
        {
            // 27 columns take values from parameters, plus the three audit columns. The
            // placeholder list is split across its strings at different points than the column
            // list, so compare names rather than string pieces when editing.
            string strSQL = "INSERT INTO ACCOUNT " +
            "(AccountOwnerId,RatingId,AccountName,AccountSite,Phone,Fax,ParentAccountId,Website,AccountNumber,TickerSymbol,AccountTypeId,OwnershipId,IndustryId" +
            ",Employees,AnnualRevenue,SICCode,BillingStreet,BillingCity,BillingState,BillingZip,BillingCountry,ShippingStreet,ShippingCity,ShippingState,ShippingZip," +
            "ShippingCountry,Description" +
            ", Created, Modified, ModifiedBy) VALUES " +
               "(@AccountOwnerId,@RatingId,@AccountName,@AccountSite,@Phone,@Fax,@ParentAccountId,@Website,@AccountNumber,@TickerSymbol,@AccountTypeId,@OwnershipId,@IndustryId,@Employees" +
               ",@AnnualRevenue,@SICCode,@BillingStreet,@BillingCity,@BillingState,@BillingZip,@BillingCountry,@ShippingStreet,@ShippingCity,@ShippingState,@ShippingZip,@ShippingCountry,@Description" +
               ", CURRENT_TIMESTAMP, null, null) ";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            List<CrmDemo.DataModel.ImportData.Account> accounts = getAllAccounts(fileLocation);
            List<CrmDemo.DataModel.ImportData.Account> failedrows = new List<CrmDemo.DataModel.ImportData.Account>();
            foreach (CrmDemo.DataModel.ImportData.Account c in accounts)
            {
                try
                {
                    SqlCommand objCommandObject = new SqlCommand(strSQL, conn);
                    // As with leads and contacts, the owner is always the current
                    // Constants.USERID.
                    objCommandObject.Parameters.Add("@AccountOwnerId", SqlDbType.Int).Value = Constants.USERID;
                    objCommandObject.Parameters.Add("@RatingId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(c.getRatingId());
                    objCommandObject.Parameters.Add("@AccountName", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getAccountName());
                    objCommandObject.Parameters.Add("@AccountSite", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getAccountSite());
                    objCommandObject.Parameters.Add("@Phone", SqlDbType.VarChar, IMPORT_CASE_COLUMNS_COUNT).Value = StringUtils.dbNullIfNull(c.getPhone());
                    objCommandObject.Parameters.Add("@Fax", SqlDbType.VarChar, IMPORT_CASE_COLUMNS_COUNT).Value = StringUtils.dbNullIfNull(c.getFax());
                    // ParentAccountId is sent as BigInt exactly as the row gives it. Nothing here
                    // checks that the parent account exists or was inserted earlier in the same
                    // run.
                    objCommandObject.Parameters.Add("@ParentAccountId", SqlDbType.BigInt).Value = StringUtils.dbNullIfNull_Int64(c.getParentAccountId());
                    objCommandObject.Parameters.Add("@Website", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(c.getWebsite());
                    objCommandObject.Parameters.Add("@AccountNumber", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getAccountNumber());
                    objCommandObject.Parameters.Add("@TickerSymbol", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getTickersymbol());
                    objCommandObject.Parameters.Add("@AccountTypeId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(c.getAccountTypeId());
                    objCommandObject.Parameters.Add("@OwnershipId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(c.getOwnershipId());
                    objCommandObject.Parameters.Add("@IndustryId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(c.getIndustryId());
                    objCommandObject.Parameters.Add("@Employees", SqlDbType.Int).Value = StringUtils.dbNullIfNull(c.getEmployees());
                    objCommandObject.Parameters.Add("@AnnualRevenue", SqlDbType.Money).Value = StringUtils.dbNullIfNull(c.getAnnualRevenue());
                    objCommandObject.Parameters.Add("@SICCode", SqlDbType.VarChar, IMPORT_OPPORTUNITY_COLUMNS_COUNT).Value = StringUtils.dbNullIfNull(c.getSICCode());
                    objCommandObject.Parameters.Add("@BillingStreet", SqlDbType.VarChar, 60).Value = StringUtils.dbNullIfNull(c.getBillingStreet());
                    objCommandObject.Parameters.Add("@BillingCity", SqlDbType.VarChar, 40).Value = StringUtils.dbNullIfNull(c.getBillingCity());
                    objCommandObject.Parameters.Add("@BillingState", SqlDbType.VarChar, 25).Value = StringUtils.dbNullIfNull(c.getBillingState());
                    objCommandObject.Parameters.Add("@BillingZip", SqlDbType.VarChar, IMPORT_OPPORTUNITY_COLUMNS_COUNT).Value = StringUtils.dbNullIfNull(c.getBillingZip());
                    objCommandObject.Parameters.Add("@BillingCountry", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getBillingCountry());
                    objCommandObject.Parameters.Add("@ShippingStreet", SqlDbType.VarChar, 60).Value = StringUtils.dbNullIfNull(c.getShippingStreet());
                    objCommandObject.Parameters.Add("@ShippingCity", SqlDbType.VarChar, 40).Value = StringUtils.dbNullIfNull(c.getShippingCity());
                    objCommandObject.Parameters.Add("@ShippingState", SqlDbType.VarChar, 25).Value = StringUtils.dbNullIfNull(c.getShippingState());
                    objCommandObject.Parameters.Add("@ShippingZip", SqlDbType.VarChar, IMPORT_OPPORTUNITY_COLUMNS_COUNT).Value = StringUtils.dbNullIfNull(c.getShippingZip());
                    objCommandObject.Parameters.Add("@ShippingCountry", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(c.getShippingCountry());
                    objCommandObject.Parameters.Add("@Description", SqlDbType.Text).Value = StringUtils.dbNullIfNull(c.getDescription());

                    objCommandObject.CommandType = CommandType.Text;
                    objCommandObject.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    failedrows.Add(c);
                }
                catch (InvalidOperationException ex)
                {
                    failedrows.Add(c);
                }
                catch (Exception e)
                {
                    failedrows.Add(c);
                }
            }

            if (conn != null)
            {
                conn.Close();
            }
            if (failedrows.Count > 0)
            {
                String temp = commaSeparatedValues(failedrows);
                System.Windows.MessageBox.Show("The following rows were not imported from excel spreadsheet: " + temp + " . Please enter data in the spreadsheet according to the template provided. Please do not import the records which have already been imported.");
            }
            else
            {
                System.Windows.MessageBox.Show("All Accounts (" + accounts.Count + ") in the spreadsheet have been successfully imported.");
            }
            // The passed count is accounts read minus accounts failed; for example, 5 read and
            // none failed records 5 passed and an empty failed list.
            createImportReport(failedrows, accounts.Count - failedrows.Count, fileLocation);
        }
    }
}
