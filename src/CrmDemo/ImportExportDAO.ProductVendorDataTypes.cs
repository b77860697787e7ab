/*
 * Fills Excel worksheets with reference tables for product and vendor import rows, giving each
 * field's name, its expected data type and, for some fields, a note on accepted values or on which
 * sheet holds a needed Id. Each method takes a worksheet the caller supplies and only writes cells
 * into it. Neither method creates, saves or closes a workbook. Both write the same bold
 * three-column header in row 1, then one field per row from row 2 down, using Excel's 1-based row
 * and column indices. Some row indices come from the class's column-count constants rather than
 * literals, so those entries move when the constants change.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop;

namespace CrmDemo
{
    static partial class ImportExportDAO
    {
        #region Add Products DataType Sheet
        /// <summary>
        /// Writes the product field list into rows 2 to 23, one field per row. Column 3 stays blank
        /// for fields that need no note, and running it on a sheet that already has content
        /// overwrites only these cells.
        /// </summary>
        private static void addProductsDataTypeSheet(Excel._Worksheet worksheet)
        {
            //** Title
            worksheet.Cells[1, 1] = "Field Name";
            worksheet.Cells[1, 2] = "Data Type";
            worksheet.Cells[1, 3] = "Description";
            worksheet.Cells[1, 1].Font.Bold = true;
            worksheet.Cells[1, 2].Font.Bold = true;
            worksheet.Cells[1, 3].Font.Bold = true;

            worksheet.Cells[2, 1] = "ProductName";
            worksheet.Cells[2, 2] = "Alphanumeric";
            worksheet.Cells[3, 1] = "ProductCode";
            worksheet.Cells[3, 2] = "Alphanumeric";
            worksheet.Cells[4, 1] = "ProductActive";
            worksheet.Cells[4, 2] = "Boolean";
            // The note states that a blank cell reads as FALSE for this Boolean field. The same
            // text is repeated for Taxable further down.
            worksheet.Cells[4, 3] = "The value should be either TRUE or FALSE. Empty cell would be considered as FALSE";
            worksheet.Cells[5, 1] = "VendorId";
            worksheet.Cells[5, 2] = "Alphanumeric";
            // VendorId is documented as Alphanumeric and must point to an existing vendor. The
            // Manufacturer and ProductCategory Ids, by contrast, are listed as Number and refer
            // the user to lookup sheets.
            worksheet.Cells[5, 3] = "Id of an Existing Vendor"; 
            worksheet.Cells[6, 1] = "ManufacturerId";
            worksheet.Cells[6, 2] = "Number";
            worksheet.Cells[6, 3] = "Get the Id from the Manufacturer sheet"; 
            worksheet.Cells[7, 1] = "ProductCategoryId";
            worksheet.Cells[7, 2] = "Number";
            worksheet.Cells[7, 3] = "Get the Id from the ProductCategory sheet";
            worksheet.Cells[8, 1] = "SalesStartDate";
            worksheet.Cells[8, 2] = "Date";
            worksheet.Cells[9, 1] = "SalesEndDate";
            worksheet.Cells[9, 2] = "Date";
            worksheet.Cells[10, 1] = "SupportStartDate";
            worksheet.Cells[10, 2] = "Date";
            worksheet.Cells[11, 1] = "SupportExpiryDate";
            worksheet.Cells[11, 2] = "Date";
            // The UnitPrice, CommissionRate, Taxable and Description rows are indexed by
            // column-count constants, so each entry lands on whatever row its constant holds. If
            // such a value equals a literal row used here, the later write replaces the earlier
            // one in the same cells.
            worksheet.Cells[IMPORT_OPPORTUNITY_COLUMNS_COUNT, 1] = "UnitPrice";
            worksheet.Cells[IMPORT_OPPORTUNITY_COLUMNS_COUNT, 2] = "Decimal";
            worksheet.Cells[IMPORT_VENDOR_COLUMNS_COUNT, 1] = "CommissionRate";
            worksheet.Cells[IMPORT_VENDOR_COLUMNS_COUNT, 2] = "Number";
            worksheet.Cells[14, 1] = "Tax";
            worksheet.Cells[14, 2] = "Alphanumeric";
            // Tax is typed as Alphanumeric, but its note limits it to two text values.
            worksheet.Cells[14, 3] = "The value should be either Sales Tax or Vat"; 
            worksheet.Cells[IMPORT_CASE_COLUMNS_COUNT, 1] = "Taxable";
            worksheet.Cells[IMPORT_CASE_COLUMNS_COUNT, 2] = "Boolean";
            worksheet.Cells[IMPORT_CASE_COLUMNS_COUNT, 3] = "The value should be either TRUE or FALSE. Empty cell would be considered as FALSE";
            worksheet.Cells[16, 1] = "UsageUnitId";
            worksheet.Cells[16, 2] = "Alphanumeric";
            worksheet.Cells[16, 3] = "Get the Id from the UsageUnit sheet"; 
            worksheet.Cells[17, 1] = "QuantityOrdered";
            worksheet.Cells[17, 2] = "Number";
            worksheet.Cells[18, 1] = "QuantityInStock";
            worksheet.Cells[18, 2] = "Number";
            worksheet.Cells[19, 1] = "ReorderLevel";
            worksheet.Cells[19, 2] = "Number";
            worksheet.Cells[20, 1] = "Handler";
            worksheet.Cells[20, 2] = "Alphanumeric";            
            worksheet.Cells[21, 1] = "QuantityInDemand";
            worksheet.Cells[21, 2] = "Number";
            worksheet.Cells[IMPORT_PRODUCT_COLUMNS_COUNT, 1] = "Description";
            worksheet.Cells[IMPORT_PRODUCT_COLUMNS_COUNT, 2] = "Alphanumeric";
            worksheet.Cells[23, 1] = "BarCode";
            worksheet.Cells[23, 2] = "Alphanumeric";            
        }
        #endregion

        #region Add Vendors DataType Sheet                
        /// <summary>
        /// Writes the vendor field list into rows 2 to 14 under the same bold header layout. Only
        /// GLAccountId carries a note in column 3.
        /// </summary>
        private static void addVendorsDataTypeSheet(Excel._Worksheet worksheet)
        {
            //** Title            
            worksheet.Cells[1, 1] = "Field Name";
            worksheet.Cells[1, 2] = "Data Type";
            worksheet.Cells[1, 3] = "Description";
            worksheet.Cells[1, 1].Font.Bold = true;
            worksheet.Cells[1, 2].Font.Bold = true;
            worksheet.Cells[1, 3].Font.Bold = true;

            worksheet.Cells[2, 1] = "VendorName";
            worksheet.Cells[2, 2] = "Alphanumeric";
            worksheet.Cells[3, 1] = "Phone";
            worksheet.Cells[3, 2] = "Alphanumeric";
            worksheet.Cells[4, 1] = "Email";
            worksheet.Cells[4, 2] = "Alphanumeric";
            worksheet.Cells[5, 1] = "Website";
            worksheet.Cells[5, 2] = "Alphanumeric";
            worksheet.Cells[6, 1] = "Category";
            worksheet.Cells[6, 2] = "Alphanumeric";
            worksheet.Cells[7, 1] = "GLAccountId";
            worksheet.Cells[7, 2] = "Number"; 
            worksheet.Cells[7, 3] = "Get the Id from the GLAccount sheet"; 
            worksheet.Cells[8, 1] = "Street";
            worksheet.Cells[8, 2] = "Alphanumeric";
            worksheet.Cells[9, 1] = "City";
            worksheet.Cells[9, 2] = "Alphanumeric";
            worksheet.Cells[10, 1] = "State";
            worksheet.Cells[10, 2] = "Alphanumeric";
            worksheet.Cells[11, 1] = "Zip";
            worksheet.Cells[11, 2] = "Alphanumeric";
            // As on the product sheet, Country and Description take their rows from the
            // opportunity and vendor column-count constants.
            worksheet.Cells[IMPORT_OPPORTUNITY_COLUMNS_COUNT, 1] = "Country";
            worksheet.Cells[IMPORT_OPPORTUNITY_COLUMNS_COUNT, 2] = "Alphanumeric";            
            worksheet.Cells[IMPORT_VENDOR_COLUMNS_COUNT, 1] = "Description";
            worksheet.Cells[IMPORT_VENDOR_COLUMNS_COUNT, 2] = "Alphanumeric";
            // Fax is written last at the literal row 14, after the constant-indexed rows.
            worksheet.Cells[14, 1] = "Fax";
            worksheet.Cells[14, 2] = "Alphanumeric";            
        }
        #endregion
    }
}
