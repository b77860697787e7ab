namespace CrmDemo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.SqlClient;
    using System.Data;
    using System.Windows;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;


    using CrmDemo.DataModel.ImportData;
    using System.Drawing;


    /// <summary>
    /// This is the class for the export of spreadsheets through excel.
    /// </summary>
    static partial class ImportExportDAO
    {
        /// <summary>
        /// This method will create an Excel spread sheet as a template for the use of data import to the database
        /// </summary>
        public static void createExpensesTemplate()
        {
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook currentWorkBook = excelApp.Workbooks.Add();
            Microsoft.Office.Interop.Excel.Worksheet currentWorkSheet, expenseCategoryWorkSheet, dataTypes;

            //get the work sheet from the workbook
            currentWorkSheet = currentWorkBook.Sheets[1] as Microsoft.Office.Interop.Excel.Worksheet; //First work sheet
            // This replaces the reference taken on the line above. In a new workbook the active
            // sheet is the one that becomes "Expenses".
            currentWorkSheet = currentWorkBook.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet; //active work sheet
            currentWorkSheet.Name = "Expenses";

            SqlDataReader reader = null;
            try
            {
                //get the connection string and command object and open the connection. Then execute in either raw SQL or stored procedure and populate the SqlDataReader object
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("Select ExpenseDate,CategoryNameId,Amount,ReferenceNumber,Notes From Expense", conn);
                cmd.CommandType = CommandType.Text;

                // Only the column names of this reader are used, so the template headings follow
                // the Expense column list in the SELECT.
                reader = cmd.ExecuteReader();
                //create the Excel spreadsheet based off the SqlDataReader object returned
                populateSpreadsheet_TemplateHeader(reader, currentWorkSheet);
                (currentWorkSheet.Cells[1, 1] as Microsoft.Office.Interop.Excel.Range).EntireColumn.AutoFit();
                // The first three headings are marked red, and the second also gets a green fill.
                currentWorkSheet.Cells[1, 1].Font.Color = Color.Red;
                currentWorkSheet.Cells[1, 2].Font.Color = Color.Red;
                currentWorkSheet.Cells[1, 3].Font.Color = Color.Red;
                currentWorkSheet.Cells[1, 2].Interior.Color = Color.Green;
            }
            catch (Exception ex)
            {
                // Errors are only shown to the user. The method then carries on and still builds
                // the remaining sheets and saves the file, so the Expenses sheet may be left
                // without headings.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn != null)
                    conn.Close();
            }

            // Sheets is 1-based. The second sheet is used when the new workbook holds one;
            // otherwise it is added after the Expenses sheet.
            expenseCategoryWorkSheet = currentWorkBook.Sheets.Count >= 2
                ? currentWorkBook.Sheets[2] as Microsoft.Office.Interop.Excel.Worksheet
                : currentWorkBook.Worksheets.Add(Missing.Value, currentWorkSheet, Missing.Value, Missing.Value) as Microsoft.Office.Interop.Excel.Worksheet;
            expenseCategoryWorkSheet.Name = "ExpenseCategory";
            //Set the tab page color to Green
            expenseCategoryWorkSheet.Tab.Color = Color.Green;

            SqlDataReader readerCategory = null;
            try
            {
                //get the connection string and command object and open the connection. Then execute in either raw SQL or stored procedure and populate the SqlDataReader object
                conn = CrmDemo.CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from ExpenseCategory order by Id", conn);
                cmd.CommandType = CommandType.Text;

                readerCategory = cmd.ExecuteReader();
                //create the Excel spreadsheet based off the SqlDataReader object returned
                populateSpreadsheet(readerCategory, expenseCategoryWorkSheet);
                currentWorkSheet.Cells[1, 3].Font.Color = Color.Red;
            }
            catch (Exception ex)
            {
                // As above, a failed category query still produces a saved template, with an empty
                // ExpenseCategory sheet.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (readerCategory != null)
                    readerCategory.Close();
                if (conn != null)
                    conn.Close();
            }

            //add the data types sheet after the expense category sheet
            dataTypes = currentWorkBook.Worksheets.Add(Missing.Value, expenseCategoryWorkSheet, Missing.Value, Missing.Value);
            dataTypes.Name = "Data Types";
            addExpensesDataTypeSheet(dataTypes);

            // Selecting the Expenses sheet before saving makes it the sheet shown when the file is
            // opened.
            currentWorkSheet.Select(Missing.Value);

            string fileName = "ExpensesTemplate_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            // Plain concatenation, so ImportTemplatePath must already end with a path separator.
            string filePath = Properties.Settings.Default.ImportTemplatePath + fileName;
            try
            {
                // The file name includes the result of getTimeRandomNumber, so each run writes a
                // new file rather than reusing one name.
                currentWorkBook.SaveAs(filePath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            finally
            {
                // Quit runs in finally so the Excel instance is shut down even when SaveAs throws.
                // Without it a background Excel process would stay alive.
                if (excelApp != null)
                {
                    excelApp.Quit();

                    NAR(excelApp);
                }

                // Two collect and finalizer passes let the COM wrappers held by this method be
                // released, so the hidden Excel process can exit. The second pass catches objects
                // that only became collectable after the first round of finalizers ran.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            //ask the user if they want to open the file now?
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The data has been exported to location: " + filePath + ". Do you want to open it?", "Export", MessageBoxButtons.YesNo);

            // The file is opened only after it has been saved and Excel has been shut down, so the
            // new process does not compete with this instance for the file.
            if (dialogResult == DialogResult.Yes)
            {
                openFile(filePath);
            }
        }

        private static void openFile(string fileLocation)
        {
            Process excelProcess = new Process();
            excelProcess.StartInfo.FileName = fileLocation;
            // With UseShellExecute the path is handed to the shell, which opens it in the
            // application registered for its extension (.xlsx or .txt).
            excelProcess.StartInfo.UseShellExecute = true;
            ShellOpen.Start(excelProcess);
        }

        /// <summary>
        /// THis method will populate the excel spreadsheet with the data from the data reader
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="worksheet"></param>
        private static void populateSpreadsheet(SqlDataReader dr, Microsoft.Office.Interop.Excel._Worksheet worksheet)
        {
            //loop through all of the columns for the first row and populate the heading for the spreadsheet worksheet
            string colName = "";
            int i = 0;
            // Excel cells are 1-based, so column i of the reader goes to column i + 1. Example:
            // FieldCount 3 fills A1 to C1.
            for (; i < dr.FieldCount; i++)
            {
                colName = dr.GetName(i);
                worksheet.Cells[1, i + 1].Font.Bold = true;
                worksheet.Cells[1, i + 1] = colName;
            }
            // With an empty result only the heading row is written.
            if (dr.HasRows)
            {
                // Data starts at row 2 because row 1 holds the headings.
                int row = 2;
                string dataValue = "";
                while (dr.Read())
                {
                    for (i = 0; i < dr.FieldCount; i++)
                    {
                        // ToString turns DBNull into an empty string. Every value is written as
                        // text, not as a typed number or date.
                        dataValue = dr[i].ToString();
                        worksheet.Cells[row, i + 1] = dataValue;
                    }
                    row = row + 1;
                }
            }
        }

        /// <summary>
        /// This method will write the import report for the leads.
        /// </summary>
        /// <param name="failedRows">The leads that could not be imported</param>
        private static void createImportReport(List<Lead> failedRows, int passedRecords, String excelFileLocation)
        {
            // ImportDataPath must end with a separator. The name includes getTimeRandomNumber, so
            // each report gets its own file.
            string filePath = Properties.Settings.Default.ImportDataPath + "LeadsImportReport_" + StringUtils.getTimeRandomNumber() + Constants.TEXTFILE_EXTENSION;
            // The writer creates the file or overwrites it. Disposing it in finally flushes and
            // closes it even when a getter throws.
            System.IO.StreamWriter file = new System.IO.StreamWriter(filePath);
            try
            {
                //Add the excel file location
                file.WriteLine("Excel File Location: " + excelFileLocation);
                // Only the date is recorded, in the short date format of the current culture, with
                // no time of day.
                file.WriteLine("Date Imported: " + DateTime.Today.ToShortDateString());
                //Add the number of records saved
                file.WriteLine("Successfully Imported: " + passedRecords);
                //Add the number of records not saved
                file.WriteLine("Import Failed: " + failedRows.Count);
                // With no failures the report holds only the four summary lines.
                if (failedRows.Count > 0)
                {
                    file.WriteLine("Here are the failed rows");

                    string thisLine = "";
                    foreach (Lead thisLead in failedRows)
                    {
                        // Fields are tab separated on one line per failed row, so the report can
                        // be pasted into a spreadsheet.
                        thisLine = "RowNumber: " + thisLead.getRowNumber() + "\tCompany: " + thisLead.getCompnay() +
                            "\tFirstName: " + thisLead.getFirstName() +
                            "\tLastName: " + thisLead.getLastName() +
                            "\tTitle: " + thisLead.getTitle() +
                            "\tEmail: " + thisLead.getEmail();
                        file.WriteLine(thisLine);
                    }
                }
            }
            finally
            {
                file.Dispose();
            }

            //ask the user if they want to open the file
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The Leads Import Report has been saved to the location: " + filePath + ". Do you want to open it?", "Export", MessageBoxButtons.YesNo);

            // The prompt comes after Dispose, so the file is complete before it is opened.
            if (dialogResult == DialogResult.Yes)
            {
                openFile(filePath);
            }
        }


        /// <summary>
        /// Overloads are chosen by the element type of the failed list. Each writes the same
        /// summary block with its own row fields.
        /// </summary>
        private static void createImportReport(List<Contact> failedRows, int passedRecords, String excelFileLocation)
        {
            string filePath = Properties.Settings.Default.ImportDataPath + "ContactsImportReport_" + StringUtils.getTimeRandomNumber() + Constants.TEXTFILE_EXTENSION;
            System.IO.StreamWriter file = new System.IO.StreamWriter(filePath);
            try
            {
                file.WriteLine("Excel File Location: " + excelFileLocation);
                file.WriteLine("Date Imported: " + DateTime.Today.ToShortDateString());
                file.WriteLine("Successfully Imported: " + passedRecords);
                file.WriteLine("Import Failed: " + failedRows.Count);
                if (failedRows.Count > 0)
                {
                    file.WriteLine("Here are the failed rows");

                    string thisLine = "";
                    foreach (Contact thisLead in failedRows)
                    {
                        // A null reference inside a Contact getter stops the report here. The
                        // finally still closes the partly written file.
                        thisLine = "RowNumber: " + thisLead.getRowNumber() +
                            "\tLeadSourceId: " + thisLead.getLeadSourceId() +
                            "\tAccountId: " + thisLead.getAccountId() +
                            "\tFirstName: " + thisLead.getFirstName() +
                            "\tLastName: " + thisLead.getLastName();
                        file.WriteLine(thisLine);
                    }
                }
            }
            finally
            {
                file.Dispose();
            }

            //ask the user if they want to open the file
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The Contacts Import Report has been saved to the location: " + filePath + ". Do you want to open it?", "Report", MessageBoxButtons.YesNo);

            if (dialogResult == DialogResult.Yes)
            {
                openFile(filePath);
            }
        }

        //This function will create the Import Log for the accounts
        private static void createImportReport(List<Account> failedRows, int passedRecords, String excelFileLocation)
        {
            string filePath = Properties.Settings.Default.ImportDataPath + "AccountsImportReport_" + StringUtils.getTimeRandomNumber() + Constants.TEXTFILE_EXTENSION;
            System.IO.StreamWriter file = new System.IO.StreamWriter(filePath);
            try
            {
                file.WriteLine("Excel File Location: " + excelFileLocation);
                file.WriteLine("Date Imported: " + DateTime.Today.ToShortDateString());
                file.WriteLine("Successfully Imported: " + passedRecords);
                file.WriteLine("Import Failed: " + failedRows.Count);
                if (failedRows.Count > 0)
                {
                    file.WriteLine("Here are the failed rows");

                    string thisLine = "";
                    foreach (Account thisLead in failedRows)
                    {
                        thisLine = "RowNumber: " + thisLead.getRowNumber() +
                            "\tRatingId: " + thisLead.getRatingId() +
                            "\tAccountName: " + thisLead.getAccountName() +
                            "\tAccountSite: " + thisLead.getAccountSite() +
                            "\tPhone: " + thisLead.getPhone() +
                            "\tFax: " + thisLead.getFax();
                        file.WriteLine(thisLine);
                    }
                }
            }
            finally
            {
                file.Dispose();
            }

            //ask the user if they want to open the file
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The Accounts Import Report has been saved to the location: " + filePath + ". Do you want to open it?", "Report", MessageBoxButtons.YesNo);

            if (dialogResult == DialogResult.Yes)
            {
                openFile(filePath);
            }
        }

        /// <summary>
        /// The same report layout, with opportunity fields per failed row.
        /// </summary>
        private static void createImportReport(List<Opportunity> failedRows, int passedRecords, String excelFileLocation)
        {
            string filePath = Properties.Settings.Default.ImportDataPath + "OpportunitiesImportReport_" + StringUtils.getTimeRandomNumber() + Constants.TEXTFILE_EXTENSION;
            System.IO.StreamWriter file = new System.IO.StreamWriter(filePath);
            try
            {
                file.WriteLine("Excel File Location: " + excelFileLocation);
                file.WriteLine("Date Imported: " + DateTime.Today.ToShortDateString());
                file.WriteLine("Successfully Imported: " + passedRecords);
                file.WriteLine("Import Failed: " + failedRows.Count);
                if (failedRows.Count > 0)
                {
                    file.WriteLine("Here are the failed rows");

                    string thisLine = "";
                    foreach (Opportunity thisLead in failedRows)
                    {
                        thisLine = "RowNumber: " + thisLead.getRowNumber() +
                            "\tOpportunityName: " + thisLead.getOpportunityName() +
                            "\tAccountId: " + thisLead.getAccountId() +
                            "\tDefaultRoleContactId: " + thisLead.getDefaultRoleContactId() +
                            "\tOpportunityTypeId: " + thisLead.getOpportunityTypeId() +
                            "\tNextStep: " + thisLead.getNextStep();
                        file.WriteLine(thisLine);
                    }
                }
            }
            finally
            {
                file.Dispose();
            }

            //ask the user if they want to open the file
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The Opportunities Import Report has been saved to the location: " + filePath + ". Do you want to open it?", "Report", MessageBoxButtons.YesNo);

            if (dialogResult == DialogResult.Yes)
            {
                openFile(filePath);
            }
        }
    }
}
