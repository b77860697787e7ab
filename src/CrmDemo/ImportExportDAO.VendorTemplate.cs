/*
 * Builds an Excel import template for vendors and saves it under the configured template path. The
 * "Vendors" sheet gets headers from a Vendor query, "GLAccount" gets every GL account row, and
 * "Data Types" is filled by addVendorsDataTypeSheet. The sheets must be created in this order
 * because each new sheet is placed after the previous one. Both queries reuse the class's shared
 * conn field, opening and closing it in turn. Excel is then shut down and the user is asked
 * whether to open the file.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using PayPal;
using System.Data.SqlTypes;

namespace CrmDemo
{
    static partial class ImportExportDAO
    {
        #region Import/Export
        #region  Export Product/Vendor
        public static void createVendorsTemplate()
        {
            Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);
            Microsoft.Office.Interop.Excel._Worksheet worksheet = null;
            Microsoft.Office.Interop.Excel._Worksheet worksheet1 = null;
            Microsoft.Office.Interop.Excel._Worksheet datatypesSheet = null;

            //Switch to the existing "Sheet1" 
            worksheet = workbook.Sheets[1];
            // The sheet reference ends as the workbook's active sheet, which in a freshly added
            // workbook is its first sheet.
            worksheet = workbook.ActiveSheet;
            worksheet.Name = "Vendors";

            SqlDataReader rdr = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(@"select VendorName,Phone,Email,Website,Category,GLAccountId,Street,City, State,Zip,Country,Description,Fax from Vendor ", conn);
                cmd.CommandType = CommandType.Text;
                rdr = cmd.ExecuteReader();
                // Column 6 matches GLAccountId's position in the select list, and it is coloured
                // blue like the GLAccount tab.
                populateSpreadsheet_TemplateHeader(rdr, worksheet);
                worksheet.Cells[1, 1].Font.Color = System.Drawing.Color.Red;
                worksheet.Cells[1, 6].Interior.Color = System.Drawing.Color.Blue;
            }
            catch (Exception ex)
            {
                // A query failure is only reported, so the workbook is still built and saved with
                // whatever the sheet holds.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                if (conn != null)
                    conn.Close();
            }
            //GL Account
            if (workbook.Sheets.Count < 2)
                workbook.Worksheets.Add(Type.Missing, worksheet, Type.Missing, Type.Missing);
            worksheet1 = workbook.Sheets[2];
            worksheet1.Name = "GLAccount";
            worksheet1.Tab.Color = System.Drawing.Color.Blue;
            // Clears the first, already closed reader so the next finally block only closes a
            // reader opened by the second query.
            rdr = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(@"select * from GLAccount order by Id", conn);
                cmd.CommandType = CommandType.Text;
                rdr = cmd.ExecuteReader();
                populateSpreadsheet(rdr, worksheet1);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                if (conn != null)
                    conn.Close();
            }   
            //data type
            datatypesSheet = workbook.Worksheets.Add(Type.Missing, worksheet1, Type.Missing, Type.Missing);
            datatypesSheet.Name = "Data Types";
            addVendorsDataTypeSheet(datatypesSheet);

            // Reselects Vendors so the saved file opens on that sheet.
            worksheet.Select(System.Reflection.Missing.Value);
            String excelFile = "VendorsTemplate_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(CrmDemo.Properties.Settings.Default.Xlsx);
            String excelFilename = Properties.Settings.Default.ImportTemplatePath + excelFile;
            try
            {
                // SaveAs has no catch, so a failure propagates out of the method after the finally
                // block shuts Excel down, and the open prompt is skipped.
                workbook.SaveAs(excelFilename,
                                System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value,
                                Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                                System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value);
            }
            finally
            {
                if (excel != null)
                {
                    excel.Quit();
                    NAR(excel);
                }
                // Two collect-and-finalize rounds let the COM wrappers' finalizers run, then
                // reclaim objects freed by those finalizers, so the Excel process can exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            // Reached only when SaveAs succeeded, so excelFilename names a written file.
            System.Windows.Forms.DialogResult dr = MessageBox.Show("The data has been exported to location: " + excelFilename + ". Do you want to open it?", "Export",
                                        MessageBoxButtons.YesNo);
            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                openFile(excelFilename);
            }

        }
        #endregion
        #endregion
    }
}
