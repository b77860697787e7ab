/*
 * Builds a new Excel workbook from four database queries and saves it under the configured export
 * folder. The opportunity rows go to the first sheet, which then gets column formatting, and the
 * OpportunityType, LeadSource and Stage tables each go to their own colored sheet placed after the
 * previous one. Each query reuses the class-level conn field, opening a fresh connection and
 * closing it with its reader in a finally block, so the queries run one after another. After
 * saving, Excel is quit and released before the user is offered to open the file.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;

namespace CrmDemo
{
    /// <summary>
    /// This class is responsible for the import and export of data.
    /// </summary>
    static partial class ImportExportDAO
    {
        /// <summary>
        /// Exports the pre-defined data to the excel file.
        /// This is a fairly generic method which caters to the pre-defined database tables, and the excel workbook schemas.
        /// </summary>
        public static void exportAllOpportunities()
        {
            // Starts Excel through COM; it is quit and released only in the finally around SaveAs,
            // after all four sheets are filled.
            Excel.Application excelApp = new Excel.Application();
            // Passing Missing.Value uses Excel's default template, so how many sheets the new
            // workbook starts with depends on Excel's settings, which is why the later sheets
            // check Sheets.Count.
            Excel.Workbook excelWorkbook = excelApp.Workbooks.Add(System.Reflection.Missing.Value);
            Excel.Worksheet excelWorksheet = null;
            Excel.Worksheet excelWorksheet1 = null;
            Excel.Worksheet excelWorksheet2 = null;
            Excel.Worksheet excelWorksheet3 = null;

            // Interop sheet collections are 1-based, so index 1 is the first sheet.
            excelWorksheet = excelWorkbook.Sheets[1];
            excelWorksheet = excelWorkbook.ActiveSheet;
            excelWorksheet.Name = "Opportunities";

            SqlDataReader reader = null;
            
            try
            {
                // conn is a field of the class rather than a local, and it is reassigned here and
                // again before each later query.
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand selectCommand = new SqlCommand(
                    "select OpportunityName, AccountId, DefaultRoleContactId, OpportunityTypeId, " +
                    "NextStep, LeadSourceId, Amount, ClosingDate, StageId, ProbabilityPercentage, " +
                    "ExpectedRevenue, Description " +
                    "from Opportunity ",
                    conn);
                selectCommand.CommandType = System.Data.CommandType.Text;

                reader = selectCommand.ExecuteReader();

                // populateSpreadsheet gets the open reader and must finish reading from it before
                // the finally below closes both the reader and the connection.
                populateSpreadsheet(reader, excelWorksheet);

                // Counting the select list from 1, column 8 is ClosingDate, so this sizes that
                // column to fit its contents.
                excelWorksheet.Cells[1, 8].EntireColumn.AutoFit();

                excelWorksheet.Cells[1, 1].Font.Color = Color.Red;

                excelWorksheet.Cells[1, 2].Font.Color = Color.Red;

                excelWorksheet.Cells[1, 4].Interior.Color = Color.Green;

                excelWorksheet.Cells[1, 6].Interior.Color = Color.Gray;

                excelWorksheet.Cells[1, 9].Interior.Color = Color.Pink;

            }
            catch (Exception ex)
            {
                // The error is only shown and execution carries on, so the lookup sheets and the
                // save still happen even if this query fails, keeping whatever the Opportunities
                // sheet holds by then.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader != null) reader.Close();
                if (conn != null) conn.Close();
            }

            // Default sheets are reused where the new workbook has them; a missing one is added
            // after the previous sheet.
            excelWorksheet1 = excelWorkbook.Sheets.Count >= 2 ? excelWorkbook.Sheets[2] : excelWorkbook.Worksheets.Add(System.Reflection.Missing.Value, excelWorksheet, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            excelWorksheet1.Name = "Type";
            excelWorksheet1.Tab.Color = Color.Gray;

            SqlDataReader reader2 = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand selectCommand2 = new SqlCommand(
                    "select * from OpportunityType " +
                    "order by Id",
                    conn);
                selectCommand2.CommandType = System.Data.CommandType.Text;

                reader2 = selectCommand2.ExecuteReader();

                // Because the query uses select *, this sheet gets every column of
                // OpportunityType, with rows ordered by Id.
                populateSpreadsheet(reader2, excelWorksheet1);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader2 != null) reader2.Close();
                if (conn != null) conn.Close();
            }

            excelWorksheet2 = excelWorkbook.Sheets.Count >= 3 ? excelWorkbook.Sheets[3] : excelWorkbook.Worksheets.Add(System.Reflection.Missing.Value, excelWorksheet1, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            excelWorksheet2.Name = "LeadSource";
            excelWorksheet2.Tab.Color = Color.Green;

            SqlDataReader reader3 = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand selectCommand3 = new SqlCommand(
                    "select * from LeadSource " +
                    "order by Id",
                    conn);
                selectCommand3.CommandType = System.Data.CommandType.Text;

                reader3 = selectCommand3.ExecuteReader();

                populateSpreadsheet(reader3, excelWorksheet2);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader3 != null) reader3.Close();
                if (conn != null) conn.Close();
            }

            // Unlike the two sheets before it, this one is always added; the second argument is
            // the After position, placing it right after the LeadSource sheet.
            excelWorksheet3 = excelWorkbook.Worksheets.Add(
                System.Reflection.Missing.Value,
                excelWorksheet2,
                System.Reflection.Missing.Value,
                System.Reflection.Missing.Value);
            excelWorksheet3.Name = "Stage";
            excelWorksheet3.Tab.Color = Color.Pink;

            SqlDataReader reader4 = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand selectCommand3 = new SqlCommand(
                    "select * from Stage " +
                    "order by Id",
                    conn);
                selectCommand3.CommandType = System.Data.CommandType.Text;

                reader4 = selectCommand3.ExecuteReader();

                populateSpreadsheet(reader4, excelWorksheet3);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader4 != null) reader4.Close();
                // The connection is closed after each query, this last one included.
                if (conn != null) conn.Close();
            }

            // Selecting the first sheet before saving makes it the sheet shown when the file is
            // opened.
            excelWorksheet.Select(System.Reflection.Missing.Value);

            string fileName = "Opportunities_" + StringUtils.getTimeRandomNumber() +
                    StringUtils.getExcelExtension(CrmDemo.Properties.Settings.Default.Xlsx);
            // The folder setting and the file name are joined with no separator, so ExportDataPath
            // must end with one for the file to land inside that folder.
            string path = CrmDemo.Properties.Settings.Default.ExportDataPath + fileName;

            try
            {
                // xlNoChange keeps the workbook's access mode and every Missing.Value takes
                // Excel's default. This try has no catch, so a save error still quits Excel in the
                // finally, then propagates and skips the prompt below.
                excelWorkbook.SaveAs(path,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    Excel.XlSaveAsAccessMode.xlNoChange,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                System.Reflection.Missing.Value,
                System.Reflection.Missing.Value);
            }
            finally
            {
                if (excelApp != null)
                {
                    excelApp.Quit();
                    NAR(excelApp);
                }

                // The second collect-and-wait pass reclaims wrappers whose finalizers only ran
                // during the first pass, so no COM references to Excel are left alive.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            DialogResult result = MessageBox.Show(
                "The data has been exported to location: " + path + ". Do you want to open it?",
                "Export", MessageBoxButtons.YesNo);
            // Only a Yes answer opens the saved file, through openFile with the same path.
            if (result == DialogResult.Yes)
            {
                openFile(path);
            }
        }
    }
}
