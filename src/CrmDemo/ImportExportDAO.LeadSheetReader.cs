/*
 * Reads lead records from an Excel workbook by automating a hidden Excel instance through COM
 * interop. It opens the workbook, takes the first worksheet, and turns each row below the header
 * into an ImportData.Lead built from the displayed text of fixed columns. Whether reading succeeds
 * or throws, the finally block quits Excel and forces garbage collection so the COM objects are
 * released.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using CrmDemo.DataModel;
using ImportData = CrmDemo.DataModel.ImportData;
using Microsoft.VisualBasic;

namespace CrmDemo
{
    internal static partial class ImportExportDAO
    {

        #region -  Bulk Import - Excel Import Implementations -

        /// <summary>
        /// Each row becomes one Lead in sheet order. Every cell's text goes through
        /// cellValue_NullIfEmpty, except column 16, which goes through
        /// cellValue_NullIfEmpty_Boolean. Any exception from Excel reaches the caller after the
        /// cleanup in finally.
        /// </summary>
        public static List<ImportData.Lead> getAllLeads(String fileLocation)
        {
            List<ImportData.Lead> myList = new List<ImportData.Lead>();

            // These are declared outside the try so that finally can reach them; they stay null if
            // Excel fails to start.
            Microsoft.Office.Interop.Excel.Workbook theWorkbook = null;
            Microsoft.Office.Interop.Excel.Application ObjExcel = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;

            try
            {
                // Create new instance of Excel
                ObjExcel = new Microsoft.Office.Interop.Excel.Application();

                // Make the Excel Application invisible to user
                ObjExcel.Visible = false;


                // Type.Missing for every optional parameter leaves Excel's own defaults for the
                // open options.
                theWorkbook = ObjExcel.Workbooks.Open(fileLocation, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);


                // Sheets is 1-based, so index 1 is the first sheet in workbook order.
                worksheet = (Microsoft.Office.Interop.Excel.Worksheet)theWorkbook.Sheets[1];

                Microsoft.Office.Interop.Excel.Range range = worksheet.UsedRange;

                int rows = range.Rows.Count;
                int cols = range.Columns.Count;

                // Starting at 2 treats row 1 as a header. For example, rows = 5 yields rows 2 to
                // 5, which gives four leads. A sheet with only a header gives an empty list.
                for (int rowNumber = 2; rowNumber <= rows; rowNumber++)
                {
                    ImportData.Lead dto = new ImportData.Lead();


                    // The sheet row is stored as text, for example "2" for the first data row.
                    dto.setRowNumber(rowNumber.ToString());
                    // Text is the cell's formatted, displayed value, so numbers and dates arrive
                    // as they appear on screen rather than as raw values.
                    dto.setCompany(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 1].Text.ToString()));


                    dto.setFirstName(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 2].Text.ToString()));
                    dto.setLastName(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 3].Text.ToString()));
                    dto.setTitle(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 4].Text.ToString()));
                    dto.setEmail(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 5].Text.ToString()));
                    dto.setPhone(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 6].Text.ToString()));
                    dto.setFax(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 7].Text.ToString()));
                    dto.setCell(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 8].Text.ToString()));
                    dto.setWebsite(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 9].Text.ToString()));


                    dto.setLeadSourceId(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 10].Text.ToString()));
                    dto.setLeadStatusId(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 11].Text.ToString()));
                    // A named constant supplies this column index instead of a literal, and its
                    // value decides which column feeds the industry id.
                    dto.setIndustryId(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, IMPORT_OPPORTUNITY_COLUMNS_COUNT].Text.ToString()));
                    dto.setNumOfEmployees(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, IMPORT_VENDOR_COLUMNS_COUNT].Text.ToString()));
                    dto.setAnnualRevenue(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 14].Text.ToString()));

                    dto.setRatingId(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, IMPORT_CASE_COLUMNS_COUNT].Text.ToString()));
                    dto.setEmailOptOut(cellValue_NullIfEmpty_Boolean(worksheet.Cells[rowNumber, 16].Text.ToString()));
                    dto.setSkypeId(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 17].Text.ToString()));
                    dto.setSecondaryEmail(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 18].Text.ToString()));
                    dto.setStreet(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 19].Text.ToString()));
                    dto.setCity(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 20].Text.ToString()));
                    dto.setState(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 21].Text.ToString()));
                    dto.setZip(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, IMPORT_PRODUCT_COLUMNS_COUNT].Text.ToString()));
                    dto.setCountry(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, 23].Text.ToString()));

                    dto.setDescription(cellValue_NullIfEmpty(worksheet.Cells[rowNumber, IMPORT_LEAD_COLUMNS_COUNT].Text.ToString()));

                    // Every row in the used range is added, including blank ones, whose fields
                    // come from converting empty text.
                    myList.Add(dto);
                }


            }
            finally
            {
                // Quit and NAR run only if the Application was created.
                if (ObjExcel != null)
                {
                    ObjExcel.Quit();
                    NAR(ObjExcel);
                }
                // The first collect queues finalizers for unreachable COM wrappers such as the
                // range, worksheet and workbook. WaitForPendingFinalizers runs them, and the
                // second pass reclaims what those finalizers let go.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // This line is reached only when no exception was thrown.
            return myList;

        }
        #endregion
    }
}
