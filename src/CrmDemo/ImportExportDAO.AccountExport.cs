/*
 * Exports the Account table and four lookup tables (Rating, AccountType, Ownership, Industry) into
 * one new Excel workbook, one sheet each, then saves it and offers to open it. Each table is read
 * on a fresh connection held in the shared conn field, and each reader and connection is closed in
 * its own finally block before the next table starts. Sheets are created in a fixed order, each
 * placed after the previous one, so the lookup sheets follow Accounts in the workbook. A database
 * failure on one table shows a message and the export goes on with the remaining tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows;
using Excel = Microsoft.Office.Interop.Excel;

namespace CrmDemo
{
    static partial class ImportExportDAO
    {
        /// <summary>
        /// Must run where Excel is installed, since it starts a real Excel process through COM
        /// interop.
        /// </summary>
        public static void exportAllAccounts()
        {
            //Instantiate a new Excel Object
            Excel.Application excelapp = new Excel.Application();
            //Add a Workbook and a worksheet for each table type
            Excel.Workbook excelworkbook = excelapp.Workbooks.Add(Type.Missing);
            // Sheets is 1-based in Excel interop, so index 1 is the first sheet of the new
            // workbook.
            Excel.Worksheet excelaccountsworksheet = (Excel.Worksheet)excelworkbook.Sheets[1];
            Excel.Worksheet excelworksheet = (Excel.Worksheet)excelworkbook.ActiveSheet;
            Excel.Worksheet excelratingsworksheet = null;
            Excel.Worksheet exceltypesworksheet = null;
            Excel.Worksheet excelownershipworksheet = null;
            Excel.Worksheet excelindustryworksheet = null;

            // The rename goes through the active sheet reference, while later steps place sheets
            // after, and finally select, the Sheets[1] reference.
            excelworksheet.Name = "Accounts";

            SqlDataReader sqlDataReader = null;

            try
            {
                // conn is a shared field that each block reassigns and closes, so the blocks must
                // run one after another.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                // The order of this select list fixes the column positions: RatingId is column 1,
                // AccountName 2, AccountTypeId 10 and OwnershipId 11.
                SqlCommand sqlAccountsCommand = new SqlCommand("select RatingId, AccountName, AccountSite, Phone, Fax, ParentAccountId, Website, AccountNumber, TickerSymbol, AccountTypeId, OwnershipId, IndustryId, Employees, AnnualRevenue, SICCode, BillingStreet, BillingCity, BillingState, BillingZip, BillingCountry, ShippingStreet, ShippingCity, ShippingState, ShippingZip, ShippingCountry, Description from Account", conn);
                sqlAccountsCommand.CommandType = CommandType.Text;
                // The reader is assigned before populateSpreadsheet runs so the finally block can
                // close it even if filling the sheet throws.
                sqlDataReader = sqlAccountsCommand.ExecuteReader();
                populateSpreadsheet(sqlDataReader, excelworksheet);

                //set the rating column with different color
                excelworksheet.Cells[1, 2].Font.Color = System.Drawing.Color.Red;
                // Each foreign-key header cell gets the same color as the tab of the lookup sheet
                // it refers to: Brown for Rating, Purple for AccountType, LightGreen for
                // Ownership.
                excelworksheet.Cells[1, 1].Interior.Color = System.Drawing.Color.Brown;
                excelworksheet.Cells[1, 10].Interior.Color = System.Drawing.Color.Purple;
                excelworksheet.Cells[1, 11].Interior.Color = System.Drawing.Color.LightGreen;
                // Orange matches the Industry tab color set further down.
                excelworksheet.Cells[1, IMPORT_OPPORTUNITY_COLUMNS_COUNT].Interior.Color = System.Drawing.Color.Orange;

            }
            catch (Exception ex)
            {
                // Errors are only shown, not rethrown, so the workbook is still saved with
                // whatever sheets were filled.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (sqlDataReader != null) sqlDataReader.Close();
                // Closing here lets the next block open a new connection in the same field.
                if (conn != null) conn.Close();
            }


            // Default sheets are reused where the new workbook has them; a missing one is added
            // after the previous sheet. Sheets[3] below is handled the same way.
            excelratingsworksheet = excelworkbook.Sheets.Count >= 2 ? (Excel.Worksheet)excelworkbook.Sheets[2] : (Excel.Worksheet)excelworkbook.Worksheets.Add(Type.Missing, excelaccountsworksheet, Type.Missing, Type.Missing);
            excelratingsworksheet.Name = "Rating";
            excelratingsworksheet.Tab.Color = System.Drawing.Color.Brown;

            SqlDataReader sqlRatingsDataReader = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                // Ordering by Id keeps the lookup rows in key order.
                SqlCommand sqlRatingsCommand = new SqlCommand("select * from Rating order by Id", conn);
                sqlRatingsCommand.CommandType = CommandType.Text;
                sqlRatingsDataReader = sqlRatingsCommand.ExecuteReader();
                populateSpreadsheet(sqlRatingsDataReader, excelratingsworksheet);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (sqlRatingsDataReader != null) sqlRatingsDataReader.Close();
                if (conn != null) conn.Close();

            }

            exceltypesworksheet = excelworkbook.Sheets.Count >= 3 ? (Excel.Worksheet)excelworkbook.Sheets[3] : (Excel.Worksheet)excelworkbook.Worksheets.Add(Type.Missing, excelratingsworksheet, Type.Missing, Type.Missing);
            exceltypesworksheet.Name = "AccountType";
            exceltypesworksheet.Tab.Color = System.Drawing.Color.Purple;

            SqlDataReader sqlTypesDataReader = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand sqlTypesCommand = new SqlCommand("select * from AccountType order by Id", conn);
                sqlTypesCommand.CommandType = CommandType.Text;
                sqlTypesDataReader = sqlTypesCommand.ExecuteReader();
                populateSpreadsheet(sqlTypesDataReader, exceltypesworksheet);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (sqlTypesDataReader != null) sqlTypesDataReader.Close();
                if (conn != null) conn.Close();
            }

            // Unlike the first three sheets, Ownership and Industry are always added, each after
            // the previous sheet.
            excelownershipworksheet = (Excel.Worksheet)excelworkbook.Worksheets.Add(Type.Missing, exceltypesworksheet, Type.Missing, Type.Missing);
            excelownershipworksheet.Name = "Ownership";
            excelownershipworksheet.Tab.Color = System.Drawing.Color.LightGreen;

            SqlDataReader sqlOwnershipDataReader = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand sqlOwnershipCommand = new SqlCommand("select * from Ownership order by Id", conn);
                sqlOwnershipCommand.CommandType = CommandType.Text;
                sqlOwnershipDataReader = sqlOwnershipCommand.ExecuteReader();
                populateSpreadsheet(sqlOwnershipDataReader, excelownershipworksheet);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (sqlOwnershipDataReader != null) sqlOwnershipDataReader.Close();
                if (conn != null) conn.Close();
            }

            excelindustryworksheet = (Excel.Worksheet)excelworkbook.Worksheets.Add(Type.Missing, excelownershipworksheet, Type.Missing, Type.Missing);
            excelindustryworksheet.Name = "Industry";
            excelindustryworksheet.Tab.Color = System.Drawing.Color.Orange;

            SqlDataReader sqlIndustryDataReader = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand sqlIndustryCommand = new SqlCommand("select * from Industry order by Id", conn);
                sqlIndustryCommand.CommandType = CommandType.Text;
                sqlIndustryDataReader = sqlIndustryCommand.ExecuteReader();
                populateSpreadsheet(sqlIndustryDataReader, excelindustryworksheet);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (sqlIndustryDataReader != null) sqlIndustryDataReader.Close();
                if (conn != null) conn.Close();
            }

            

            // Selecting the accounts sheet makes it the one shown first when the saved file is
            // opened.
            excelaccountsworksheet.Select(System.Reflection.Missing.Value);
            // The extension depends on the Xlsx setting, and the middle part comes from
            // StringUtils so repeated exports get distinct names.
            string exportFileName = "Accounts_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            // The path is plain concatenation, so ExportDataPath must already end with a directory
            // separator.
            string savingPath = Properties.Settings.Default.ExportDataPath + exportFileName;

            try
            {
                // No catch surrounds SaveAs: a save failure propagates to the caller after the
                // finally block has shut Excel down, and the open prompt is skipped.
                excelworkbook.SaveAs(savingPath, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            }
            finally
            {
                if (excelapp != null)
                {
                    // Quit is called before NAR so the Excel process can end once its COM
                    // references are released.
                    excelapp.Quit();
                    NAR(excelapp);
                }

                // Two collect-and-wait passes release COM wrappers whose finalizers only become
                // collectable after the first pass, letting the Excel process exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show("The data has been exported to location: " + savingPath + ". Do you want to open it?", "Export", System.Windows.Forms.MessageBoxButtons.YesNo);
            // Only a Yes answer opens the saved file; No leaves it on disk.
            if (res == System.Windows.Forms.DialogResult.Yes)
            {
                openFile(savingPath);
            }
        }
    }
}
