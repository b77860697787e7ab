/*
 * Reads opportunity rows from the first worksheet of an Excel workbook through Office Interop and
 * returns one Opportunity per sheet row below the first. A hidden Excel instance opens the file,
 * and each cell's displayed text passes through cellValue_NullIfEmpty into a setter on a new
 * Opportunity. Columns map by position, with column 1 as the name and the last column as the
 * description. Excel is quit and garbage collection forced whether reading succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CrmDemo.DataModel;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace CrmDemo
{
    using CrmDemo.DataModel.ImportData;
    static partial class ImportExportDAO
    {
        public static List<Opportunity> getAllOpportunities(string fileLocation)
        {
            List<Opportunity> opportunities = new List<Opportunity>();
            Workbook xlWorkbook = null;
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Worksheet registrationSheet = null;
            try
            {
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                // Keeps the Excel window from appearing while the workbook is read.
                xlApp.Visible = false;
                xlWorkbook = xlApp.Workbooks.Open(fileLocation);
                // The Sheets collection is 1-based, so index 1 is the first worksheet.
                registrationSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkbook.Sheets[1];
                Microsoft.Office.Interop.Excel.Range range = registrationSheet.UsedRange;
                int rows = range.Rows.Count;
                int cols = range.Columns.Count;
                // Starting at 2 skips sheet row 1; with rows of 1, no Opportunity is built and the
                // list returns empty, while rows of 5 yields four, from rows 2 to 5.
                for (int row = 2; row <= rows; ++row)
                {
                    Opportunity newOpp = new Opportunity();
                    // Stores the sheet row as text, so the first one read is "2".
                    newOpp.setRowNumber(row.ToString());
                    // Text is the cell's displayed, formatted string, so numbers and dates arrive
                    // as Excel shows them rather than as raw values.
                    newOpp.setOpportunityName(cellValue_NullIfEmpty(((Microsoft.Office.Interop.Excel.Range)registrationSheet.Cells[row, 1]).Text.ToString()));
                    newOpp.setAccountId(cellValue_NullIfEmpty(((Microsoft.Office.Interop.Excel.Range)registrationSheet.Cells[row, 2]).Text.ToString()));
                    newOpp.setDefaultRoleContactId(cellValue_NullIfEmpty(((Microsoft.Office.Interop.Excel.Range)registrationSheet.Cells[row, 3]).Text.ToString()));
                    newOpp.setOpportunityTypeId(cellValue_NullIfEmpty(((Microsoft.Office.Interop.Excel.Range)registrationSheet.Cells[row, 4]).Text.ToString()));
                    newOpp.setNextStep(cellValue_NullIfEmpty(((Microsoft.Office.Interop.Excel.Range)registrationSheet.Cells[row, 5]).Text.ToString()));
                    newOpp.setLeadSourceId(cellValue_NullIfEmpty(((Microsoft.Office.Interop.Excel.Range)registrationSheet.Cells[row, 6]).Text.ToString()));
                    newOpp.setAmount(cellValue_NullIfEmpty(((Microsoft.Office.Interop.Excel.Range)registrationSheet.Cells[row, 7]).Text.ToString()));
                    newOpp.setClosingDate(cellValue_NullIfEmpty(((Microsoft.Office.Interop.Excel.Range)registrationSheet.Cells[row, 8]).Text.ToString()));
                    newOpp.setStageId(cellValue_NullIfEmpty(((Microsoft.Office.Interop.Excel.Range)registrationSheet.Cells[row, 9]).Text.ToString()));
                    newOpp.setProbabilityPercentage(cellValue_NullIfEmpty(((Microsoft.Office.Interop.Excel.Range)registrationSheet.Cells[row, 10]).Text.ToString()));
                    newOpp.setExpectedRevenue(cellValue_NullIfEmpty(((Microsoft.Office.Interop.Excel.Range)registrationSheet.Cells[row, 11]).Text.ToString()));
                    newOpp.setDescription(cellValue_NullIfEmpty(((Microsoft.Office.Interop.Excel.Range)registrationSheet.Cells[row, IMPORT_OPPORTUNITY_COLUMNS_COUNT]).Text.ToString()));
                    opportunities.Add(newOpp);
                }
            }
            finally
            {
                // Also runs when Open or a cell read throws; xlApp is null only if creating Excel
                // itself failed.
                if (xlApp != null)
                {
                    xlApp.Quit();
                    NAR(xlApp);
                }

                // The first collection queues COM wrapper finalizers, the wait runs them, and the
                // second pass reclaims what they released, letting the Excel process exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            // Reached only when every row was read without an exception.
            return opportunities;
        }
    }
}
