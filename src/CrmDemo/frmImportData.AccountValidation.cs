/*
 * Checks that an Excel workbook chosen for import matches the Account template. Its first
 * worksheet must span exactly 26 used columns, and row 1 must hold the expected headers in a fixed
 * order, compared after upper-casing. Excel is started hidden through COM interop, and each failed
 * check shows its own message box. Excel is quit and passed to NAR in the finally block. Only when
 * both checks pass is true returned.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

using Application = System.Windows.Forms.Application;


namespace CrmDemo
{
    public partial class frmImportData : Form
    {
        /// <summary>
        /// Both checks always run once the sheet is open, so a file failing both shows two message
        /// boxes in turn before false is returned.
        /// </summary>
        private bool isValidAccountExcelSheet(string fileLocation)
        {
            Workbook excelWorkbook = null;
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Worksheet ws = null;
            bool validFile = false;
            bool validColumnOrder = false;

            // There is no catch, so an exception (for example, Open failing on a bad path) reaches
            // the caller after the finally block has run, and no bool is returned.
            try
            {
                excelApp = new Microsoft.Office.Interop.Excel.Application {Visible = false}; //Makes the excel work invisible
                excelWorkbook = excelApp.Workbooks.Open(fileLocation);

                // Excel collections are 1-based, so index 1 is the first sheet in the workbook.
                ws = (Worksheet) excelWorkbook.Sheets[1];
                var xlRange = ws.UsedRange;
                // UsedRange covers only cells Excel considers used, so trailing empty columns are
                // not counted.
                int columnCount = xlRange.Columns.Count;

                if (columnCount == 26)
                {
                    validFile = true;
                }
                else
                {
                    validFile = false;
                    MessageBox.Show("The number of columns should be " + 26 + " for the Account spreadsheet. Please refer to the Account Import Template. Import Failed");
                }

                // Headers are read from the fixed cells A1 through Z1, whatever columnCount was.
                // Text is the cell's displayed string, and ToUpper makes "AccountName" and
                // "ACCOUNTNAME" both match.
                if (((Range)ws.Cells[1, 1]).Text.ToString().ToUpper().Equals("RATINGID")
                    && ((Range)ws.Cells[1, 2]).Text.ToString().ToUpper().Equals("ACCOUNTNAME")
                    && ((Range)ws.Cells[1, 3]).Text.ToString().ToUpper().Equals("ACCOUNTSITE")
                    && ((Range)ws.Cells[1, 4]).Text.ToString().ToUpper().Equals("PHONE")
                    && ((Range)ws.Cells[1, 5]).Text.ToString().ToUpper().Equals("FAX")
                    && ((Range)ws.Cells[1, 6]).Text.ToString().ToUpper().Equals("PARENTACCOUNTID")
                    && ((Range)ws.Cells[1, 7]).Text.ToString().ToUpper().Equals("WEBSITE")
                    && ((Range)ws.Cells[1, 8]).Text.ToString().ToUpper().Equals("ACCOUNTNUMBER")
                    && ((Range)ws.Cells[1, 9]).Text.ToString().ToUpper().Equals("TICKERSYMBOL")
                    && ((Range)ws.Cells[1, 10]).Text.ToString().ToUpper().Equals("ACCOUNTTYPEID")
                    && ((Range)ws.Cells[1, 11]).Text.ToString().ToUpper().Equals("OWNERSHIPID")
                    && ((Range)ws.Cells[1, 12]).Text.ToString().ToUpper().Equals("INDUSTRYID")
                    && ((Range)ws.Cells[1, 13]).Text.ToString().ToUpper().Equals("EMPLOYEES")
                    && ((Range)ws.Cells[1, 14]).Text.ToString().ToUpper().Equals("ANNUALREVENUE")
                    && ((Range)ws.Cells[1, 15]).Text.ToString().ToUpper().Equals("SICCODE")
                    && ((Range)ws.Cells[1, 16]).Text.ToString().ToUpper().Equals("BILLINGSTREET")
                    && ((Range)ws.Cells[1, 17]).Text.ToString().ToUpper().Equals("BILLINGCITY")
                    && ((Range)ws.Cells[1, 18]).Text.ToString().ToUpper().Equals("BILLINGSTATE")
                    && ((Range)ws.Cells[1, 19]).Text.ToString().ToUpper().Equals("BILLINGZIP")
                    && ((Range)ws.Cells[1, 20]).Text.ToString().ToUpper().Equals("BILLINGCOUNTRY")
                    && ((Range)ws.Cells[1, 21]).Text.ToString().ToUpper().Equals("SHIPPINGSTREET")
                    && ((Range)ws.Cells[1, 22]).Text.ToString().ToUpper().Equals("SHIPPINGCITY")
                    && ((Range)ws.Cells[1, 23]).Text.ToString().ToUpper().Equals("SHIPPINGSTATE")
                    && ((Range)ws.Cells[1, 24]).Text.ToString().ToUpper().Equals("SHIPPINGZIP")
                    && ((Range)ws.Cells[1, 25]).Text.ToString().ToUpper().Equals("SHIPPINGCOUNTRY")
                    && ((Range)ws.Cells[1, 26]).Text.ToString().ToUpper().Equals("DESCRIPTION"))
                {
                    validColumnOrder = true;
                }
                else
                {
                    validColumnOrder = false;
                    MessageBox.Show("The order of columns should be according to the Account Import Template. Import Failed");
                }
            }
            finally
            {
                if (excelApp != null)
                {
                    excelApp.Quit();

                    //Dispose Microsoft.Office.Interop.Excel

                    NAR(excelApp);
                }

                // Collecting twice with a wait for finalizers after each pass lets objects freed
                // by finalizers in the first pass be reclaimed in the second.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            // This equals validFile && validColumnOrder. For example, 26 columns with a misspelled
            // header in A1 gives true and false, so the result is false.
            return validFile == true ? true == validColumnOrder : false;
        }

    }
}
