/*
 * Builds an Excel import template for opportunities and saves it to the configured template
 * folder. The first sheet, "Opportunities", gets its header from the column list of an Opportunity
 * query, with some header cells coloured. The "Type", "LeadSource" and "Stage" sheets are filled
 * from their tables, and a "Data Types" sheet is added last. Each query opens, uses and closes the
 * shared conn in its own try/finally, so a failing query shows a message box and building carries
 * on. Once the file is saved, Excel is quit and released, and the user is asked whether to open
 * the file.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Microsoft.Office.Interop.Excel;
using CrmDemo;
using System.Drawing;

namespace CrmDemo {
    static partial class ImportExportDAO {

        /// <summary>
        /// Sheets are added in order, each after the previous one, so the saved tab order is
        /// Opportunities, Type, LeadSource, Stage, Data Types.
        /// </summary>
        public static void createOpportunitiesTemplate() {
            Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);
            Microsoft.Office.Interop.Excel._Worksheet worksheet = null;
            Microsoft.Office.Interop.Excel._Worksheet worksheet1 = null;
            Microsoft.Office.Interop.Excel._Worksheet worksheet2 = null;
            Microsoft.Office.Interop.Excel._Worksheet worksheet3 = null;
            Microsoft.Office.Interop.Excel._Worksheet worksheet4 = null;
           
            //First Spreadsheet
            worksheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.Sheets[1];
            // In a freshly added workbook the active sheet is the first one, so this keeps the
            // sheet just taken from Sheets[1].
            worksheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.ActiveSheet;
            worksheet.Name = "Opportunities";

            SqlDataReader reader = null;

            try{
                conn = CrmDatabase.GetConnection();
                conn.Open();

                //ADO.NET SqlCommand object
                SqlCommand cmd = new SqlCommand("select OpportunityName, AccountId, DefaultRoleContactId, OpportunityTypeId, NextStep, LeadSourceId, Amount, ClosingDate, StageId, ProbabilityPercentage, ExpectedRevenue, Description from Opportunity ", conn);
                cmd.CommandType = CommandType.Text;
                // The select list fixes the twelve columns, and their order, that the reader
                // exposes to the header helper.
                reader = cmd.ExecuteReader();
                populateSpreadsheet_TemplateHeader(reader, worksheet);
                ((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[1,8]).EntireColumn.AutoFit();
                // By the select order, positions 4, 6 and 9 are OpportunityTypeId, LeadSourceId
                // and StageId. These are the columns looked up on the Type, LeadSource and Stage
                // sheets, which is what the green, gray and pink fills mark.
                worksheet.Cells[1,1].Font.Color = System.Drawing.Color.Red;
                worksheet.Cells[1,2].Font.Color = System.Drawing.Color.Red;
                worksheet.Cells[1,4].Interior.Color = System.Drawing.Color.Green;
                worksheet.Cells[1,6].Interior.Color = System.Drawing.Color.Gray;
                worksheet.Cells[1,9].Interior.Color = System.Drawing.Color.Pink;
            }catch (Exception ex) {
                // The error is only shown. Execution continues, so the workbook still gets its
                // other sheets and is saved.
                System.Windows.MessageBox.Show(ex.Message);
            }finally{
                // The reader is closed before its connection, and either may be null if
                // GetConnection or ExecuteReader threw.
                if (reader != null) reader.Close();
                if (conn != null) conn.Close();
            }

            //Second Spreadsheet
            worksheet1 = workbook.Sheets.Count >= 2 ? (Microsoft.Office.Interop.Excel._Worksheet)workbook.Sheets[2] : (Microsoft.Office.Interop.Excel._Worksheet)workbook.Worksheets.Add(Type.Missing, worksheet, Type.Missing, Type.Missing);
            worksheet1.Name = "Type";

            SqlDataReader reader1 = null;

            try {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                //ADO.NET SqlCommand object
                SqlCommand cmd1 = new SqlCommand("select * from OpportunityType order by Id", conn);
                cmd1.CommandType = CommandType.Text;
                reader1 = cmd1.ExecuteReader();
                populateSpreadsheet(reader1, worksheet1);
            }catch (Exception ex) {
                System.Windows.MessageBox.Show(ex.Message);
            }finally {
                if (reader1 != null) reader1.Close();
                if (conn != null) conn.Close();
            }

            //Third Spreadsheet
            worksheet2 = workbook.Sheets.Count >= 3 ? (Microsoft.Office.Interop.Excel._Worksheet)workbook.Sheets[3] : (Microsoft.Office.Interop.Excel._Worksheet)workbook.Worksheets.Add(Type.Missing, worksheet1, Type.Missing, Type.Missing);
            worksheet2.Name = "LeadSource";

            SqlDataReader reader2 = null;

            try {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                //ADO.NET SqlCommand object
                SqlCommand cmd2 = new SqlCommand("select * from LeadSource order by Id", conn);
                cmd2.CommandType = CommandType.Text;
                reader2 = cmd2.ExecuteReader();
                populateSpreadsheet(reader2, worksheet2);
            }catch (Exception ex) {
                System.Windows.MessageBox.Show(ex.Message);
            }finally {
                if (reader2 != null) reader2.Close();
                if (conn != null) conn.Close();
            }

            //Fourth Spreadsheet
            worksheet3 = (Microsoft.Office.Interop.Excel._Worksheet)workbook.Worksheets.Add(Type.Missing, worksheet2, Type.Missing, Type.Missing);
            worksheet3.Name = "Stage";

            SqlDataReader reader3 = null;

            try {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                //ADO.NET SqlCommand object
                SqlCommand cmd3 = new SqlCommand("select * from Stage order by Id", conn);
                cmd3.CommandType = CommandType.Text;
                reader3 = cmd3.ExecuteReader();
                populateSpreadsheet(reader3, worksheet3);

            }catch (Exception ex) {
                System.Windows.MessageBox.Show(ex.Message);
            }finally {
                if (reader3 != null) reader3.Close();
                // Like the earlier blocks, this finally closes the connection. Each block reassigns
                // conn from GetConnection and closes it again in its own finally.
                if (conn != null) conn.Close();
            }

            //Fifth Spreadsheet
            worksheet4 = (Microsoft.Office.Interop.Excel._Worksheet)workbook.Worksheets.Add(Type.Missing, worksheet3, Type.Missing, Type.Missing);
            worksheet4.Name = "Data Types";
            addOpportunitiesDataTypeSheet(worksheet4);

            //Set first worksheet as active worksheet
            worksheet.Select(System.Reflection.Missing.Value);

            string filename;
            // The extension comes from the Xlsx setting, and the StringUtils value keeps repeated
            // exports from reusing one name.
            filename = "OpportunitiesTemplate_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);

            string fileFullname;
            // Plain concatenation, so ImportTemplatePath must already end with a path separator.
            fileFullname = Properties.Settings.Default.ImportTemplatePath + filename;

            try {
                // There is no catch here. If SaveAs fails, Excel is still quit and collected, but
                // the exception propagates and the dialog below is never shown.
                workbook.SaveAs(fileFullname, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }finally {
                if (excel != null) {
                    excel.Quit();
                    // Releases the COM reference to the application after Quit.
                    NAR(excel);
                }

                // Running collection and finalizers twice lets the runtime wrappers of the COM
                // objects, including those still held by local variables, be finalized so the
                // Excel process can exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            // This is reached only after a successful save, and Excel has already been shut down
            // before the user is asked.
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("The data has been exported to location: " + fileFullname + ". Do you want to open it?", "Export", System.Windows.Forms.MessageBoxButtons.YesNo);

            if (dialogResult == System.Windows.Forms.DialogResult.Yes) {
                // Opens the saved file by its full path.
                openFile(fileFullname);
            }
        }
    }
}
