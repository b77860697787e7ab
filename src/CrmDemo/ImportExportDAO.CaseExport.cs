/*
 * Exports every case and five case lookup tables from the database into a new Excel workbook
 * through COM interop, with one worksheet per table, then saves it under the configured export
 * folder and offers to open it. Each section opens the shared connection, runs one query and
 * passes the reader and target sheet to populateSpreadsheet, then closes the reader and connection
 * in its finally block. A failing section only shows a message box, and the next section still
 * runs. The sheets are created in the order Cases, CaseType, CaseStatus, CaseOrigin, CasePriority,
 * CaseReason, each placed after the previous one. Excel is quit in a finally block after the save,
 * so it shuts down even when the save throws.
 */
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;




namespace CrmDemo
{
    internal static partial class ImportExportDAO
    {
        public static void exportAllCases()
        {

            // Starting the application creates an Excel instance that must be shut down at the end
            // with Quit; the workbook starts with whatever default sheets Excel gives a new
            // workbook.
            Excel.Application MyExcel = new Excel.Application();
            Excel.Workbook MyWorkbook = MyExcel.Workbooks.Add();


            Excel.Worksheet cases, caseType,caseStatus,caseOrigin,casePriority,caseReason;

            #region Export cases

            cases = MyWorkbook.Sheets[1];
            // The sheet actually used for Cases is the active sheet of the new workbook, which
            // replaces the assignment just above.
            cases = MyWorkbook.ActiveSheet;
            cases.Name = "Cases";
            SqlDataReader myReader = null;

            try
            {
                // conn is shared by all sections and is reassigned here each time. Each
                // section's finally closes it.
                conn = CrmDatabase.GetConnection();
                conn.Open();

                // Case is bracketed because CASE is a reserved word in T-SQL. Unlike the lookup
                // queries there is no ORDER BY, so row order is whatever the server returns.
                SqlCommand mySqlCommand = new SqlCommand("Select ProductId,CaseTypeId,CaseStatusId,CaseOriginId,CasePriorityId,CaseReasonId,Subject,RelatedToContactId, AccountId,OpportunityId,ReportedBy,Phone,Email,Description,InternalComments From [Case] ", conn);
                mySqlCommand.CommandType = CommandType.Text;
                myReader = mySqlCommand.ExecuteReader();


                populateSpreadsheet(myReader, cases);

                //Creating header
                cases.Cells[1, 7].Font.Color = Color.Red;
                // Columns 7 and 9 of row 1 get red text; in the query's column order these are
                // Subject and AccountId.
                cases.Cells[1, 9].Font.Color = Color.Red;
                // The fill colors of columns 2 to 6 match the tab colors given below to CaseType,
                // CaseStatus, CaseOrigin, CasePriority and CaseReason, in that order. That is also
                // the order of the second to sixth query columns, so each id column is tied to its
                // lookup sheet by color.
                cases.Cells[1, 2].Interior.Color = Color.Green;
                cases.Cells[1, 3].Interior.Color = Color.Blue;
                cases.Cells[1, 4].Interior.Color = Color.Purple;
                cases.Cells[1, 5].Interior.Color = Color.Orange;
                cases.Cells[1, 6].Interior.Color = Color.Brown;


            }
            catch (Exception e1)
            {
                // The error is only shown, so the Cases sheet may stay partly filled and the
                // export still goes on to the lookup sheets and the save.
                System.Windows.MessageBox.Show(e1.Message);
            }
            finally
            {
                // The reader is closed before its connection; each section uses its own reader
                // variable, so a finally block only sees the reader opened in its own section.
                if (myReader != null) myReader.Close();
                if (conn != null) conn.Close();
            }

            #endregion

            #region export Case Type

            // A missing second sheet is added after the previous one. Sheets are
            // indexed from 1.
            caseType = MyWorkbook.Sheets.Count >= 2 ? MyWorkbook.Sheets[2] : MyWorkbook.Worksheets.Add(Type.Missing, cases, Type.Missing, Type.Missing);
            caseType.Name = "CaseType";
            caseType.Tab.Color = Color.Green;
            SqlDataReader myReader1 = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                // The lookup rows are ordered by Id so the sheet lists them in id order, which
                // makes the ids in the Cases sheet easy to match.
                SqlCommand mySqlCommand = new SqlCommand("select * from CaseType order by Id", conn);
                mySqlCommand.CommandType = CommandType.Text;
                myReader1 = mySqlCommand.ExecuteReader();
                populateSpreadsheet(myReader1, caseType);

            }
            catch (Exception e1)
            {
                System.Windows.MessageBox.Show(e1.Message);

            }
            finally
            {
                if (myReader1 != null) myReader1.Close();
                if (conn != null) conn.Close();
            }
            #endregion

            #region export CaseStatus
            // A missing third sheet is added after the previous one. Later sheets are added with
            // Worksheets.Add instead of by index.
            caseStatus = MyWorkbook.Sheets.Count >= 3 ? MyWorkbook.Sheets[3] : MyWorkbook.Worksheets.Add(Type.Missing, caseType, Type.Missing, Type.Missing);
            caseStatus.Name = "CaseStatus";
            caseStatus.Tab.Color = Color.Blue;
            SqlDataReader myReader2 = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand mySqlCommand = new SqlCommand("select * from CaseStatus order by Id", conn);
                mySqlCommand.CommandType = CommandType.Text;
                myReader2 = mySqlCommand.ExecuteReader();
                populateSpreadsheet(myReader2, caseStatus);

            }
            catch (Exception e1)
            {
                System.Windows.MessageBox.Show(e1.Message);

            }
            finally
            {
                if (myReader2 != null) myReader2.Close();
                if (conn != null) conn.Close();
            }
            #endregion

            #region export Case Origin

            // From here on, a new sheet is always added, passed as the After argument so it lands
            // directly after the previous sheet and the tab order matches the section order.
            caseOrigin = MyWorkbook.Worksheets.Add(Type.Missing, caseStatus, Type.Missing, Type.Missing);
            caseOrigin.Name = "CaseOrigin";
            caseOrigin.Tab.Color = Color.Purple;
            SqlDataReader myReader3 = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand mySqlCommand = new SqlCommand("select * from CaseOrigin order by Id", conn);
                mySqlCommand.CommandType = CommandType.Text;
                myReader3 = mySqlCommand.ExecuteReader();
                populateSpreadsheet(myReader3, caseOrigin);

            }
            catch (Exception e1)
            {
                System.Windows.MessageBox.Show(e1.Message);

            }
            finally
            {
                if (myReader3 != null) myReader3.Close();
                if (conn != null) conn.Close();
            }
            #endregion

            #region export Case Priority
            // Added after CaseOrigin, keeping the same chain of sheet order.
            casePriority = MyWorkbook.Worksheets.Add(Type.Missing, caseOrigin, Type.Missing, Type.Missing);
            casePriority.Name = "CasePriority";
            casePriority.Tab.Color = Color.Orange;
            SqlDataReader myReader4 = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand mySqlCommand = new SqlCommand("select * from CasePriority order by Id", conn);
                mySqlCommand.CommandType = CommandType.Text;
                myReader4 = mySqlCommand.ExecuteReader();
                populateSpreadsheet(myReader4, casePriority);

            }
            catch (Exception e1)
            {
                System.Windows.MessageBox.Show(e1.Message);

            }
            finally
            {
                if (myReader4 != null) myReader4.Close();
                if (conn != null) conn.Close();
            }
            #endregion

            #region export Case Reason
            // The last lookup sheet is added after CasePriority, so it becomes the final tab.
            caseReason = MyWorkbook.Worksheets.Add(Type.Missing, casePriority, Type.Missing, Type.Missing);
            caseReason.Name = "CaseReason";
            caseReason.Tab.Color = Color.Brown;
            SqlDataReader myReader5 = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand mySqlCommand = new SqlCommand("select * from CaseReason order by Id", conn);
                mySqlCommand.CommandType = CommandType.Text;
                myReader5 = mySqlCommand.ExecuteReader();
                populateSpreadsheet(myReader5, caseReason);

            }
            catch (Exception e1)
            {
                System.Windows.MessageBox.Show(e1.Message);

            }
            finally
            {
                if (myReader5 != null) myReader5.Close();
                if (conn != null) conn.Close();
            }
            #endregion


            // Selecting Cases makes it the active sheet when the workbook is saved, so the file
            // opens on the case data rather than on the last lookup sheet added.
            cases.Select(Type.Missing);
            // The name is built from "Cases_", a time-based part from StringUtils and an extension
            // chosen from the Xlsx setting.
            String fileName = "Cases_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(CrmDemo.Properties.Settings.Default.Xlsx);
            // The folder setting and file name are joined by plain concatenation, so
            // ExportDataPath has to end with a path separator or the file lands beside the folder
            // with a merged name.
            String path = CrmDemo.Properties.Settings.Default.ExportDataPath + fileName;
            try
            {
                // Only the access mode is given explicitly; all other SaveAs arguments are left to
                // Excel's defaults. There is no catch here, so a failed save runs the finally and
                // then propagates, and the user is never asked to open the file.
                MyWorkbook.SaveAs(path
                            , Type.Missing
                            , Type.Missing
                            , Type.Missing
                            , Type.Missing
                            , Type.Missing
                            , Excel.XlSaveAsAccessMode.xlNoChange
                            , Type.Missing
                            , Type.Missing
                            , Type.Missing
                            , Type.Missing
                            , Type.Missing);
            }
            finally
            {
                // Close this session of Excel.
                if (MyExcel != null)
                {
                    // Quit runs whether or not the save succeeded, so the Excel instance does not
                    // stay open after an error.
                    MyExcel.Quit();
                    NAR(MyExcel);
                }
                // Forcing collection twice releases the interop wrappers for the workbook, sheets
                // and cells that were never released explicitly; the second pass collects objects
                // whose finalizers ran during the first.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            // Ask the user if the Excel file should be opend now.
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The data has been exported to location: " + path + ". Do you want to open it?", "Export", MessageBoxButtons.YesNo);
            // The file is opened only on Yes; No simply returns, leaving the saved file in place.
            if (dialogResult == DialogResult.Yes)
            {

                openFile(path);

            }
        }





    }
}
