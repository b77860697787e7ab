/*
 * Reads vendor records from the first worksheet of an Excel workbook through Excel Interop and
 * turns each data row into a Vendor tagged with its sheet row number. Row 1 is skipped as a
 * header, and cells are mapped by fixed column position onto the Vendor setters. A finally block
 * quits Excel and runs two collection passes, whether reading succeeds or throws.
 */
#pragma warning disable 1591

namespace CrmDemo
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Linq;
    using System.Reflection;
    using CrmDemo.DataModel;
    using System.Data.OleDb;
    using CrmDemo.DataModel.ImportData;
    using Microsoft.Office.Interop.Excel;

    internal static partial class ImportExportDAO
    {
        public static List<Vendor> getAllVendors(string fileLocation)
        {
            List<Vendor> vendorList = new List<Vendor>();
            Workbook workBook = null;
            // Declared outside the try so the finally block can reach the Excel instance even when
            // opening or reading fails.
            Microsoft.Office.Interop.Excel.Application objExcel = null;
            Worksheet excelSheet = null; //Excel SpreadSheet

            try
            {
                objExcel = new Microsoft.Office.Interop.Excel.Application();
                objExcel.Visible = false;
                workBook = objExcel.Workbooks.Open(fileLocation, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value);
                excelSheet = (Worksheet)workBook.Sheets[1];

                Range excelRange = excelSheet.UsedRange;
                // UsedRange bounds the loop. With a header and three data rows, Rows.Count is 4,
                // so rows 2 through 4 become three vendors. A sheet with only a header gives an
                // empty list.
                int totalRows = excelRange.Rows.Count;
                int totalCols = excelRange.Columns.Count;
                //iterating through each row
                for (int i = 2; i <= totalRows; i++)
                {
                    Vendor tempVendor = new Vendor();
                    // Stores the sheet row number, as a string, with each vendor.
                    tempVendor.setRowNumber(i.ToString());
                    // Text returns the cell's displayed text, so values arrive as formatted in
                    // Excel rather than as raw numbers or dates.
                    tempVendor.setVendorName(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, 1]).Text.ToString()));

                    tempVendor.setPhone(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, 2]).Text.ToString()));
                    tempVendor.setEmail(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, 3]).Text.ToString()));
                    tempVendor.setWebsite(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, 4]).Text.ToString()));
                    tempVendor.setCategory(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, 5]).Text.ToString()));
                    tempVendor.setGLAccountId(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, 6]).Text.ToString()));

                    tempVendor.setStreet(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, 7]).Text.ToString()));
                    tempVendor.setCity(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, 8]).Text.ToString()));
                    tempVendor.setState(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, 9]).Text.ToString()));
                    tempVendor.setZip(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, 10]).Text.ToString()));
                    tempVendor.setCountry(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, 11]).Text.ToString()));
                    tempVendor.setDescription(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, 12]).Text.ToString()));
                    // Fax comes from the column given by IMPORT_VENDOR_COLUMNS_COUNT, not a
                    // literal index, so its position follows that constant.
                    tempVendor.setFax(cellValue_NullIfEmpty(((Range)excelSheet.Cells[i, IMPORT_VENDOR_COLUMNS_COUNT]).Text.ToString()));

                    vendorList.Add(tempVendor);
                }
            }
            finally
            {
                // This is null only when the Excel constructor failed. Otherwise Excel is quit
                // even after an exception, which still propagates once cleanup ends.
                if (objExcel != null)
                {
                    objExcel.Quit();
                    NAR(objExcel);
                }
                // Run garbage collection to release the Excel objects we've created 
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // Once finalizers have been called, run garbage collection again to release the Excel objects from the finalization queue 
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // Reached only when no exception occurred.
            return vendorList;
        }
    }
}
