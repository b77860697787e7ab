/*
 * Copies every row of the Vendor table and the GLAccount table, ordered by Id, into two worksheets
 * of a new Excel workbook through Office interop, saves the workbook under the configured export
 * path and offers to open it. Both queries share the conn field, which each finally block closes.
 * A query error is shown in a message box and the export still continues, so a sheet can end up
 * without data.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using CrmDemo;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace CrmDemo
{
    static partial class ImportExportDAO
    {
        public static void exportAllVendors()
        {

            Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
            Workbook wbook = excel.Workbooks.Add(System.Reflection.Missing.Value);
            Worksheet wsheet = null;
            Worksheet wsheet2 = null;

            wsheet = (Worksheet)wbook.Sheets[1];
            wsheet = (Worksheet)wbook.ActiveSheet;
            wsheet.Name = "Vendors";
            SqlDataReader dr = null;
            try
            {
                // The connection is fetched again here because the GLAccount query below reuses
                // the same field.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                String sql = "select VendorName,Phone,Email,Website,Category,GLAccountId,Street,City, State,Zip,Country,Description,Fax from Vendor ";
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                dr = cmd.ExecuteReader();
                populateSpreadsheet(dr, wsheet);
                // Only cell A1 gets red text and only cell F1 gets a blue fill.
                wsheet.Cells[1, 1].Font.Color = System.Drawing.Color.Red;
                wsheet.Cells[1, 6].Interior.Color = System.Drawing.Color.Blue;
            }
            catch (Exception e)
            {

                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                if (dr != null) dr.Close();
                if (conn != null) conn.Close();

            }
            // Sheet indexes are 1-based. A missing second sheet is added after the previous
            // one.
            wsheet2 = wbook.Sheets.Count >= 2 ? (Worksheet)wbook.Sheets[2] : (Worksheet)wbook.Worksheets.Add(Missing.Value, wsheet, Missing.Value, Missing.Value);
            wsheet2.Name = "GLAccount";
            wsheet2.Tab.Color = System.Drawing.Color.Blue;
            SqlDataReader dr2 = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                String sql = "select * from GLAccount order by Id";
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                dr2 = cmd.ExecuteReader();
                populateSpreadsheet(dr2, wsheet2);
            }
            catch (Exception e)
            {

                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {
                if (dr2 != null) dr2.Close();
                if (conn != null) conn.Close();

            }
            wsheet.Select(System.Reflection.Missing.Value);
            // The name is "Vendors_", then a value from getTimeRandomNumber, then an extension
            // chosen from the Xlsx setting.
            String myFileName = "Vendors_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            // Plain concatenation adds no separator, so ExportDataPath must end with one.
            String fileFullname = Properties.Settings.Default.ExportDataPath + myFileName;

            try
            {
                // A save failure is not caught here: the finally block still quits Excel, but the
                // exception then leaves the method and no prompt appears.
                wbook.SaveAs(fileFullname, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange,
                            Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            finally
            {
                if (excel != null)
                {
                    excel.Quit();
                    NAR(excel);
                }
                // The first collect queues finalizers for unreferenced interop wrappers. The
                // second collect, after waiting, reclaims what those finalizers freed, so the
                // Excel process can exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();

            }

            // The prompt appears only after Excel has been quit, so choosing Yes hands the saved
            // file to openFile.
            DialogResult dlgResult = System.Windows.Forms.MessageBox.Show("The data has been exported to location: " + fileFullname + ". Do you want to open it?", "Export", System.Windows.Forms.MessageBoxButtons.YesNo);
            if (dlgResult == System.Windows.Forms.DialogResult.Yes)
            {
                openFile(fileFullname);
            }

        }
    }

}
