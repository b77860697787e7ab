/*
 * Checks an Excel workbook before a solution import. The first worksheet must span exactly six
 * used columns, and row 1 must hold the headers SolutionTitle, StatusId, ProductId, Published,
 * Question and Answer in that order. Each failed check shows its own message box, so a file can
 * trigger both. The method returns true only when both checks pass. Excel is always quit in the
 * finally block, even if opening the file throws.
 */
#region Directives
using System;
using System.Windows.Forms;

using System.Xml.Serialization;
using Excel = Microsoft.Office.Interop.Excel;
#endregion

namespace CrmDemo
{
    public partial class frmImportData : System.Windows.Forms.Form
    {
        # region SolutionUploadValidation
        /// <summary>
        /// Exceptions from opening or reading the workbook are not caught here; they reach the
        /// caller after the finally block has run.
        /// </summary>
        private bool isValidSolutionExcelSheet(string fileLocation)
        {
            // These start as null so the finally block can tell whether Excel was ever created.
            Excel.Workbook wb = null;
            Excel.Application excel = null;
            Excel.Worksheet wsheet = null;
            // The column-count result and the header result are kept separate so both checks run
            // and report independently.
            bool functionReturnValue = false;
            bool functionReturnValue2 = false;
            try
            {
                excel = new Excel.Application();
                excel.Visible = false;
                wb = excel.Workbooks.Open(fileLocation);
                // Sheets is 1-based, so this is the first worksheet; any other sheets are ignored.
                wsheet = (Excel.Worksheet)wb.Sheets[1];
                Excel.Range range = wsheet.UsedRange;

                int colCount = range.Columns.Count;
                // The count must be exactly six, so an extra notes column (seven) fails.
                if (colCount == 6)
                {
                    // column count is valid
                    functionReturnValue = true;
                }
                else
                {
                    functionReturnValue = false;
                    MessageBox.Show("The number of columns should be " + 6 + " for the Solution spreadsheet. Please refer to the Solution Import Template. Import Failed");
                }

                // Text is the displayed cell text, and upper-casing makes the match
                // case-insensitive: "SolutionTitle" and "solutiontitle" both pass. The checks stop
                // at the first header that does not match.
                if (wsheet.Cells[1, 1].Text.ToString().ToUpper().Equals("SOLUTIONTITLE"))
                {
                    // Solution title column is valid
                    if (wsheet.Cells[1, 2].Text.ToString().ToUpper().Equals("STATUSID"))
                    {
                        // Status ID column is valid
                        if (wsheet.Cells[1, 3].Text.ToString().ToUpper().Equals("PRODUCTID"))
                        {
                            // Product ID column is valid
                            if ((wsheet.Cells[1, 4].Text.ToString().ToUpper().Equals("PUBLISHED")))
                            {
                                // Published column is valid
                                if ((wsheet.Cells[1, 5].Text.ToString().ToUpper().Equals("QUESTION")))
                                {
                                    // Question column is valid
                                    if ((wsheet.Cells[1, 6].Text.ToString().ToUpper().Equals("ANSWER")))
                                    {
                                        functionReturnValue2 = true;
                                    }
                                    else
                                    {
                                        functionReturnValue2 = false;
                                    }
                                }
                                else
                                {
                                    functionReturnValue2 = false;
                                }
                            }
                            else
                            {
                                functionReturnValue2 = false;
                            }
                        }
                        else
                        {
                            functionReturnValue2 = false;
                        }
                    }
                    else
                    {
                        functionReturnValue2 = false;
                    }
                }
                else
                {
                    functionReturnValue2 = false;
                }
                // If any column name is not valid
                if (functionReturnValue2 != true)
                {
                    // The order of columns should be according to the Solution Import Template
                    MessageBox.Show("The order of columns should be according to the Solution Import Template. Import Failed");
                }
            }
            finally
            {
                // excel is null only if creating the Application threw.
                if (excel != null)
                {
                    excel.Quit();
                    NAR(excel);
                }
                // Two collect-and-wait passes let finalizers run for wrappers such as wb, wsheet
                // and range, which are never released explicitly.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // Both flags must be true; for example, correct headers in a seven-column sheet still
            // return false.
            return functionReturnValue && functionReturnValue2;
        }

        #endregion
    }
}
