using System;
using System.Linq;
using System.Windows;//messagebox class
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;//for handling excel methods use this
using System.Data;
using System.Windows.Forms;
using System.Drawing;//for color and control fonts

namespace CrmDemo
{
    static partial class ImportExportDAO
    {
        /// <summary>
        /// this method creates the template for Cases Entity and also these lists:
        /// case type
        /// case status
        /// case origin
        /// case priority
        /// case reason
        /// </summary>
        public static void createCasesTemplate()
        {
            //creating new Spreadsheet
            Excel._Application xlApp = new Excel.Application();
            // A new workbook holds a default set of sheets, which the code below reuses as
            // Sheets[1] to Sheets[3] before any sheet is added; a missing one is added after the
            // previous one.
            Excel._Workbook xlWorkBook = xlApp.Workbooks.Add(Type.Missing);

            Excel._Worksheet cases = null;
            Excel._Worksheet status = null;
            Excel._Worksheet priority = null;
            Excel._Worksheet reason = null;
            Excel._Worksheet type = null;
            Excel._Worksheet origin = null;
            Excel._Worksheet dataTypes = null;

            //naming the active sheet that is the first one
            cases = xlWorkBook.Sheets[1];
            // This overwrites the Sheets[1] assignment above, so the "Cases" sheet is whichever
            // sheet is active in the new workbook.
            cases = xlWorkBook.ActiveSheet;
            cases.Name = "Cases";

            SqlDataReader reader = null;//datareader object from db 
            try
            {

                // Each block reassigns the shared conn field and opens it, then closes conn again in
                // its own finally after the reader is closed.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                //cases header start
                SqlCommand cmd = new SqlCommand("Select ProductId,CaseTypeId,CaseStatusId,CaseOriginId,CasePriorityId,CaseReasonId,Subject,RelatedToContactId, AccountId,OpportunityId,ReportedBy,Phone,Email,Description,InternalComments From [Case] ", conn);
                cmd.CommandType = CommandType.Text;
                reader = cmd.ExecuteReader();
                // The header row comes from the reader's column list, so header column order
                // follows the select list: column 2 is CaseTypeId, 3 CaseStatusId, 4 CaseOriginId,
                // 5 CasePriorityId, 6 CaseReasonId, 7 Subject, 9 AccountId.
                populateSpreadsheet_TemplateHeader(reader, cases);

                //setting colors of the header cells here
                cases.Cells[1, 7].Font.Color = System.Drawing.Color.Red; //font color  
                cases.Cells[1, 9].Font.Color = System.Drawing.Color.Red; //font color  
                cases.Cells[1, 2].Interior.Color = System.Drawing.Color.Green; //fill color  
                cases.Cells[1, 3].Interior.Color = System.Drawing.Color.Blue; //fill color  
                cases.Cells[1, 4].Interior.Color = System.Drawing.Color.Purple; //fill color  
                cases.Cells[1, 5].Interior.Color = System.Drawing.Color.Orange; //fill color  
                cases.Cells[1, 6].Interior.Color = System.Drawing.Color.Brown; //fill color  

            }
            catch (Exception ex)
            {
                // A failed query only shows a message box and the build continues, so the saved
                // template can have an empty or partial sheet.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (conn != null)
                    conn.Close();

            }


            //cases header end
            //************************************case type start**************************

            //creating another sheet for lists
            type = (xlWorkBook.Sheets.Count >= 2 ? (Excel._Worksheet)xlWorkBook.Sheets[2] : (Excel._Worksheet)xlWorkBook.Worksheets.Add(Type.Missing, cases, Type.Missing, Type.Missing));
            type.Name = "CaseType";
            type.Tab.Color = System.Drawing.Color.Green;

            SqlDataReader reader1 = null;//datareader object from db 
            try
            {

                conn = CrmDatabase.GetConnection();
                conn.Open();

                // Ordering by Id keeps the list rows in a stable order across templates.
                SqlCommand cmd = new SqlCommand("select * from CaseType order by Id", conn);
                cmd.CommandType = CommandType.Text;
                reader1 = cmd.ExecuteReader();
                populateSpreadsheet(reader1, type);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader1 != null)
                    reader1.Close();
                if (conn != null)
                    conn.Close();

            }
            //****************************case type end************************************
            //************************************case status start**************************
            status = xlWorkBook.Sheets.Count >= 3 ? (Excel._Worksheet)xlWorkBook.Sheets[3] : (Excel._Worksheet)xlWorkBook.Worksheets.Add(Type.Missing, type, Type.Missing, Type.Missing);
            status.Name = "CaseStatus";
            status.Tab.Color = System.Drawing.Color.Blue;

            SqlDataReader reader2 = null;//datareader object from db 
            try
            {

                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand("select * from CaseStatus order by Id", conn);
                cmd.CommandType = CommandType.Text;
                reader2 = cmd.ExecuteReader();
                populateSpreadsheet(reader2, status);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader2 != null)
                    reader2.Close();
                if (conn != null)
                    conn.Close();

            }
            //****************************status end************************************
            //************************************origin start**************************

            origin = ((Excel._Worksheet)xlWorkBook.Worksheets.Add(Type.Missing, status, Type.Missing, Type.Missing));
            origin.Name = "CaseOrigin";
            origin.Tab.Color = System.Drawing.Color.Purple;

            SqlDataReader reader3 = null;//datareader object from db 
            try
            {

                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand("select * from CaseOrigin order by Id", conn);
                cmd.CommandType = CommandType.Text;
                reader3 = cmd.ExecuteReader();
                populateSpreadsheet(reader3, origin);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader3 != null)
                    reader3.Close();
                if (conn != null)
                    conn.Close();

            }
            //****************************origin end************************************
            //************************************priority start****************************

            //add new notation in excel
            priority = ((Excel._Worksheet)xlWorkBook.Worksheets.Add(Type.Missing, origin, Type.Missing, Type.Missing));
            priority.Name = "CasePriority";
            priority.Tab.Color = System.Drawing.Color.Orange;

            SqlDataReader reader4 = null;//datareader object from db 
            try
            {

                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand("select * from CasePriority order by Id", conn);
                cmd.CommandType = CommandType.Text;
                reader4 = cmd.ExecuteReader();
                populateSpreadsheet(reader4, priority);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader4 != null)
                    reader4.Close();
                if (conn != null)
                    conn.Close();

            }
            //***************************priority end********************************
            //************************************reason start*******************************
            reason = ((Excel._Worksheet)xlWorkBook.Worksheets.Add(Type.Missing, priority, Type.Missing, Type.Missing));
            reason.Name = "CaseReason";
            reason.Tab.Color = System.Drawing.Color.Brown;

            SqlDataReader reader5 = null;//datareader object from db 
            try
            {

                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand("select * from CaseReason order by Id", conn);
                cmd.CommandType = CommandType.Text;
                reader5 = cmd.ExecuteReader();
                populateSpreadsheet(reader5, reason);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader5 != null)
                    reader5.Close();
                // As in every block, conn is closed here; it also runs if the reason query failed.
                if (conn != null)
                    conn.Close();//closing connection is done on every datareader which was using conn object

            }
            //***************************reason end********************************
            //*********************Data data Types sheet
            dataTypes = ((Excel._Worksheet)xlWorkBook.Worksheets.Add(Type.Missing, reason, System.Type.Missing, Type.Missing));
            dataTypes.Name = "Data Types";
            addCasesDataTypeSheet(dataTypes);


            //**********data type sheet end********** 

            cases.Select(System.Reflection.Missing.Value);//cases module ke pass leke jao
            //save the file

            string file_name = "CasesTemplate_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            // The path is a plain concatenation, so ImportTemplatePath has to end with a path
            // separator.
            string file_path = Properties.Settings.Default.ImportTemplatePath + file_name;

            try
            {
                //saveAs method accepts 12 optional parameters
                xlWorkBook.SaveAs(file_path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange);
            }
            finally
            {

                if (xlApp != null)//this is to make sure that we are not leaving the excel iin the memory after we have opened it
                {
                    // Quit and release Excel even when saving fails, so no Excel process is left
                    // running.
                    xlApp.Quit();
                    NAR(xlApp);
                }
                // Collecting twice with finalizers in between lets the COM runtime wrappers for
                // the workbook and sheets, which are never released one by one, be finalized so
                // the Excel process can exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }


            // The workbook is already closed and Excel has quit here, so opening the file starts a
            // fresh instance.
            DialogResult res = System.Windows.Forms.MessageBox.Show("The data has been exported to location: " + file_path + ". Do you want to open it?", "Export", MessageBoxButtons.YesNo);

            if (res == DialogResult.Yes)
            {
                openFile(file_path);

            }
        }//createCaseTemplate

    }
}
