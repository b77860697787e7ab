/*
 * Exports the Solution table and the SolutionStatus table into two worksheets of a new Excel
 * workbook through COM interop, saves it in the configured export folder, shuts Excel down and
 * offers to open the file. Each query block reuses the shared static conn field, fills its sheet
 * through populateSpreadsheet and closes the reader and connection in its finally. A failed query
 * is only reported in a message box, so the workbook is still built and saved.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;

namespace CrmDemo
{
    static partial class ImportExportDAO
    {
        /// <summary>
        /// This method export all solutions from RapidCRM to an external MS Excel file
        /// </summary>
        public static void exportAllSolutions()
        {
            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook xlWorkBook = xlApp.Workbooks.Add();
            Excel.Worksheet xlWorkSheet = null;
            Excel.Worksheet xlWorkSheet2 = null;
            xlWorkSheet = xlWorkBook.Sheets[1];
            // The active sheet of the new workbook becomes the Solutions sheet, so the second
            // assignment decides which sheet is used.
            xlWorkSheet = xlWorkBook.ActiveSheet;
            xlWorkSheet.Name = "Solutions";
            SqlDataReader reader = null;            
            try
            {
                // conn is a class-level field that is reassigned here and again for the status
                // query, so each block must close it before the next block opens it.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("Select SolutionTitle,StatusId,ProductId,Published,Question,Answer From Solution", conn);
                cmd.CommandType = CommandType.Text;
                reader = cmd.ExecuteReader();
                populateSpreadsheet(reader, xlWorkSheet);
                xlWorkSheet.Cells[1, 1].Font.Color = System.Drawing.Color.Red;
                xlWorkSheet.Cells[1, 5].Font.Color = System.Drawing.Color.Red;
                xlWorkSheet.Cells[1, 6].Font.Color = System.Drawing.Color.Red;
                xlWorkSheet.Cells[1, 2].Interior.Color = System.Drawing.Color.Green;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // The second sheet is reached by index when there is one, else added after the previous
            // one; the status export runs even if the solutions query failed.
            xlWorkSheet2 = xlWorkBook.Sheets.Count >= 2 ? xlWorkBook.Sheets[2] : xlWorkBook.Worksheets.Add(Missing.Value, xlWorkSheet, Missing.Value, Missing.Value);
            xlWorkSheet2.Name = "Status";
            xlWorkSheet2.Tab.Color = System.Drawing.Color.Green;
            SqlDataReader reader2 = null;
            try
            {                
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from SolutionStatus order by Id", conn);
                cmd.CommandType = CommandType.Text;
                reader2 = cmd.ExecuteReader();
                populateSpreadsheet(reader2, xlWorkSheet2);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader2 != null)
                {
                    reader2.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // Selecting the Solutions sheet before saving makes the workbook open on that sheet
            // rather than on Status.
            xlWorkSheet.Select(System.Reflection.Missing.Value);
            // The name combines a time-based number with an extension chosen from the Xlsx
            // setting.
            String newFileName = "Solutions_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            // The folder setting is joined by plain concatenation, so it must already end with a
            // path separator.
            String path = Properties.Settings.Default.ExportDataPath + newFileName;
            try
            {
                // SaveAs has no catch, so a failed save propagates to the caller and the open
                // prompt is skipped, while the finally block still quits Excel.
                xlWorkBook.SaveAs(path, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            finally
            {
                if (xlApp != null)
                {
                    xlApp.Quit();

                    NAR(xlApp);
                }
                // The two collect and finalize passes let the COM wrappers still held for the
                // workbook and sheets be released, so the Excel process can exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // Only a Yes answer opens the saved file at the path shown in the message.
            DialogResult result1 = MessageBox.Show("The data has been exported to location: " + path + ". Do you want to open it?", "Export", MessageBoxButtons.YesNo);
            if (result1 == DialogResult.Yes)
            {
                openFile(path);
                
            }
            
        }
    }
}
