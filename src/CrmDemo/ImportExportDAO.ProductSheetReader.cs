/*
 * Reads product rows from an Excel workbook through Office Interop and returns them as Product
 * objects. It starts a hidden Excel instance, opens the file, and walks the first worksheet's used
 * range. Each cell's displayed text passes through the cellValue_NullIfEmpty helpers before it
 * reaches a Product setter. A finally block quits Excel and forces garbage collection, even when
 * opening or reading throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Security.Cryptography;

namespace CrmDemo
{
    using CrmDemo.DataModel.ImportData;
    /// <summary>
    /// This class implements all the protocols required to read and parse importable entity data.
    /// At the moment, only support for the CRM spreadsheet file is implemented.
    /// </summary>
    static partial class ImportExportDAO
    {
        /// <summary>
        /// No exceptions are caught here, so a failure leaves the caller with no partial list while
        /// Excel is still shut down.
        /// </summary>
        public static List<Product> getAllProducts(string fileLocation)
        {
            List<Product> list = new List<Product>();
            Workbook wrkb = null;
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Worksheet ws = null;
            try
            {
                // Excel runs as a separate process, so every path out of this method must reach
                // the Quit call below.
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                excelApp.Visible = false;
                wrkb = excelApp.Workbooks.Open(fileLocation);
                // Sheets is 1-based in Interop, so index 1 is the first worksheet.
                ws = (Worksheet)wrkb.Sheets[1];
                Microsoft.Office.Interop.Excel.Range xlRng = ws.UsedRange;

                // The loop bound comes from the used range's row count, for example 5 rows gives
                // data rows 2 through 5.
                int intRows = xlRng.Rows.Count; int intCols = xlRng.Columns.Count;

                // Row 1 is skipped as a header, so a sheet with only one row returns an empty
                // list.
                for (int intRow = 2; intRow <= intRows; ++intRow)
                {
                    Product prod = new Product();
                    // The sheet row number is kept so later messages can point back to the source
                    // row.
                    prod.setRowNumber(intRow.ToString());
                    // Text is the cell's formatted display string, not its raw value.
                    prod.setProductName(cellValue_NullIfEmpty(ws.Cells[intRow, 1].Text.ToString()));
                    prod.setProductCode(cellValue_NullIfEmpty(ws.Cells[intRow, 2].Text.ToString()));
                    prod.setProductActive(cellValue_NullIfEmpty_Boolean(ws.Cells[intRow, 3].Text.ToString()));
                    prod.setVendorId(cellValue_NullIfEmpty(ws.Cells[intRow, 4].Text.ToString()));
                    prod.setManufacturerId(cellValue_NullIfEmpty(ws.Cells[intRow, 5].Text.ToString()));
                    prod.setProductCategoryId(cellValue_NullIfEmpty(ws.Cells[intRow, 6].Text.ToString()));
                    prod.setSalesStartDate(cellValue_NullIfEmpty(ws.Cells[intRow, 7].Text.ToString()));
                    prod.setSalesEndDate(cellValue_NullIfEmpty(ws.Cells[intRow, 8].Text.ToString()));
                    prod.setSupportStartDate(cellValue_NullIfEmpty(ws.Cells[intRow, 9].Text.ToString()));
                    prod.setSupportExpiryDate(cellValue_NullIfEmpty(ws.Cells[intRow, 10].Text.ToString()));
                    prod.setUnitPrice(cellValue_NullIfEmpty(ws.Cells[intRow, 11].Text.ToString()));
                    // The column index here comes from the named constant as it stands rather than
                    // from a literal.
                    prod.setCommissionRate(cellValue_NullIfEmpty(ws.Cells[intRow, IMPORT_OPPORTUNITY_COLUMNS_COUNT].Text.ToString()));
                    prod.setTax(cellValue_NullIfEmpty(ws.Cells[intRow, IMPORT_VENDOR_COLUMNS_COUNT].Text.ToString()));
                    prod.setTaxable(cellValue_NullIfEmpty_Boolean(ws.Cells[intRow, 14].Text.ToString()));
                    prod.setUsageUnitId(cellValue_NullIfEmpty(ws.Cells[intRow, IMPORT_CASE_COLUMNS_COUNT].Text.ToString()));
                    prod.setQuantityOrdered(cellValue_NullIfEmpty(ws.Cells[intRow, 16].Text.ToString()));
                    prod.setQuantityInStock(cellValue_NullIfEmpty(ws.Cells[intRow, 17].Text.ToString()));
                    prod.setReorderLevel(cellValue_NullIfEmpty(ws.Cells[intRow, 18].Text.ToString()));
                    prod.setHandler(cellValue_NullIfEmpty(ws.Cells[intRow, 19].Text.ToString()));
                    prod.setQuantityInDemand(cellValue_NullIfEmpty(ws.Cells[intRow, 20].Text.ToString()));
                    prod.setDescription(cellValue_NullIfEmpty(ws.Cells[intRow, 21].Text.ToString()));
                    prod.setBarCode(cellValue_NullIfEmpty(ws.Cells[intRow, IMPORT_PRODUCT_COLUMNS_COUNT].Text.ToString()));

                    list.Add(prod);
                }
            }

            finally
            {
                if (excelApp != null)
                {
                    excelApp.Quit();
                    // NAR is called on the application object after Quit.
                    NAR(excelApp);
                }
                // Two collect-and-wait passes let finalizers of runtime COM wrappers run and then
                // collect what they freed.
                GC.Collect();
               GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return list;
        }
    }
}
