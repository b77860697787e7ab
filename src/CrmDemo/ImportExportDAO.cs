/*
 * Exports the Lead table and its four lookup tables (LeadSource, LeadStatus, Industry, Rating)
 * into a new Excel workbook, one sheet each, through Office interop. exportAllLeads runs five
 * query blocks in a fixed order, each opening its own connection through the shared static conn,
 * reading rows with a SqlDataReader and handing them to populateSpreadsheet. Lead columns that
 * refer to a lookup table are colored to match that table's tab. The workbook is then saved under
 * ExportDataPath, Excel is quit and its COM objects are released, and the user may open the saved
 * file.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows;
using System.Data;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Drawing;
namespace CrmDemo
{
    static partial class ImportExportDAO
    {
        /// <summary>
        /// Expected column counts per entity for import; the lead count, 24, matches the number of
        /// columns in the lead select below.
        /// </summary>
        public const int IMPORT_LEAD_COLUMNS_COUNT = 24;
        public const int IMPORT_CONTACT_COLUMNS_COUNT = 33;
        public const int IMPORT_ACCOUNT_COLUMNS_COUNT = 26;
        public const int IMPORT_OPPORTUNITY_COLUMNS_COUNT = 12;
        public const int IMPORT_PRODUCT_COLUMNS_COUNT = 22;
        public const int IMPORT_VENDOR_COLUMNS_COUNT = 13;
        public const int IMPORT_CASE_COLUMNS_COUNT = 15;
        public const int IMPORT_SOLUTION_COLUMNS_COUNT = 6;
        public const int IMPORT_EXPENSE_COLUMNS_COUNT = 5;
        /// <summary>
        /// Shared by every query block: each block overwrites it with a new connection and closes
        /// it in its own finally before the next block starts.
        /// </summary>
        static SqlConnection conn;
        /// <summary>
        /// Calls ReleaseComObject until the wrapper's reference count reaches zero, so Excel's
        /// process can exit; any exception from releasing is swallowed.
        /// </summary>
        static void NAR(object o)
        {
            try
            {
                while (Marshal.ReleaseComObject(o) > 0) { }
            }
            catch { }
            finally
            {
                o = null;
            }
        }
        public static void exportAllLeads()
        {
            // Create application and new workbook
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
            Workbook wb = app.Workbooks.Add();
            Worksheet sheet1, sheet2, sheet3,sheet4,sheet5;
            sheet1 = wb.Sheets[1];
            sheet1 = wb.ActiveSheet;
            sheet1.Name = "Leads";
            sheet1.Columns.AutoFit();

            //Query lead data and populate,
            SqlDataReader leadReader = null;
            try
            {
                // Each block gets and opens a connection from CrmDatabase and assigns it to the
                // shared static field. Each block closes its connection in its own finally.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                // The column order of this select list sets the sheet's column positions used for
                // coloring below: column 10 is LeadSourceId, 11 LeadStatusId, 12 IndustryId and 15
                // RatingId.
                SqlCommand cmd = new SqlCommand("select Company, FirstName, LastName, Title, Email, Phone, Fax, Cell, Website, LeadSourceId, LeadStatusId, IndustryId, NoOfEmployees, AnnualRevenue, RatingId,EmailOptOut,SkypeId, SecondaryEmail,   Street, City, State, Zip, Country, Description from Lead", conn);
                cmd.CommandType = CommandType.Text;
                leadReader = cmd.ExecuteReader();
                               
                populateSpreadsheet(leadReader, sheet1);

              
                // Row 1 cells of columns 1 and 2 (Company, FirstName) get red text.
                sheet1.Cells[1, 1].Font.Color = Color.Red;
                sheet1.Cells[1,2].Font.Color = Color.Red;
                // Columns 10 and 11 get the green and blue fills of the LeadSource and LeadStatus
                // tabs.
                sheet1.Cells[1, 10].Interior.Color = Color.Green;
                sheet1.Cells[1,11].Interior.Color = Color.Blue;
                // These constants are used as column numbers here: 12 (IndustryId) gets orange
                // like the Industry tab, and 15 (RatingId) gets brown like the Rating tab.
                sheet1.Cells[1,IMPORT_OPPORTUNITY_COLUMNS_COUNT ].Interior.Color = Color.Orange;
                sheet1.Cells[1,IMPORT_CASE_COLUMNS_COUNT].Interior.Color = Color.Brown;


            }
            catch (Exception e)
            {
                // The error is only shown, so the export goes on with the next sheet and the saved
                // workbook can lack this block's data.
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {

                // The reader is closed before its connection, and only when ExecuteReader got far
                // enough to assign it.
                if (leadReader != null)
                {
                    leadReader.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }


            //Query lead source data and populate,

            SqlDataReader leadSourceReader = null;
            // Takes the second sheet from the new workbook, adding one after sheet1 when the
            // workbook was created with fewer sheets.
            sheet2 = wb.Sheets.Count >= 2 ? wb.Sheets[2] : wb.Worksheets.Add(Type.Missing, sheet1, Type.Missing, Type.Missing);
            sheet2.Name = "LeadSource";
            sheet2.Tab.Color = Color.Green;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from LeadSource order by Id", conn);
                cmd.CommandType = CommandType.Text;
                leadSourceReader = cmd.ExecuteReader();
                populateSpreadsheet(leadSourceReader, sheet2);
               
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {

                if (leadSourceReader != null)
                {
                    leadSourceReader.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }

            //Query lead status data and populate,
            SqlDataReader leadStatusReader = null;
            // Same pattern as sheet2: the third sheet is reused if it exists, otherwise a new one
            // is added after sheet2.
            sheet3 = wb.Sheets.Count >= 3 ? wb.Sheets[3] : wb.Worksheets.Add(Type.Missing, sheet2, Type.Missing, Type.Missing);
            sheet3.Name = "LeadStatus";
            sheet3.Tab.Color = Color.Blue;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from LeadStatus order by Id", conn);
                cmd.CommandType = CommandType.Text;
                leadStatusReader = cmd.ExecuteReader();
                populateSpreadsheet(leadStatusReader, sheet3);

            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {

                if (leadStatusReader != null)
                {
                    leadStatusReader.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }

            //Query industry data and populate,
            SqlDataReader industryReader = null;
            // Unlike sheets 2 and 3, a new sheet is always added here, after sheet3.
            sheet4 = wb.Worksheets.Add(Type.Missing, sheet3, Type.Missing, Type.Missing);
            sheet4.Name = "Industry";
            sheet4.Tab.Color = Color.Orange;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from Industry order by Id", conn);
                cmd.CommandType = CommandType.Text;
                industryReader = cmd.ExecuteReader();
                populateSpreadsheet(industryReader, sheet4);

            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {

                if (industryReader != null)
                {
                    industryReader.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }

            //Query rating data and populate,
            SqlDataReader ratingReader = null;
            sheet5 = wb.Worksheets.Add(Type.Missing, sheet4, Type.Missing, Type.Missing);
            sheet5.Name = "Rating";
            sheet5.Tab.Color = Color.Brown;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from Rating order by Id", conn);
                cmd.CommandType = CommandType.Text;
                ratingReader = cmd.ExecuteReader();
                populateSpreadsheet(ratingReader, sheet5);

            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
            finally
            {

                if (ratingReader != null)
                {
                    ratingReader.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // Makes the Leads sheet the selected one when the saved file is opened.
            sheet1.Select(Type.Missing);
            //select first sheet in the list
            //save the file
            String fixedName = "Leads_" + StringUtils.getTimeRandomNumber()+StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            // The path and name are joined with no separator, so ExportDataPath has to end with
            // one.
            String fileName = Properties.Settings.Default.ExportDataPath + fixedName;
            try
            {
                // If SaveAs throws, the finally still quits Excel, but the exception then leaves
                // the method and the open prompt below is not shown.
                wb.SaveAs(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally//regardless of any exception throws or not free resources
            {
                //release application
                if (app != null)
                {
                    // Excel is quit before its wrapper is released; NAR is called only on the
                    // application, so the workbook and sheet wrappers are left to the collector
                    // below.
                    app.Quit();
                    NAR(app);
                }
                //make sure garbage collector is called
                GC.Collect();
                // The second collect-and-wait pass picks up wrappers that become unreachable only
                // after the first pass's finalizers run.
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // Yes passes the full saved path to openFile; No just returns.
            DialogResult ret = System.Windows.Forms.MessageBox.Show("The data has been exported to location: " + fileName + ". Do you want to open it?", "Export", MessageBoxButtons.YesNo);
            if (ret == DialogResult.Yes)
            {
                openFile(fileName);
            }
        }


   }
}
