using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;
using System.IO;

using Excel = Microsoft.Office.Interop.Excel;

using CrmDemo.DataModel;

namespace CrmDemo
{
    using CrmDemo.DataModel.ImportData;
    static partial class ImportExportDAO
    {
        #region Methods

        /// <summary>
        /// This Connects to the Excel Files, Retrieves data from the first page of the Excel file and returns all Solutions
        /// </summary>
        public static List<Solution> getAllSolutions(string fileLocation)
        {
            // Each row from row 2 to the used-range row count becomes exactly one Solution, so a
            // header-only or empty sheet returns an empty list.
            List<Solution> tmpSolutions = new List<Solution>();

            Excel.Workbook xlWorkbook = null;
            Excel.Application xlApp = null;
            Excel.Worksheet xlWorksheet = null;

            try
            {
                //Attempt to open the Excel Application
                xlApp = new Excel.Application();

                //make excel file running in background
                xlApp.Visible = false;

                //Attempt to read in the Excel File 
                xlWorkbook = xlApp.Workbooks.Open(fileLocation);
                // Interop sheet indexes are 1-based, so 1 is the first sheet; cells below are also
                // 1-based as [row, column].
                xlWorksheet = (Excel.Worksheet)xlWorkbook.Sheets[1]; //1 refers to the Page No in the Excel File

                //Determine the Used Range of the Excel Files (Dimentions)
                Excel.Range xlRange = xlWorksheet.UsedRange;
                // UsedRange can start below row 1, but the loop still indexes cells absolutely
                // from row 2, so rows past the count are skipped in that case.
                int rowCount = xlRange.Rows.Count;
                int colCount = xlRange.Columns.Count;


                //Read in each row in the Excel File, declare every value to specified type
                for (int i = 2; i <= rowCount; i++)
                {
                    Solution tmpSolution = new Solution();

                    // The spreadsheet row number is kept so later messages can point back to the
                    // source row.
                    tmpSolution.setRowNumber(i.ToString());

                    // Cell Text is the displayed string, so formatting such as dates or number
                    // formats shapes the stored value.
                    tmpSolution.setSolutionTitle(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 1].Text.ToString()));
                    tmpSolution.setStatusId(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 2].Text.ToString()));
                    tmpSolution.setProductId(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 3].Text.ToString()));
                    tmpSolution.setPublished(cellValue_NullIfEmpty_Boolean(xlWorksheet.Cells[i, 4].Text.ToString()));
                    tmpSolution.setQuestion(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 5].Text.ToString()));
                    tmpSolution.setAnswer(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 6].Text.ToString()));

                    tmpSolutions.Add(tmpSolution);
                }
            }
            finally
            {
                //Release the Excel Object (Most Important), to avoid having extra Excel Applications open when fails
                if (xlApp != null)
                {
                    // Quit runs only if the application started, and the finally block closes it
                    // even when opening or reading throws.
                    xlApp.Quit();

                    NAR(xlApp);
                }

                //Force Garbage Collection multiple time to ensure Excel is well released
                GC.Collect();
                // The second collection picks up COM wrappers whose finalizers ran in the first
                // pass, letting the Excel process exit.
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            //Return the Solutions
            return tmpSolutions;
        }


        #endregion
    }
}
