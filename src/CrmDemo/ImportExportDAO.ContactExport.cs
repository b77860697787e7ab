/*
 * Exports every row of the Contact table and all rows of LeadSource into a new Excel workbook
 * through COM interop, one sheet each, then saves it under the export path and offers to open it.
 * Each query opens the shared conn field, passes its reader to populateSpreadsheet and closes both
 * in a finally block, so the second query starts with a fresh connection. A failed query is shown
 * in a message box and does not stop the export, so the workbook can still be saved with an
 * unfilled sheet. Excel is quit and released after saving, even when SaveAs throws.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Excel;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace CrmDemo
{
    static partial class ImportExportDAO
    {

        public static void exportAllContacts()
        {
            Microsoft.Office.Interop.Excel.Application exlApp = new Microsoft.Office.Interop.Excel.Application();
            Workbook exlWBook = exlApp.Workbooks.Add(Missing.Value);
            Worksheet exlWsheet1 = null;
            Worksheet exlWsheet2 = null;

            exlWsheet1 = exlWBook.Sheets[1];
            // The sheet fetched by index is replaced by whichever sheet is active in the new
            // workbook, and that sheet is the one named "Contacts".
            exlWsheet1 = exlWBook.ActiveSheet;
            exlWsheet1.Name = "Contacts";
            SqlDataReader reader = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand command = new SqlCommand("select LeadSourceId, AccountId, VendorId,"
                    + "Prefix, FirstName, LastName, Title, Email, Department, Phone, HomePhone, OtherPhone, "
                    + "Cell, Fax, DateOfBirth, Assistant, AsstPhone, ReportsTo, EmailOptOut, SkypeId, "
                    + "AddToQuickBooks, SecondaryEmail, " +
                    " MailingStreet, MailingCity, MailingState, MailingZip, MailingCountry,"
                    + "OtherStreet, OtherCity, OtherState, OtherZip, OtherCountry, Description" +
                    " from Contact", conn);

                command.CommandType = CommandType.Text;
                reader = command.ExecuteReader();
                populateSpreadsheet(reader, exlWsheet1);
                ((Microsoft.Office.Interop.Excel.Range)exlWsheet1.Cells[1, ImportExportDAO.IMPORT_CASE_COLUMNS_COUNT]).EntireColumn.AutoFit();
                // Only cell (1,6) gets a red font and only cell (1,1) a green fill.
                exlWsheet1.Cells[1, 6].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
                exlWsheet1.Cells[1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Green);
            }
            catch (Exception e)
            {
                // The error is swallowed after being shown, so the method goes on to build the
                // LeadSource sheet.
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn != null)
                    conn.Close();
            }
            // A second sheet is added after the last one when the new workbook has only one.
            if (exlWBook.Sheets.Count < 2)
                exlWBook.Sheets.Add(Missing.Value, exlWBook.Sheets[exlWBook.Sheets.Count], Missing.Value, Missing.Value);
            // Index 2 is safe here because a sheet was added above whenever the workbook had fewer
            // than two.
            exlWsheet2 = exlWBook.Sheets[2];
            exlWsheet2.Name = "LeadSource";
            exlWsheet2.Tab.Color = ColorTranslator.ToOle(Color.Green);
            reader = null;
            try
            {
                // The connection from the contacts query was closed in its finally before this
                // reassignment. This connection is closed below.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                // Rows come back ordered by Id, with every column the table defines.
                SqlCommand command = new SqlCommand("select * from LeadSource order by Id", conn);
                command.CommandType = CommandType.Text;
                reader = command.ExecuteReader();
                populateSpreadsheet(reader, exlWsheet2);
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn != null)
                    conn.Close();
            }
            // The contacts sheet is selected again so it is the active sheet when the file is
            // saved.
            exlWsheet1.Select(Missing.Value);
            String subfileName = "Contacts_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            // ExportDataPath is joined by plain concatenation, so the setting must already end
            // with a directory separator or the name runs into the last folder.
            String finalFileName = CrmDemo.Properties.Settings.Default.ExportDataPath + subfileName;
            try
            {
                // There is no catch here, so a failed save propagates after the finally block has
                // quit Excel, and the open prompt is never shown.
                exlWBook.SaveAs(finalFileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            finally
            {
                if (exlApp != null)
                {
                    exlApp.Quit();
                    NAR(exlApp);
                }
                // Collecting and running finalizers twice lets the runtime release COM wrappers
                // still referenced from locals such as the workbook and sheets.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }


            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The data has been exported to location: " + finalFileName + ". Do you want to open it?",
            "Export", System.Windows.Forms.MessageBoxButtons.YesNo);
            // Only a Yes answer opens the saved file; No simply returns.
            if (dialogResult == DialogResult.Yes)
            {
                openFile(finalFileName);
            }
            return;
        }
        


    }
}
