/*
 * Builds an Excel import template for solutions through Office interop and saves it to the
 * configured template folder. The first sheet gets column headers taken from a query on the
 * Solution table, with some header cells coloured. The second sheet lists the SolutionStatus rows,
 * and a third sheet is filled by addSolutionsDataTypeSheet. Each query opens and closes the
 * class-level conn field in turn. Excel is then quit and garbage collection forced before the user
 * is asked whether to open the saved file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Timers;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;

namespace CrmDemo
{
    static partial class ImportExportDAO
    {
        public static void createSolutionsTemplate()
        {
            Excel._Application oXL;
            Excel._Workbook oWB;
            Excel._Worksheet sheet1 = null;
            Excel._Worksheet sheet2 = null;
            Excel._Worksheet sheet3 = null;

            oXL = new Excel.Application();
            oWB = (Excel._Workbook)(oXL.Workbooks.Add(Missing.Value));
            sheet1 = oWB.Sheets[1];
            sheet1 = oWB.ActiveSheet;
            sheet1.Name = "Solutions";

            SqlDataReader dr = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                
                SqlCommand cmd = new SqlCommand("Select SolutionTitle,StatusId,ProductId,Published,Question,Answer From Solution", conn);
                cmd.CommandType = CommandType.Text;

                dr = cmd.ExecuteReader();
                // The reader comes straight from the query, and only the header is written from
                // it.
                populateSpreadsheet_TemplateHeader(dr,sheet1);

                // Row 1 cells in columns 1, 5 and 6 get red text and column 2 a green fill,
                // whatever headers the helper placed there.
                sheet1.Cells[1, 1].Font.Color = Color.Red;
                sheet1.Cells[1, 5].Font.Color = Color.Red;
                sheet1.Cells[1, 6].Font.Color = Color.Red;
                sheet1.Cells[1, 2].Interior.Color = Color.Green;

            }
            catch (Exception ex)
            {
                // A failed query is only reported, so the workbook is still built and saved.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (dr != null) { dr.Close(); }
                if (conn != null) { conn.Close(); }
            }

            //Status Sheet
            sheet2 = oWB.Sheets.Count >= 2 ? oWB.Sheets[2] : oWB.Worksheets.Add(Missing.Value, sheet1, Missing.Value, Missing.Value);
            // Status is the workbook's existing second sheet if it started with one, otherwise a
            // sheet added after Solutions.
            sheet2.Name = "Status";
            sheet2.Tab.Color = Color.Green;

            // Reset so the finally below only closes a reader opened in this block.
            dr = null;
            try
            {
                    conn = CrmDatabase.GetConnection();
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("select * from SolutionStatus order by Id", conn);
                    cmd.CommandType = CommandType.Text;
                    dr = cmd.ExecuteReader();
                    populateSpreadsheet(dr, sheet2);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (dr != null) { dr.Close(); }
                if (conn != null) { conn.Close(); }
            }

            //Add DataTypes sheet
            sheet3 = oWB.Worksheets.Add(Missing.Value, sheet2, Missing.Value, Missing.Value);
            // Always added directly after the Status sheet.
            sheet3.Name = "Data Types";
            addSolutionsDataTypeSheet(sheet3);


            //Select First sheet
            sheet1.Select(Missing.Value);

            // Save the workbook and quit Excel
            string importfilename = "SolutionsTemplate_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            // The folder setting is joined with no separator, so it must end with one.
            string importfilepath = Properties.Settings.Default.ImportTemplatePath + importfilename;
            try
            {
                // This block has no catch, so a failed save propagates after Excel has been quit
                // and the open prompt is skipped.
                oWB.SaveAs(importfilepath, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            finally
            {
                if (oXL != null)
                {
                    oXL.Quit();
                    NAR(oXL);
                }
                // Two collect and finalizer passes let the workbook and sheet wrappers be
                // finalized so the Excel process can exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            DialogResult diagResult =   System.Windows.Forms.MessageBox.Show("The data has been exported to location: " + importfilepath + ". Do you want to open it?", "Export", MessageBoxButtons.YesNo);
            if (diagResult == DialogResult.Yes)
            {
                // Runs only after a successful save, when the user answers Yes.
                openFile(importfilepath);
            }
        }


    }
}
