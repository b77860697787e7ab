/*
 * Checks whether a spreadsheet matches the Opportunity import layout by opening it in a hidden
 * Excel instance and inspecting only its first worksheet. It makes two independent checks: the
 * used range must span exactly 12 columns, and row 1 must hold the expected headers in order. Both
 * checks always run, so a sheet failing both shows two message boxes. Excel is then shut down, and
 * the result is true only when both checks pass.
 */
namespace CrmDemo
{
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class frmImportData : Form
    {
        /// <summary>
        /// There is no catch block, so an exception from opening or reading the file reaches the
        /// caller after the finally cleanup has run.
        /// </summary>
        private bool isValidOpportunityExcelSheet(string fileLocation)
        {
            Workbook excelWorkBook = null;
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Worksheet excelWorkSheet = null;

            bool returnValue = false;
            bool returnValue2 = false;

            try
            {
                excelApp = new Microsoft.Office.Interop.Excel.Application() { Visible = false };

                excelWorkBook = excelApp.Workbooks.Open(fileLocation);
                var activeSheet = (Worksheet)excelWorkBook.Sheets[1];
                excelWorkSheet = activeSheet;

                Range excelRange = excelWorkSheet.UsedRange;

                // UsedRange counts from the first to the last used column, not from column A. Data
                // in A through L gives 12; one stray value in M makes it 13 and fails.
                int colCount = excelRange.Columns.Count;

                if (colCount != 12)
                {
                    returnValue = false;
                    MessageBox.Show("The number of columns should be " + 12 + " for the Opportunity spreadsheet. Please refer to the Opportunity Import Template. Import Failed");
                }
                else
                {
                    returnValue = true;
                }

                // Text is the cell's displayed text, and ToUpper makes the match case-insensitive,
                // so "OpportunityName" passes.
                if (excelWorkSheet.Cells[1, 1].Text.ToString().ToUpper().Equals("OPPORTUNITYNAME")
                    && excelWorkSheet.Cells[1, 2].Text.ToString().ToUpper().Equals("ACCOUNTID")
                    && excelWorkSheet.Cells[1, 3].Text.ToString().ToUpper().Equals("DEFAULTROLECONTACTID")
                    && excelWorkSheet.Cells[1, 4].Text.ToString().ToUpper().Equals("OPPORTUNITYTYPEID")
                    && excelWorkSheet.Cells[1, 5].Text.ToString().ToUpper().Equals("NEXTSTEP")
                    && excelWorkSheet.Cells[1, 6].Text.ToString().ToUpper().Equals("LEADSOURCEID")
                    && excelWorkSheet.Cells[1, 7].Text.ToString().ToUpper().Equals("AMOUNT")
                    && excelWorkSheet.Cells[1, 8].Text.ToString().ToUpper().Equals("CLOSINGDATE")
                    && excelWorkSheet.Cells[1, 9].Text.ToString().ToUpper().Equals("STAGEID")
                    && excelWorkSheet.Cells[1, 10].Text.ToString().ToUpper().Equals("PROBABILITYPERCENTAGE")
                    && excelWorkSheet.Cells[1, 11].Text.ToString().ToUpper().Equals("EXPECTEDREVENUE")
                    && excelWorkSheet.Cells[1, 12].Text.ToString().ToUpper().Equals("DESCRIPTION")
                    )
                {
                    returnValue2 = true;
                }
                else
                {
                    returnValue2 = false;
                    MessageBox.Show("The order of columns should be according to the Opportunity Import Template. Import Failed");
                }
            }
            finally
            {
                // excelApp stays null if creating the Excel application threw, so there is nothing
                // to quit.
                if (excelApp != null)
                {
                    excelApp.Quit();
                    NAR(excelApp);
                }

                // Collecting and finalizing twice releases lingering COM wrappers, so the hidden
                // Excel process can exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            if (returnValue && returnValue2)
                return true;
            else
                return false;
        }
    }
}
