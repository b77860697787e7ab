/*
 * Exports the Expense and ExpenseCategory tables into a new Excel workbook through Office interop,
 * one sheet each, then saves it under the configured export path and offers to open it. Each
 * query's SqlDataReader is handed to populateSpreadsheet while still open, and the reader and the
 * shared conn field are closed in a finally afterwards. Database errors are only shown in a
 * message box, and the export carries on. Excel is quit after saving whether or not the save
 * succeeds.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Drawing;
using System.Linq;



namespace CrmDemo
{
    static partial class ImportExportDAO
    { 
        
         //--------------------Export Expenses--------------


        public static void exportAllExpenses()
        {
            // Starts a separate Excel instance, which the finally after SaveAs quits and releases.
            Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
            object missing;
            Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add();
            Microsoft.Office.Interop.Excel._Worksheet worksheet = null;
            Microsoft.Office.Interop.Excel._Worksheet worksheet2 = null;
            worksheet = workbook.Sheets[1];
            worksheet = workbook.ActiveSheet;
            worksheet.Name = "Expenses";
            SqlDataReader myReader = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand myCommand = new SqlCommand("Select ExpenseDate,CategoryNameId,Amount,ReferenceNumber,Notes From Expense", conn);
                myCommand.CommandType = CommandType.Text;
                // The reader must stay open until populateSpreadsheet has consumed it, so closing
                // waits for the finally.
                myReader = myCommand.ExecuteReader();
                populateSpreadsheet(myReader , worksheet);
                ((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[1, 1]).EntireColumn.AutoFit();
                //----------------------------Format Worksheet--------------------
                worksheet.Cells[1, 1].Font.Color = System.Drawing.Color.Red;
                worksheet.Cells[1, 2].Font.Color = System.Drawing.Color.Red;
                worksheet.Cells[1, 3].Font.Color = System.Drawing.Color.Red;
                worksheet.Cells[1, 2].Interior.Color = System.Drawing.Color.Green;

            }
            catch (Exception ex)
            {
                // After an error the method still builds the category sheet and saves whatever was
                // written.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                // The reader is closed before the connection it reads from.
                if (myReader != null)
                    myReader.Close();
                if (conn != null)
                    conn.Close();
            }
             // Uses the second sheet of the new workbook, adding one if Excel is set to create
             // only one.
             worksheet2 = workbook.Sheets.Count > 1 ? workbook.Sheets[2] : workbook.Sheets.Add(After: workbook.Sheets[1]);
            worksheet2.Name = "ExpenseCategory";
            worksheet2.Tab.Color = System.Drawing.Color.Green;
            SqlDataReader myReader2 = null;
            try
            {
                // A second connection is opened here and closed in the finally below.
                conn = CrmDatabase.GetConnection();
                conn.Open();

                // Categories come out ordered by Id.
                SqlCommand myCommand = new SqlCommand("select * from ExpenseCategory order by Id" , conn);
                myCommand.CommandType = CommandType.Text;
                myReader2 = myCommand.ExecuteReader();
                populateSpreadsheet(myReader2, worksheet2);
 
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (myReader2 != null)
                    myReader2.Close();
                if (conn != null)
                   conn.Close();
            }
            // Reselects the Expenses sheet so it is the active one when the saved file is opened.
            worksheet.Select(Type.Missing);
            // The name joins a time-based value from StringUtils with an extension chosen by the
            // Xlsx setting, and ExportDataPath is prefixed by plain concatenation, so it must end
            // with a path separator.
            string fileName = "Expenses_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            string sFileName = Properties.Settings.Default.ExportDataPath + fileName;
            // Missing.Value leaves each optional SaveAs argument at Excel's default.
            missing = System.Reflection.Missing.Value;
            try
            {
                workbook.SaveAs(sFileName, missing, missing, missing, missing, missing,
                Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);
            }
            finally
            {
                if (excel != null)
                {
                    excel.Quit();
                    NAR(excel);
                }
                // Collecting twice, with a finalizer wait after each, lets unreferenced COM
                // wrappers be finalized so the Excel process can exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // Reached only after a successful save, because a SaveAs exception leaves the method
            // once the finally has run.
            DialogResult result2 = MessageBox.Show("The data has been exported to location: " + sFileName+ ". Do you want to open it?", "Export", MessageBoxButtons.YesNo);
            if (result2 == DialogResult.Yes)
            {
                openFile(sFileName);
            }

        }
    }
}
