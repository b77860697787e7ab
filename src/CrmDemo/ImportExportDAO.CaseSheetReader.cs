/*
 * Reads the first worksheet of an Excel workbook through Office Interop and builds one Case per
 * data row, filling each field from a fixed column position via cellValue_NullIfEmpty. The finally
 * block quits Excel, passes the application to NAR and forces garbage collection, so cleanup runs
 * whether or not reading fails.
 */
using System;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;
namespace CrmDemo
{
    using CrmDemo.DataModel.ImportData;
    static partial class ImportExportDAO
    {
        /// <summary>
        /// This function will take a file location to the standard cases import template
        /// as its input, will open the workbook (so make sure excel is installed), go through all rows of the first sheet
        /// and populate a case entity for each of them
        /// </summary>
        public static List<Case> getAllCases(string fileLocation)
        {
            // A sheet holding only the header row skips the loop and yields an empty list.
            List<Case> allCases = new List<Case>();
            //Initialize Excel program
            Excel.Workbook wrkBook = null;
            Excel.Application wrkBookApp = null;
            Excel.Worksheet wrkBookSheet = null;
            try
            {
                //start excel app
                wrkBookApp = new Excel.Application();
                wrkBookApp.Visible = false;
                //open workbook
                wrkBook = wrkBookApp.Workbooks.Open(fileLocation);
                // Excel's Sheets collection is 1-based, so index 1 is the first sheet.
                wrkBookSheet = (Excel.Worksheet)wrkBook.Sheets[1];
                Excel.Range rangeItem = wrkBookSheet.UsedRange;
                
                // The used-range row count bounds the loop: a header plus three data rows gives 4,
                // and rows 2 to 4 are read.
                int iRowMaxInSheet = rangeItem.Rows.Count;
                int iColMaxInSheet = rangeItem.Columns.Count;

                // Starting at 2 skips the header row of the template.
                for (int i = 2; i <= iRowMaxInSheet; i++)
                {
                    Case newImportCase = new Case();
                    // The sheet row number is kept as text so each case can be traced back to its
                    // row.
                    newImportCase.setRowNumber(i.ToString());

                    // Text returns the cell's displayed, formatted text rather than its raw value,
                    // so each field gets what the user sees.
                    newImportCase.setProductId(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 1].Text.ToString()));
                    newImportCase.setCaseTypeId(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 2].Text.ToString()));
                    newImportCase.setCaseStatusId(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 3].Text.ToString()));
                    newImportCase.setCaseOriginId(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 4].Text.ToString()));
                    newImportCase.setCasePriorityId(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 5].Text.ToString()));
                    newImportCase.setCaseReasonId(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 6].Text.ToString()));
                    newImportCase.setSubject(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 7].Text.ToString()));
                    newImportCase.setRelatedToContactId(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 8].Text.ToString()));                    
                    newImportCase.setAccountId(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 9].Text.ToString()));                    
                    newImportCase.setOpportunityId(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 10].Text.ToString()));                    
                    newImportCase.setReportedBy(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 11].Text.ToString()));
                    newImportCase.setPhone(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 12].Text.ToString()));
                    newImportCase.setEmail(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 13].Text.ToString()));                    
                    newImportCase.setDescription(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, 14].Text.ToString()));                    
                    // The last column index comes from IMPORT_CASE_COLUMNS_COUNT rather than a
                    // literal.
                    newImportCase.setInternalComments(cellValue_NullIfEmpty(wrkBookSheet.Cells[i, IMPORT_CASE_COLUMNS_COUNT].Text.ToString()));                    

                    allCases.Add(newImportCase);
                    
                }
            }
            finally
            {
                // The application is still null if its constructor threw, so Quit runs only for a
                // started Excel instance; any exception propagates after this block.
                if (wrkBookApp != null)
                {
                    wrkBookApp.Quit();
                    NAR(wrkBookApp);
                }

                // Collecting twice, with a wait for finalizers each time, lets the COM wrappers
                // created for cells and ranges in the loop be finalized and released.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // Reached only when no exception was thrown.
            return allCases;
        }


    }
}
