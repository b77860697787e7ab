/*
 * Builds an Excel import template for products. The Products sheet gets a header row from the
 * Product table's columns, then lookup sheets are filled from the Manufacturer, ProductCategory
 * and UsageUnit tables, and a data types sheet is added. Each query opens its own connection
 * through the shared conn field and closes it in finally, so a failed query only shows a message
 * box and the rest of the workbook is still built. The workbook is saved into the configured
 * import template folder, Excel is quit and released, and the user is offered the file.
 */
using System;

using Microsoft.Office.Interop.Excel;

using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrmDemo.Properties;

namespace CrmDemo
{
    internal static partial class ImportExportDAO
    {
        public static void createProductsTemplate()
        {
            object misValue = System.Reflection.Missing.Value;

            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            Workbook wb = excel.Workbooks.Add(misValue);
            Worksheet productsSheet = null;
            Worksheet manufacturerSheet = null;
            Worksheet productCategorySheet = null;
            Worksheet usageUnitSheet = null;
            Worksheet DataTypeSheet = null;

            productsSheet = wb.Sheets[1];
            productsSheet = wb.ActiveSheet;
            productsSheet.Name = "Products";

            SqlDataReader dr = null;            
            try
            {
                // conn is a field of the class, not a local, so each block below reassigns it and
                // closes it in its own finally before the next block opens a new one.
                conn = CrmDatabase.GetConnection();
                conn.Open();    
                // Only the column names of this query matter to the header helper; the
                // position-based formatting below relies on this column order.
                SqlCommand cmd = new SqlCommand("Select ProductName,ProductCode,ProductActive,VendorId,ManufacturerId,ProductCategoryId,SalesStartDate,SalesEndDate,SupportStartDate, SupportExpiryDate,UnitPrice,CommissionRate,Tax,Taxable,UsageUnitId,QuantityOrdered,QuantityInStock,ReorderLevel,Handler,QuantityInDemand, Description,BarCode from Product", conn);
                cmd.CommandType = CommandType.Text;
                dr = cmd.ExecuteReader();
                populateSpreadsheet_TemplateHeader(dr, (Worksheet)productsSheet);                
                // Columns 7 to 10 are the four date columns in the select list: sales start and
                // end, support start and expiry.
                productsSheet.Cells[1, 7].EntireColumn.AutoFit();
                productsSheet.Cells[1, 8].EntireColumn.AutoFit();
                productsSheet.Cells[1, 9].EntireColumn.AutoFit();
                productsSheet.Cells[1, 10].EntireColumn.AutoFit();

                productsSheet.Cells[1, 1].Font.Color = System.Drawing.Color.Red;
                // Columns 5 and 6 are ManufacturerId and ProductCategoryId, coloured blue and
                // orange to match the Manufacturer and ProductCategory sheet tabs set below.
                productsSheet.Cells[1, 5].Interior.Color = System.Drawing.Color.Blue;
                productsSheet.Cells[1, 6].Interior.Color = System.Drawing.Color.Orange;
                // Brown pairs this header cell with the UsageUnit sheet's brown tab.
                productsSheet.Cells[1, IMPORT_CASE_COLUMNS_COUNT].Interior.Color = System.Drawing.Color.Brown;
            }
            catch (Exception ex)
            {            
                // The error is shown and execution continues, so the template is still saved,
                // possibly without a header row.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (dr != null) dr.Close();
                if (conn != null) conn.Close();
            }

            // Sheets 2 and 3 are taken from the new workbook's default sheets. A missing sheet is
            // added after the previous one.
            manufacturerSheet = wb.Sheets.Count >= 2 ? wb.Sheets[2] : wb.Worksheets.Add(misValue, productsSheet, misValue, misValue);
            manufacturerSheet.Name = "Manufacturer";
            manufacturerSheet.Tab.Color = System.Drawing.Color.Blue;
            SqlDataReader manufacturerReader = null;
            try {
                conn = CrmDatabase.GetConnection();
                conn.Open();  
                SqlCommand cmd = new SqlCommand("select * from Manufacturer order by Id", conn);
                cmd.CommandType = CommandType.Text;
                manufacturerReader = cmd.ExecuteReader();
                // Unlike the Products sheet, the lookup sheets receive the table's rows, ordered
                // by Id.
                populateSpreadsheet(manufacturerReader, (Worksheet)manufacturerSheet);
            }
            catch (Exception ex) {
                
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally {
                if (manufacturerReader != null) manufacturerReader.Close();
                if (conn != null) conn.Close();
            }

            productCategorySheet = wb.Sheets.Count >= 3 ? wb.Sheets[3] : wb.Worksheets.Add(misValue, manufacturerSheet, misValue, misValue);
            productCategorySheet.Name = "ProductCategory";
            productCategorySheet.Tab.Color = System.Drawing.Color.Orange;
            SqlDataReader productCategoryReader = null;
            try {
                conn = CrmDatabase.GetConnection();
                conn.Open();  
                SqlCommand cmd = new SqlCommand("select * from ProductCategory order by Id", conn);
                cmd.CommandType = CommandType.Text;
                productCategoryReader = cmd.ExecuteReader();
                populateSpreadsheet(productCategoryReader, (Worksheet)productCategorySheet);
            }
            catch (Exception ex) {
                
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally {
                if (productCategoryReader != null) productCategoryReader.Close();
                if (conn != null) conn.Close();
            }

            // This sheet is always added rather than reused, placed after the ProductCategory
            // sheet.
            usageUnitSheet = wb.Worksheets.Add(misValue, productCategorySheet, misValue, misValue);
            usageUnitSheet.Name = "UsageUnit";
            usageUnitSheet.Tab.Color = System.Drawing.Color.Brown;
            SqlDataReader usageUnitReader = null;
            try {
                conn = CrmDatabase.GetConnection();
                conn.Open();  
                SqlCommand cmd = new SqlCommand("select * from UsageUnit order by Id", conn);
                cmd.CommandType = CommandType.Text;
                usageUnitReader = cmd.ExecuteReader();
                populateSpreadsheet(usageUnitReader, (Worksheet)usageUnitSheet);
            }
            catch (Exception ex) {
                
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally {
                if (usageUnitReader != null) usageUnitReader.Close();
                if (conn != null) conn.Close();
            }


            DataTypeSheet = wb.Worksheets.Add(misValue, usageUnitSheet, misValue, misValue);
            DataTypeSheet.Name = "Data Types";
            // The last sheet, placed after UsageUnit, is filled by addProductsDataTypeSheet rather
            // than from a query.
            addProductsDataTypeSheet(DataTypeSheet);

            // Selecting Products makes it the active sheet when the saved file is opened.
            productsSheet.Select(System.Reflection.Missing.Value);
            // The file name joins a fixed prefix, the value from StringUtils.getTimeRandomNumber
            // and the extension that StringUtils.getExcelExtension picks from the Xlsx setting.
            string fileId = "ProductsTemplate_"+StringUtils.getTimeRandomNumber() + StringUtils.getExcelExtension(Settings.Default.Xlsx);
            string importPath = Settings.Default.ImportTemplatePath + fileId;
            try
            {
                wb.SaveAs(importPath, misValue, misValue, misValue, misValue, misValue, XlSaveAsAccessMode.xlNoChange, misValue, misValue, misValue, misValue, misValue);
                
            }
            finally
            {

                // This finally runs even when SaveAs throws, so the Excel process is quit and
                // released; the exception then propagates and the open prompt below is skipped.
                if (excel != null)
                {
                    excel.Quit();
                    NAR(excel);
                }
                // The sheet and workbook references were never released one by one, so collection
                // lets their COM wrappers go; the second pass collects objects freed only after
                // finalizers ran.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            // Reached only after a successful save; answering Yes hands the saved path to
            // openFile.
            DialogResult  result = MessageBox.Show(
                "The data has been exported to location: " + importPath + ". Do you want to open it?",
                "Export", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                openFile(importPath);
            }

        }
    }
}
