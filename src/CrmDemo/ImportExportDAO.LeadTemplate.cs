/*
 * Builds an Excel workbook to serve as a lead import template and saves it under the configured
 * import template path. The first sheet, "Leads", gets its header from the column list of a query
 * on the Lead table. The LeadSource, LeadStatus, Industry and Rating tables each fill their own
 * sheet, and a "Data Types" sheet follows them. Every query opens conn afresh and closes it in its
 * own finally block, so the queries run one after another on separate connections. Excel is quit
 * before the user is asked whether to open the saved file.
 */
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace CrmDemo
{
    internal static partial class ImportExportDAO
    {
        //Import Functions
        public static void createLeadsTemplate()
        {
            Excel._Application oXL = new Excel.Application();
            Excel._Workbook oWB;
            Excel._Worksheet oSheet = null;
            Excel._Worksheet leadSourceSheet = null;
            Excel._Worksheet leadStatusSheet = null;
            Excel._Worksheet industrySheet = null;
            Excel._Worksheet ratingSheet = null;
            Excel._Worksheet dataTypesSheetTemplate = null;


            object misValue = System.Reflection.Missing.Value;

            // Missing.Value lets Excel create the workbook with its default sheet count, which is
            // why sheets are appended further down when there are too few.
            oWB = oXL.Workbooks.Add(Missing.Value);

            oSheet = oWB.Sheets[1];
            oSheet = oWB.ActiveSheet;
            oSheet.Name = "Leads";

            oSheet.Columns.AutoFit();


            SqlDataReader rdr = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                // The order of this select list sets the header order, so the cell indexes
                // coloured below depend on it. For example, column 10 is LeadSourceId and column
                // 11 is LeadStatusId.
                SqlCommand cmd = new SqlCommand("select Company, FirstName, LastName, Title, Email, Phone, Fax, Cell, Website, LeadSourceId, LeadStatusId, IndustryId, NoOfEmployees, AnnualRevenue, RatingId,EmailOptOut,SkypeId, SecondaryEmail,   Street, City, State, Zip, Country, Description from Lead", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                rdr = cmd.ExecuteReader();
                

                populateSpreadsheet_TemplateHeader(rdr, oSheet);
                oSheet.Cells[1, 1].Font.Color = System.Drawing.Color.Red;
                oSheet.Cells[1, 2].Font.Color = System.Drawing.Color.Red;
                // Header fill colours match the tab colours of the lookup sheets: green with
                // LeadSource and blue with LeadStatus. Orange and brown likewise go with Industry
                // and Rating, at the columns given by the two count constants.
                oSheet.Cells[1, 10].Interior.Color = System.Drawing.Color.Green;
                oSheet.Cells[1, 11].Interior.Color = System.Drawing.Color.Blue;
                oSheet.Cells[1,IMPORT_OPPORTUNITY_COLUMNS_COUNT].Interior.Color = System.Drawing.Color.Orange;
                oSheet.Cells[1,IMPORT_CASE_COLUMNS_COUNT].Interior.Color = System.Drawing.Color.Brown;
               


            }
            catch (Exception ex)
            {
                // A failed query is only reported, and the method goes on to build the remaining
                // sheets.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }

            // Sheets 2 and 3 hold the first two lookup lists. Blank sheets are appended first when
            // the new workbook holds fewer than three.
            while (oWB.Sheets.Count < 3)
            {
                // The second argument is the After position, so each blank sheet is appended
                // behind the current last sheet.
                oWB.Worksheets.Add(Type.Missing, oWB.Sheets[oWB.Sheets.Count], Type.Missing, Type.Missing);
            }
            // The lookup sheets are filled with every column of their table, ordered by Id.
            leadSourceSheet = oWB.Sheets[2];
            leadSourceSheet.Name = "LeadSource";
            leadSourceSheet.Tab.Color = System.Drawing.Color.Green;

            SqlDataReader rdr2 = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand("select * from LeadSource order by Id", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                rdr2 = cmd.ExecuteReader();

                populateSpreadsheet(rdr2, leadSourceSheet);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdr2 != null)
                {
                    rdr2.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }



            leadStatusSheet = oWB.Sheets[3];
            leadStatusSheet.Name = "LeadStatus";
            leadStatusSheet.Tab.Color = System.Drawing.Color.Blue;

            SqlDataReader rdr3 = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand("select * from LeadStatus order by Id", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                rdr3 = cmd.ExecuteReader();

                populateSpreadsheet(rdr3, leadStatusSheet);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdr3 != null)
                {
                    rdr3.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }


            // Industry is inserted directly after LeadStatus rather than by index, so it stays
            // beside the lookup sheets however many default sheets the workbook had.
            industrySheet = oWB.Worksheets.Add(Type.Missing, leadStatusSheet, Type.Missing, Type.Missing);
            industrySheet.Name = "Industry";
            industrySheet.Tab.Color = System.Drawing.Color.Orange;

            SqlDataReader rdr4 = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand("select * from Industry order by Id", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                rdr4 = cmd.ExecuteReader();

                populateSpreadsheet(rdr4, industrySheet);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdr4 != null)
                {
                    rdr4.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }



            ratingSheet = oWB.Worksheets.Add(Type.Missing, industrySheet, Type.Missing, Type.Missing);
            ratingSheet.Name = "Rating";
            ratingSheet.Tab.Color = System.Drawing.Color.Brown;

            SqlDataReader rdr5 = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand("select * from Rating order by Id", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                rdr5 = cmd.ExecuteReader();

                populateSpreadsheet(rdr5, ratingSheet);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (rdr5 != null)
                {
                    rdr5.Close();
                }

                // The connection is closed here, once the last lookup query has run. Each
                // earlier block reopens it through GetConnection and closes it in its own finally.
                if (conn != null)
                {
                    conn.Close();
                }
            }

            // "Data Types" goes after Rating and is filled by addLeadsDataTypeSheet instead of by
            // a query.
            dataTypesSheetTemplate = oWB.Worksheets.Add(Type.Missing, ratingSheet, Type.Missing, Type.Missing);
            dataTypesSheetTemplate.Name = "Data Types";

            addLeadsDataTypeSheet(dataTypesSheetTemplate);
            


            // The Leads sheet is selected before saving, so the workbook opens on it.
            oSheet.Select(System.Reflection.Missing.Value);
            // The time-based number in the name keeps repeated exports from reusing one file name,
            // and a setting chooses the extension.
            string fileName = "LeadsTemplate_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            string fileSave = CrmDemo.Properties.Settings.Default.ImportTemplatePath + fileName;

            try
            {
                // xlNoChange keeps the workbook's access mode, and misValue leaves every other
                // SaveAs option at Excel's default.
                oWB.SaveAs(fileSave, misValue, misValue, misValue, misValue, misValue,
                    Excel.XlSaveAsAccessMode.xlNoChange, misValue, misValue, misValue, misValue, misValue);


            }
            finally
            {

                if (oXL != null)
                {

                    // Quit runs in finally, so Excel is shut down even when SaveAs throws.
                    oXL.Quit();
                    NAR(oXL);
                }

                // The first collection finalises the released COM wrappers. The second one
                // reclaims what those finalizers freed, which lets the Excel process exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            // This prompt is only reached when SaveAs succeeded, because an exception from it
            // leaves the method once the finally block has run.
            DialogResult res = System.Windows.Forms.MessageBox.Show("The template has been saved to location: " + fileSave + ". Do you want to open it?", "Template", MessageBoxButtons.YesNo);

            if (res == DialogResult.Yes)
            {
                openFile(fileSave);
            }

           
        }
    }
}
