/*
 * Builds an Excel import template for accounts. It creates an Accounts sheet whose header comes
 * from the Account table's columns. It then adds Rating, AccountType, Ownership and Industry
 * sheets filled from those lookup tables, plus a Data Types reference sheet. Each database step
 * assigns the class-level conn, reads, and closes it in its own finally, so the steps run strictly
 * one after another and a failing step only shows its message before the next runs. The workbook
 * is then saved to the configured template path, Excel is shut down, and the user is offered the
 * file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Linq;
using System.Windows;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace CrmDemo
{
    internal static partial class ImportExportDAO
    {
        /// <summary>
        /// A SaveAs exception still passes through its finally, which quits Excel, and then
        /// propagates, so the closing open-file prompt is skipped in that case.
        /// </summary>
        public static void createAccountsTemplate()
        {
            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook xlWb = xlApp.Workbooks.Add(Type.Missing);
            // Each lookup sheet is placed after the one built before it, so these sheets must keep
            // being created in this order.
            Excel.Worksheet xlWsAccount = null, xlWsRating = null, xlWsAccountType = null, xlWsOwnership = null, xlWsIndustry = null, xlWsDataTypes = null;

            xlWsAccount = xlWb.Sheets[1]; // Default Sheet1 renamed Account
            xlWsAccount = xlWb.ActiveSheet;
            xlWsAccount.Name = "Accounts";

            SqlDataReader rdr = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                // The header colouring below assumes columns follow this select order: RatingId is
                // column 1, AccountName 2, AccountTypeId 10 and OwnershipId 11.
                SqlCommand cmd = new SqlCommand("select RatingId, AccountName, AccountSite, Phone, Fax, ParentAccountId, Website, AccountNumber, TickerSymbol, AccountTypeId, OwnershipId, IndustryId, Employees, AnnualRevenue, SICCode, BillingStreet, BillingCity, BillingState, BillingZip, BillingCountry, ShippingStreet, ShippingCity, ShippingState, ShippingZip, ShippingCountry, Description from Account", conn);
                cmd.CommandType = System.Data.CommandType.Text;
                rdr = cmd.ExecuteReader();

                populateSpreadsheet_TemplateHeader(rdr, xlWsAccount);

                // Only the AccountName header gets a red font; the fills below pair a header with
                // the lookup sheet whose tab has the same colour.
                xlWsAccount.Cells[1, 2].Font.Color = Color.Red;
                // Brown matches the Rating sheet's tab colour.
                xlWsAccount.Cells[1, 1].Interior.Color = Color.Brown;
                xlWsAccount.Cells[1, 10].Interior.Color = Color.Purple;
                xlWsAccount.Cells[1, 11].Interior.Color = Color.LightGreen;
                // Orange matches the Industry tab; the column index comes from a class constant
                // rather than this select list.
                xlWsAccount.Cells[1, IMPORT_OPPORTUNITY_COLUMNS_COUNT].Interior.Color = Color.Orange;
            }
            catch (Exception ex)
            {
                // The error is only displayed and the method goes on building the remaining
                // sheets, so the saved template may have no header.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();

                if (conn != null)
                    conn.Close();
            }

            // Add Ratings DropDown validation sheet
            xlWsRating = xlWb.Sheets.Count >= 2 ? xlWb.Sheets[2] : xlWb.Worksheets.Add(Type.Missing, xlWsAccount, Type.Missing, Type.Missing);
            // xlWsRating is either the new workbook's existing second sheet or a sheet added after
            // Accounts, depending on how many sheets a fresh workbook starts with; it is renamed
            // either way.
            xlWsRating.Name = "Rating";
            xlWsRating.Tab.Color = Color.Brown;

            SqlDataReader rdrRating = null;
            try
            {
                // Each block reassigns conn and closes it again in its own finally.
                conn = CrmDatabase.GetConnection();
                conn.Open();

                // Ordering by Id keeps each lookup sheet's rows in key order.
                SqlCommand cmd = new SqlCommand("select * from Rating order by Id", conn);
                cmd.CommandType = System.Data.CommandType.Text;
                rdrRating = cmd.ExecuteReader();

                populateSpreadsheet(rdrRating, xlWsRating);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdrRating != null)
                    rdrRating.Close();

                if (conn != null)
                    conn.Close();
            }

            // Add AccountType DropDown validation sheet
            xlWsAccountType = xlWb.Sheets.Count >= 3 ? xlWb.Sheets[3] : xlWb.Worksheets.Add(Type.Missing, xlWsRating, Type.Missing, Type.Missing);
            // As with Rating, an existing third sheet is reused if the workbook has one; otherwise
            // a new sheet goes after Rating.
            xlWsAccountType.Name = "AccountType";
            xlWsAccountType.Tab.Color = Color.Purple;

            SqlDataReader rdrAccountType = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand("select * from AccountType order by Id", conn);
                cmd.CommandType = System.Data.CommandType.Text;
                rdrAccountType = cmd.ExecuteReader();

                populateSpreadsheet(rdrAccountType, xlWsAccountType);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdrAccountType != null)
                    rdrAccountType.Close();

                if (conn != null)
                    conn.Close();
            }

            // Add Ownership DropDown validation sheet
            xlWsOwnership = (Excel.Worksheet)xlWb.Worksheets.Add(Type.Missing, xlWsAccountType, Type.Missing, Type.Missing);
            // From Ownership on, a new sheet is always added after the previous one and no default
            // sheet is reused.
            xlWsOwnership.Name = "Ownership";
            xlWsOwnership.Tab.Color = Color.LightGreen;

            SqlDataReader rdrOwnership = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand("select * from Ownership order by Id", conn);
                cmd.CommandType = System.Data.CommandType.Text;
                rdrOwnership = cmd.ExecuteReader();

                populateSpreadsheet(rdrOwnership, xlWsOwnership);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdrOwnership != null)
                    rdrOwnership.Close();

                if (conn != null)
                    conn.Close();
            }

            // Add Industry DropDown validation sheet
            xlWsIndustry = (Excel.Worksheet)xlWb.Worksheets.Add(Type.Missing, xlWsOwnership, Type.Missing, Type.Missing);
            xlWsIndustry.Name = "Industry";
            xlWsIndustry.Tab.Color = Color.Orange;

            SqlDataReader rdrIndustry = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand("select * from Industry order by Id", conn);
                cmd.CommandType = System.Data.CommandType.Text;
                rdrIndustry = cmd.ExecuteReader();

                populateSpreadsheet(rdrIndustry, xlWsIndustry);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdrIndustry != null)
                    rdrIndustry.Close();

                // Like the blocks above, this closes the connection opened in this block.
                if (conn != null)
                    conn.Close();
            }

            // Add Data Types reference sheet
            xlWsDataTypes = (Excel.Worksheet)xlWb.Worksheets.Add(Type.Missing, xlWsIndustry, Type.Missing, Type.Missing);
            xlWsDataTypes.Name = "Data Types";
            // addAccountsDataTypeSheet fills this sheet; it does not use the database connection.
            addAccountsDataTypeSheet(xlWsDataTypes);

            // Select Account sheet in focus
            xlWsAccount.Select(System.Reflection.Missing.Value);

            // The name is the AccountsTemplate_ prefix, a value from
            // StringUtils.getTimeRandomNumber, and an extension chosen from the Xlsx setting.
            string file = "AccountsTemplate_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            // The path is joined by plain concatenation, so ImportTemplatePath must already end
            // with a directory separator.
            string fileFullPath = Properties.Settings.Default.ImportTemplatePath + file;
            try
            {
                xlWb.SaveAs(fileFullPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                if (xlApp != null)
                {
                    // Quit runs before the application object is passed to NAR, and it runs even
                    // when SaveAs throws.
                    xlApp.Quit();
                    NAR(xlApp);
                }

                // We have to force a cleanup of unmanaged objects - http://support.microsoft.com/kb/317109
                GC.Collect();
                // The first collect queues COM wrappers for finalization; waiting lets those
                // finalizers release their references, and the second pass reclaims what they
                // freed.
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            // The full System.Windows.Forms name is needed because System.Windows is also imported
            // and offers its own MessageBox.
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The data has been exported to location: " + fileFullPath + ". Do you want to open it?", "Export", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                openFile(fileFullPath);
            }
        }
    }
}
