using System;
using System.Collections.Generic;
using System.Linq;

using Excel = Microsoft.Office.Interop.Excel;
using CrmDemo.DataModel;

using System.Data.Odbc;

namespace CrmDemo
{   
    using CrmDemo.DataModel.ImportData;
    /// <summary>
    /// this class is used to get data from the spreadsheet.
    /// Not all functions are used as I realise it would be nicer to read all data 
    /// into an object and keep that in memory and use that as the DAO.
    /// To extend this import functionality:
    ///     - Make a class inside DataModel.ImportData which represents the item you wish to import
    ///     - Make a method to get all items from a file and put it into a list of the object that you made
    ///     - Make a method in the files that use it to use the new method to populate staging. 
    /// </summary>
    /// 
    //Used alot of the ideas from MDSN
    //http://msdn.microsoft.com/en-us/library/ms177405(v=vs.80).aspx

    internal static partial class ImportExportDAO
    {
        //NOTE: ALL GET FUNCTIONS ARE SLOW. You are better off getting all the data and  putting it into a list of objects and use that list as the DAO.
        //Get all Expenses
        public static List<Expense> getAllExpenses(string fileLocation)
        {
            List<Expense> expenses = new List<Expense>();
            Excel.Workbook xlWorkbook = null;
            Excel.Application xlApp = null;
            Excel.Worksheet activeWorksheet = null;

            // The finally block quits Excel even if opening the file or reading a cell throws, so
            // no hidden Excel process is left running.
            try
            {
                // Start Excel and get Application object.
                xlApp = new Excel.Application();
                xlApp.Visible = false;  // so the user doesnt see anything.

                // Open the workbook.
                xlWorkbook = xlApp.Workbooks.Open(fileLocation);

                // Only the first sheet is read; the index is 1-based.
                activeWorksheet = ((Excel.Worksheet)xlWorkbook.Sheets[1]);

                Excel.Range sheetRange = activeWorksheet.UsedRange; //get the used Range of the sheet. Contains all used cells.
                int rows = sheetRange.Rows.Count;
                int cols = sheetRange.Columns.Count;

                // UsedRange counts from the first used cell, so these row numbers match the sheet
                // only when the data begins in row 1. With only a heading row the loop never runs
                // and an empty list is returned.
                for (var row = 2; row <= rows; row++) //the first line is for the headings.
                {
                    Expense ex = new Expense();
                    // The sheet row number is stored so import errors can point back to the row.
                    ex.setRowNumber(row.ToString());
                    // Text gives the cell as displayed, so dates and amounts arrive in the sheet's
                    // display format, not as raw values.
                    ex.setExpenseDate(cellValue_NullIfEmpty(activeWorksheet.Cells[row, 1].Text.ToString()));
                    ex.setCategoryNameId(cellValue_NullIfEmpty(activeWorksheet.Cells[row, 2].Text.ToString()));
                    ex.setAmount(cellValue_NullIfEmpty(activeWorksheet.Cells[row, 3].Text.ToString()));
                    ex.setReferenceNumber(cellValue_NullIfEmpty(activeWorksheet.Cells[row, 4].Text.ToString()));
                    ex.setNotes(cellValue_NullIfEmpty(activeWorksheet.Cells[row, 5].Text.ToString()));

                    expenses.Add(ex);
                }                


            }//end try
            finally
            {
                //NOTE: When using Excel.quit, u also need to kill the process using the GC, which is done below. If not killed, u will see alot of EXCEL.exe - probably still working.
                if (xlApp != null)
                {
                    xlApp.Quit();
                    // NAR is shown only as a call; Quit alone does not end the process while COM
                    // references to the application remain held.
                    NAR(xlApp);
                }
                // Clean up
                GC.Collect();
                // The collect, wait, collect sequence lets finalizers release the interop
                // wrappers, and the second pass frees what those finalizers left behind.
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            return expenses;
        }


    }
}
