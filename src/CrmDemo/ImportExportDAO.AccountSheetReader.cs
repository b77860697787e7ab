/*
 * Reads the first worksheet of an Excel workbook through Office interop and builds one Account per
 * row below the header. Columns 1 to 26 map in fixed order to the Account setters, and each cell's
 * displayed text goes through cellValue_NullIfEmpty first. Excel is started hidden, and it is shut
 * down in a finally block whether reading succeeds or throws, followed by forced garbage
 * collection.
 */
using System;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;

namespace CrmDemo
{
    using CrmDemo.DataModel.ImportData;
    static partial class ImportExportDAO
    {
        /// <summary>
        /// If opening or reading throws, the exception propagates after cleanup and no partial list
        /// is returned to the caller.
        /// </summary>
        public static List<Account> getAllAccounts(string fileLocation)
        {
            List<Account> accountList = new List<Account>();

            // These start as null so the finally block can tell whether Excel was ever started.
            Excel.Workbook workBook = null;
            Excel.Application excelApp = null;
            Excel.Worksheet workSheet = null;
            try
            {
                excelApp = new Excel.Application();
                excelApp.Visible = false;
                workBook = excelApp.Workbooks.Open(fileLocation);
                // Interop collections are 1-based, so index 1 is the first sheet in the workbook.
                workSheet = (Excel.Worksheet)workBook.Sheets[1];

                Excel.Range excelRange = workSheet.UsedRange;
                // The loop treats this count as the last row number; for example, 11 used rows
                // gives data rows 2 through 11, which is ten accounts.
                int rowCount = excelRange.Rows.Count;
                int colCount = excelRange.Columns.Count;

                // Starting at 2 skips the header row.
                for (int i = 2; i <= rowCount; i++)
                {
                    Account account = new Account();
                    // Records the sheet row each account came from, for example "2" for the first
                    // data row.
                    account.setRowNumber(i.ToString());
                    // Text is the cell's formatted display text, so numbers and dates arrive as
                    // strings exactly as Excel shows them.
                    account.setRatingId(cellValue_NullIfEmpty(workSheet.Cells[i, 1].Text.ToString()));
                    account.setAccountName(cellValue_NullIfEmpty(workSheet.Cells[i, 2].Text.ToString()));
                    account.setAccountSite(cellValue_NullIfEmpty(workSheet.Cells[i, 3].Text.ToString()));
                    account.setPhone(cellValue_NullIfEmpty(workSheet.Cells[i, 4].Text.ToString()));
                    account.setFax(cellValue_NullIfEmpty(workSheet.Cells[i, 5].Text.ToString()));
                    account.setParentAccountId(cellValue_NullIfEmpty(workSheet.Cells[i, 6].Text.ToString()));
                    account.setWebsite(cellValue_NullIfEmpty(workSheet.Cells[i, 7].Text.ToString()));
                    account.setAccountNumber(cellValue_NullIfEmpty(workSheet.Cells[i, 8].Text.ToString()));
                    account.setTickerSymbol(cellValue_NullIfEmpty(workSheet.Cells[i, 9].Text.ToString()));
                    account.setAccountTypeId(cellValue_NullIfEmpty(workSheet.Cells[i, 10].Text.ToString()));
                    account.setOwnershipId(cellValue_NullIfEmpty(workSheet.Cells[i, 11].Text.ToString()));
                    account.setIndustryId(cellValue_NullIfEmpty(workSheet.Cells[i, 12].Text.ToString()));
                    account.setEmployees(cellValue_NullIfEmpty(workSheet.Cells[i, 13].Text.ToString()));
                    account.setAnnualRevenue(cellValue_NullIfEmpty(workSheet.Cells[i, 14].Text.ToString()));
                    account.setSICCode(cellValue_NullIfEmpty(workSheet.Cells[i, 15].Text.ToString()));
                    account.setBillingStreet(cellValue_NullIfEmpty(workSheet.Cells[i, 16].Text.ToString()));
                    account.setBillingCity(cellValue_NullIfEmpty(workSheet.Cells[i, 17].Text.ToString()));
                    account.setBillingState(cellValue_NullIfEmpty(workSheet.Cells[i, 18].Text.ToString()));
                    account.setBillingZip(cellValue_NullIfEmpty(workSheet.Cells[i, 19].Text.ToString()));
                    account.setBillingCountry(cellValue_NullIfEmpty(workSheet.Cells[i, 20].Text.ToString()));
                    account.setShippingStreet(cellValue_NullIfEmpty(workSheet.Cells[i, 21].Text.ToString()));
                    account.setShippingCity(cellValue_NullIfEmpty(workSheet.Cells[i, 22].Text.ToString()));
                    account.setShippingState(cellValue_NullIfEmpty(workSheet.Cells[i, 23].Text.ToString()));
                    account.setShippingZip(cellValue_NullIfEmpty(workSheet.Cells[i, 24].Text.ToString()));
                    account.setShippingCountry(cellValue_NullIfEmpty(workSheet.Cells[i, 25].Text.ToString()));
                    account.setDescription(cellValue_NullIfEmpty(workSheet.Cells[i, 26].Text.ToString()));
                    // No row is filtered out, so a blank row inside the used range still yields an
                    // Account.
                    accountList.Add(account);
                }
            }
            finally
            {
                // Quit is only called when the Application was created; if its constructor threw,
                // excelApp is still null.
                if (excelApp != null)
                {
                    excelApp.Quit();
                    NAR(excelApp);
                }
                // Each collect-and-wait pass runs pending finalizers, and the second pass reclaims
                // objects freed by the first, so the remaining COM wrappers such as workBook and
                // workSheet are released.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            return accountList;
        }
    }    
}
