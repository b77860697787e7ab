/*
 * Builds an Excel workbook through COM interop from the Product table and its Manufacturer,
 * ProductCategory and UsageUnit lookup tables, saves it under the export folder and offers to open
 * it. Each sheet is filled by populateSpreadsheet from a data reader over a query run on the
 * class's shared conn field, which is reopened and closed once per sheet. Headers in the Products
 * sheet are colored to match the tab color of the sheet holding the lookup values for that column.
 * Excel is quit and released after saving, and the user is asked to open the file only after a
 * successful save.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Data.Sql;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Drawing;

namespace CrmDemo {
    static partial class ImportExportDAO {

        #region Export
        public static void exportAllProducts() {
            // The Excel instance started here is quit and released in the finally block around
            // SaveAs.
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            Workbook wb = excel.Workbooks.Add();
            Worksheet ws = null;
            Worksheet ws1 = null;
            Worksheet ws2 = null;
            Worksheet ws3 = null;

            ws = wb.Sheets[1];
            ws = wb.ActiveSheet;
            // The new workbook's first sheet becomes the Products sheet.
            ws.Name = "Products";

            SqlDataReader rdr = null;
            try {
                // Each query opens a fresh connection, and the reader and connection are closed in finally.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("Select ProductName,ProductCode,ProductActive,VendorId,ManufacturerId,ProductCategoryId," +
                        "SalesStartDate,SalesEndDate,SupportStartDate, SupportExpiryDate,UnitPrice,CommissionRate,Tax,Taxable,UsageUnitId," +
                        "QuantityOrdered,QuantityInStock,ReorderLevel,Handler,QuantityInDemand, Description,BarCode from Product", conn);
                cmd.CommandType = CommandType.Text;
                rdr = cmd.ExecuteReader();

                // Column order in the sheet follows the SELECT list, so column 7 is SalesStartDate
                // and column 15 is UsageUnitId.
                populateSpreadsheet(rdr, ws);

                ws.Cells[1, 7].EntireColumn.AutoFit(); // SalesStartDate
                ws.Cells[1, 8].EntireColumn.AutoFit(); // SalesEndDate

                // Columns 9 and 10 are SupportStartDate and SupportExpiryDate.
                ws.Cells[1, 9].EntireColumn.AutoFit();
                ws.Cells[1, 10].EntireColumn.AutoFit();

                ws.get_Range("A1", "A1").Font.Color = System.Drawing.Color.Red; // ProductName
                // E is the 5th column, ManufacturerId; its blue matches the Manufacturer tab,
                // orange (F) matches ProductCategory and brown (O, 15th) matches UsageUnit.
                ws.get_Range("E1", "E1").Interior.Color = System.Drawing.Color.Blue; // ManufacturerID
                ws.get_Range("F1", "F1").Interior.Color = System.Drawing.Color.Orange; // ProductCategoryId
                ws.get_Range("O1", "O1").Interior.Color = System.Drawing.Color.Brown; // UsageUnitId

            } catch (Exception e) {
                // The error is shown and the export goes on with the next sheet, so a failed query
                // leaves its sheet unfilled but still saved.
                System.Windows.MessageBox.Show(e.Message);
            } finally {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }

            // Indexes 2 and 3 are used when the new workbook has those sheets; a missing sheet is
            // added after the previous one.
            ws1 = wb.Sheets.Count >= 2 ? wb.Sheets[2] : wb.Worksheets.Add(System.Type.Missing, ws, System.Type.Missing, System.Type.Missing);
            ws1.Name = "Manufacturer";
            ws1.Tab.Color = (System.Drawing.Color)System.Drawing.Color.Blue;

            SqlDataReader rdr1 = null;
            try {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from Manufacturer order by Id", conn);
                cmd.CommandType = CommandType.Text;
                rdr1 = cmd.ExecuteReader();
                populateSpreadsheet(rdr1, ws1);
            } catch (Exception e) {
                System.Windows.MessageBox.Show(e.Message);
            } finally {
                if (rdr1 != null) rdr1.Close();
                if (conn != null) conn.Close();
            }

            ws2 = wb.Sheets.Count >= 3 ? wb.Sheets[3] : wb.Worksheets.Add(System.Type.Missing, ws1, System.Type.Missing, System.Type.Missing);
            ws2.Name = "ProductCategory";
            ws2.Tab.Color = (System.Drawing.Color)System.Drawing.Color.Orange;

            SqlDataReader rdr2 = null;
            try {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from ProductCategory order by Id", conn);
                cmd.CommandType = CommandType.Text;
                rdr2 = cmd.ExecuteReader();
                populateSpreadsheet(rdr2, ws2);

            } catch (Exception e) {
                System.Windows.MessageBox.Show(e.Message);
            } finally {
                if (rdr2 != null) rdr2.Close();
                if (conn != null) conn.Close();
            }

            // Unlike the two sheets before it, this one is always added, placed after
            // ProductCategory.
            ws3 = wb.Worksheets.Add(System.Type.Missing, ws2, System.Type.Missing, System.Type.Missing);
            ws3.Name = "UsageUnit";
            ws3.Tab.Color = (System.Drawing.Color)System.Drawing.Color.Brown;

            SqlDataReader rdr3 = null;
            try {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from UsageUnit order by Id", conn);
                cmd.CommandType = CommandType.Text;

                rdr3 = cmd.ExecuteReader();

                populateSpreadsheet(rdr3, ws3);
            } catch (Exception e) {
                System.Windows.MessageBox.Show(e.Message);
            } finally {
                if (rdr3 != null) rdr3.Close();
                if (conn != null) conn.Close();
            }

            // Selecting Products makes it the active sheet when the saved file is opened.
            ws.Select(System.Reflection.Missing.Value);

            // The name is "Products_" plus the time-based value, and the extension is chosen from
            // the Xlsx setting.
            String newFileName = "Products_" + StringUtils.getTimeRandomNumber();
            newFileName += StringUtils.getExcelExtension(Properties.Settings.Default.Xlsx);
            // The folder and file name are joined without a separator, so ExportDataPath must end
            // with one.
            String exportedPath = Properties.Settings.Default.ExportDataPath + newFileName;

            try {
                // Missing arguments leave Excel's defaults for format and the other save options.
                wb.SaveAs(exportedPath, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            } finally {
                // Because this runs in finally, Excel is quit even when SaveAs throws, and the
                // exception then skips the open prompt below.
                if (excel != null) {
                    excel.Quit();
                    NAR(excel);
                }

                // http://www.codeproject.com/Articles/4118/How-to-resolve-COM-objects-references-when-your-C
                GC.Collect();
                // The second collect and wait pass frees COM wrappers that only became unreachable
                // during the first finalization pass.
                GC.WaitForPendingFinalizers();
				GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            DialogResult dr = MessageBox.Show("The data has been exported to location: " + exportedPath + ". Do you want to open it?", "Export", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes) {
                // Opening is done on the saved path, after Excel has already quit.
                openFile(exportedPath);
            }
        }
		#endregion
	}
}
