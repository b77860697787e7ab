/*
 * Checks whether an Excel file fits the expense import layout before anything is imported. It
 * opens the file in a hidden Excel instance through Office interop and reads only the first
 * worksheet. The file passes only if the used range has exactly five columns and row 1 holds the
 * five expected headers in order. Each failed check shows its own message box, so one bad file can
 * show two messages. Excel is shut down in the finally block whether the checks pass or throw, and
 * any exception still reaches the caller because there is no catch.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Reflection;

namespace CrmDemo
{
    public partial class frmImportData : Form
    {
        private bool isValidExpenseExcelSheet(string fileLocation)
        {
            // flag holds the result of the column-count check and isvalid the result of the header
            // check, and the method returns true only when both are true.
            bool flag = false;
            bool isvalid = false;
            //Excelsheet code
            Microsoft.Office.Interop.Excel.Workbook
            excelWorkBook = null;
            Microsoft.Office.Interop.Excel.Application
                excelApp = null;
            Microsoft.Office.Interop.Excel._Worksheet excelSheet;
            try
            {
                excelApp = new Microsoft.Office.Interop.Excel.
                    Application();
                excelApp.Visible = false;

                excelWorkBook =
                excelApp.Workbooks.Open(fileLocation, Type.Missing,
                Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing);
                // Worksheet indexes in Excel interop start at 1, so index 1 is the first sheet in
                // the workbook.
                excelSheet = (Microsoft.Office.Interop.Excel._Worksheet)excelWorkBook.Sheets[1];
                Microsoft.Office.Interop.Excel.Range excelRange =
                    excelSheet.UsedRange;

                // This counts the columns of the used range, so a sheet with data in six columns
                // gives 6 and fails even when row 1 holds the right five headers.
                int colCount = excelRange.Columns.Count;

                //check if the excel format is correct.
                if(int.Parse(colCount.ToString()) == 5)
                {
                 flag = true;
                }
                else
                {
                    flag = false;
                    MessageBox.Show("The number of columns should be 5 for the Expense spreadsheet. Please refer to the Expense Import Template. Import Failed");
                }

                // Each header is upper-cased before the comparison, so "ExpenseDate" or
                // "expensedate" both match, but a header with extra spaces does not; a mismatch at
                // any column leaves isvalid false.
                if (excelSheet.Cells[1, 1].Text.ToString().ToUpper().ToString().Equals("EXPENSEDATE"))
                {
                    if (excelSheet.Cells[1, 2].Text.ToString().ToUpper().ToString().Equals("CATEGORYNAMEID"))
                    {
                        if (excelSheet.Cells[1, 3].Text.ToString().ToUpper().ToString().Equals("AMOUNT"))
                        {
                            if (excelSheet.Cells[1, 4].Text.ToString().ToUpper().ToString().Equals("REFERENCENUMBER"))
                            {
                                if (excelSheet.Cells[1, 5].Text.ToString().ToUpper().ToString().Equals("NOTES"))
                                {
                                    isvalid = true;
                                }
                                else
                                {
                                    isvalid = false;
                                }
                            }
                            else
                            {
                                isvalid = false;
                            }
                        }
                        else
                        {
                            isvalid = false;
                        }
                    }
                    else
                    {
                        isvalid = false;
                    }

                }
                else
                {
                    isvalid = false;
                }

                if (isvalid == false)
                {
                    MessageBox.Show("The order of columns should be according to the Expense Import Template. Import Failed");
                }
 


            }
            finally
            {
                // excelApp is still null if creating Excel threw, and in that case only the
                // garbage collection below runs.
                if (excelApp != null)
                {
                    excelApp.Quit();
                    NAR(excelApp);
                }
                // Collecting and waiting twice lets objects freed by finalizers in the first round
                // be collected in the second.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // For example, five used columns with headers A1 to E1 matching gives true, while six
            // used columns with correct headers gives false after the column message.
            if ((flag == true) && (isvalid == true))
            { return true; }
            else { return false; }
        }

    }
}
