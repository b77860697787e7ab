using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
using System.ComponentModel;

namespace CrmDemo
{
    static partial class ImportExportDAO
    {
        #region Spreadsheet

        /// <summary>
        /// Creates an excel spreadsheet template for uploading contacts.
        /// </summary>
        public static void createContactsTemplate()
        {
            Excel.Application oXL;
            Excel._Workbook oWB;
            Excel._Worksheet oSheet;
            Excel._Worksheet oSheetLeadSource;
            Excel._Worksheet oSheetDataType;
            SqlDataReader dr = null;

            //Start Excel and get Application object.
            oXL = new Excel.Application();

            //Get a new workbook.
            oWB = oXL.Workbooks.Add(Type.Missing);

            oSheet = oWB.Sheets[1];
            // In a new workbook the active sheet is the first one, so this is the same sheet that
            // is renamed to Contacts.
            oSheet = oWB.ActiveSheet;
            oSheet.Name = "Contacts";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand sc = new SqlCommand("select LeadSourceId, AccountId, VendorId,Prefix, FirstName, LastName, Title, Email, Department, Phone, HomePhone, OtherPhone, Cell, Fax, DateOfBirth, Assistant, AsstPhone, ReportsTo, EmailOptOut, SkypeId, AddToQuickBooks, SecondaryEmail,  MailingStreet, MailingCity, MailingState, MailingZip, MailingCountry,OtherStreet, OtherCity, OtherState, OtherZip, OtherCountry, Description from Contact", conn);
                sc.CommandType = CommandType.Text;
                dr = sc.ExecuteReader();

                populateSpreadsheet_TemplateHeader(dr, oSheet);

                
                oSheet.Cells[1, IMPORT_CASE_COLUMNS_COUNT].EntireColumn.AutoFit();

                oSheet.Cells[1, 6].Font.Color = Color.Red;

                oSheet.Cells[1, 1].Interior.Color = Color.Green;

            }
            catch (Exception exc)
            {
                // A database error is only shown to the user. The lead source and data type sheets
                // are still built and the file is still saved.
                System.Windows.MessageBox.Show(exc.Message);
            }
            finally
            {
                // The reader and the connection are closed here. A new connection is opened
                // for the lead source query and is closed after that query.
                if (dr != null)
                {
                    dr.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }



            // The second sheet is reused when the new workbook has one. A missing sheet is added
            // after the previous one.
            oSheetLeadSource = oWB.Sheets.Count >= 2 ? (Excel._Worksheet)oWB.Sheets[2] : (Excel._Worksheet)oWB.Worksheets.Add(Type.Missing, oSheet, Type.Missing, Type.Missing);
            oSheetLeadSource.Name = "LeadSource";
            oSheetLeadSource.Tab.Color = Color.Green;

            SqlDataReader drLeadSource = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand sc = new SqlCommand("select * from LeadSource order by Id", conn);
                sc.CommandType = CommandType.Text;
                drLeadSource = sc.ExecuteReader();

                populateSpreadsheet(drLeadSource, oSheetLeadSource);

            }
            catch (Exception exc)
            {
                System.Windows.MessageBox.Show(exc.Message);
            }
            finally
            {
                if (drLeadSource != null)
                {
                    drLeadSource.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }

            // The Data Types sheet is inserted directly after LeadSource, so the tab order is
            // Contacts, LeadSource, Data Types.
            oSheetDataType = (Excel._Worksheet)oWB.Worksheets.Add(Type.Missing, oSheetLeadSource, Type.Missing, Type.Missing);
            oSheetDataType.Name = "Data Types";

            addContactsDataTypeSheet(oSheetDataType);

            // Contacts is selected last so the saved file opens on the header sheet rather than on
            // the most recently added one.
            oSheet.Select(System.Reflection.Missing.Value);
            
            string randomFileName = "ContactsTemplate_" + StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            string path = Properties.Settings.Default.ImportTemplatePath + randomFileName;
            try
            {
                //Save the excel file in the configured template folder
                oWB.SaveAs(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                //Exit from the application
                if (oXL != null)
                {
                    // Quit alone can leave the Excel process running while COM references are
                    // still held. NAR releases the application reference.
                    oXL.Quit();
                    NAR(oXL);
                }

                //These lines of code might not be necessary, but to be safe we should call the GarbageCollector manually to release all unused memory by Excel objects that are no longer needed.
                GC.Collect();
                // The second collection picks up objects whose finalizers released further COM
                // objects during the first pass.
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // If SaveAs throws, Excel is still shut down, but the exception leaves the method and
            // this prompt never appears.
            var res = MessageBox.Show("The data has been exported to location: " + path + ". Do you want to open it?", "Export", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                openFile(path);
            }

        }

        #endregion

        }
    }
