/*
 * Checks, before a product import, that the first worksheet of a chosen Excel workbook has the
 * product template layout: exactly 22 used columns and, in row 1, 22 expected header names in a
 * fixed order. It starts a hidden Excel instance through COM interop, reads the used range and the
 * header cells, and shows a message for each kind of mismatch. Both checks always run, so one
 * sheet can produce two messages. The finally block quits Excel and forces garbage collection
 * before any result is returned.
 */
using System.Data.OleDb;
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace CrmDemo
{
    partial class frmImportData
    {
        /// <summary>
        /// Returns true only when both flags end true; an exception from starting Excel, opening
        /// the file or reading a cell is not caught here and reaches the caller after the finally
        /// block has run.
        /// </summary>
        private bool isValidProductExcelSheet(string fileLocation)
        {
            // Declared outside the try so the finally block can reach them; they start null so a
            // failure before Excel exists leaves nothing to quit.
            Excel.Workbook excelWorkBook = null;
            Excel.Application excelApplication = null;
            Excel.Worksheet excelSheet = null;
            // Both flags start false, so each check must explicitly pass for the method to return
            // true.
            bool isValidColumnCount = false;
            bool isValidColumnDetails = false;
            try
            {
                excelApplication = new Excel.Application();
                // Excel runs hidden, so no window appears while the header row is read.
                excelApplication.Visible = false;
                excelWorkBook = excelApplication.Workbooks.Open(fileLocation);
                // Excel interop collections are 1-based, so index 1 is the first sheet in tab
                // order; any other sheets in the workbook are never looked at.
                excelSheet = (Excel.Worksheet)excelWorkBook.Sheets[1];
                Excel.Range excelRange = excelSheet.UsedRange;
                // UsedRange spans the cells Excel regards as used, so a stray value or formatted
                // cell beside the headers changes this count; headers only in A through U plus a
                // note in V1 count 22 and pass here, then fail on the header of column 22.
                int noOfColumns = excelRange.Columns.Count;
                if (noOfColumns == 22)
                {
                    isValidColumnCount = true;
                }
                else
                {
                    isValidColumnCount = false;
                    // The header check below still runs after this message, so a sheet with the
                    // right headers and one extra column gets only this message, while one wrong
                    // on both counts gets two.
                    MessageBox.Show("The number of columns should be " + 22 + " for the Product spreadsheet. Please refer to the Product Import Template. Import Failed");
                }
                // Cells is indexed row then column from 1, and Text is the cell's displayed text;
                // uppercasing makes the match ignore case, so ProductName passes, but Product Name
                // becomes PRODUCT NAME and fails, as do surrounding spaces.
                string productName = excelSheet.Cells[1, 1].Text.ToString().ToUpper();
                // Each header is read only when every header to its left matched, so the first
                // mismatch ends the reads and leaves isValidColumnDetails false.
                if (productName == "PRODUCTNAME")
                {
                    string productCode = excelSheet.Cells[1, 2].Text.ToString().ToUpper();
                    if (productCode == "PRODUCTCODE")
                    {
                        // Column C is compared with PRODUCTACTIVE, whatever the local variable is
                        // called.
                        string productAvaialble = excelSheet.Cells[1, 3].Text.ToString().ToUpper();
                        if (productAvaialble == "PRODUCTACTIVE")
                        {
                            string vendorId = excelSheet.Cells[1, 4].Text.ToString().ToUpper();
                            // Columns D, E and F must carry the three id headers in this exact
                            // order; swapping VENDORID and MANUFACTURERID fails at column D.
                            if (vendorId == "VENDORID")
                            {
                                string manufacturerId = excelSheet.Cells[1, 5].Text.ToString().ToUpper();
                                if (manufacturerId == "MANUFACTURERID")
                                {
                                    string productCategoryId = excelSheet.Cells[1, 6].Text.ToString().ToUpper();
                                    if (productCategoryId == "PRODUCTCATEGORYID")
                                    {
                                        string salesStartDate = excelSheet.Cells[1, 7].Text.ToString().ToUpper();
                                        // Columns G through J hold the four date headers, sales
                                        // start and end before support start and expiry.
                                        if (salesStartDate == "SALESSTARTDATE")
                                        {
                                            string salesEndDate = excelSheet.Cells[1, 8].Text.ToString().ToUpper();
                                            if (salesEndDate == "SALESENDDATE")
                                            {
                                                string supportStartDate = excelSheet.Cells[1, 9].Text.ToString().ToUpper();
                                                if (supportStartDate == "SUPPORTSTARTDATE")
                                                {
                                                    string supportExpiryDate = excelSheet.Cells[1, 10].Text.ToString().ToUpper();
                                                    if (supportExpiryDate == "SUPPORTEXPIRYDATE")
                                                    {
                                                        string unitPrice = excelSheet.Cells[1, 11].Text.ToString().ToUpper();
                                                        // Column K must read UNITPRICE and column L
                                                        // COMMISSIONRATE.
                                                        if (unitPrice == "UNITPRICE")
                                                        {
                                                            string commissionRate = excelSheet.Cells[1, 12].Text.ToString().ToUpper();
                                                            if (commissionRate == "COMMISSIONRATE")
                                                            {
                                                                string tax = excelSheet.Cells[1, 13].Text.ToString().ToUpper();
                                                                // TAX in column M and TAXABLE in column N are
                                                                // separate headers compared by exact equality, so
                                                                // TAXABLE placed in column M fails.
                                                                if (tax == "TAX")
                                                                {
                                                                    string taxable = excelSheet.Cells[1, 14].Text.ToString().ToUpper();
                                                                    if (taxable == "TAXABLE")
                                                                    {
                                                                        string usageUnitId = excelSheet.Cells[1, 15].Text.ToString().ToUpper();
                                                                        // Column O must read USAGEUNITID, followed by the
                                                                        // three quantity and level headers in P, Q and R.
                                                                        if (usageUnitId == "USAGEUNITID")
                                                                        {
                                                                            string quantityOrdered = excelSheet.Cells[1, 16].Text.ToString().ToUpper();
                                                                            if (quantityOrdered == "QUANTITYORDERED")
                                                                            {
                                                                                string quantityInStock = excelSheet.Cells[1, 17].Text.ToString().ToUpper();
                                                                                if (quantityInStock == "QUANTITYINSTOCK")
                                                                                {
                                                                                    string reorderLevel = excelSheet.Cells[1, 18].Text.ToString().ToUpper();
                                                                                    if (reorderLevel == "REORDERLEVEL")
                                                                                    {
                                                                                        string handler = excelSheet.Cells[1, 19].Text.ToString().ToUpper();
                                                                                        // Column S must read HANDLER, then column T
                                                                                        // QUANTITYINDEMAND.
                                                                                        if (handler == "HANDLER")
                                                                                        {
                                                                                            string quantityInDemand = excelSheet.Cells[1, 20].Text.ToString().ToUpper();
                                                                                            if (quantityInDemand == "QUANTITYINDEMAND")
                                                                                            {
                                                                                                string description = excelSheet.Cells[1, 21].Text.ToString().ToUpper();
                                                                                                // Column U must read DESCRIPTION.
                                                                                                if (description == "DESCRIPTION")
                                                                                                {
                                                                                                    string barcode = excelSheet.Cells[1, 22].Text.ToString().ToUpper();
                                                                                                    // Column V, the 22nd and last, must read BARCODE;
                                                                                                    // this is the only place isValidColumnDetails
                                                                                                    // becomes true.
                                                                                                    if (barcode == "BARCODE")
                                                                                                    {
                                                                                                        isValidColumnDetails = true;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // Reached when all 21 earlier headers matched but V1
                                                                                                        // holds something else.
                                                                                                        isValidColumnDetails = false;
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    isValidColumnDetails = false;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                isValidColumnDetails = false;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            isValidColumnDetails = false;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        isValidColumnDetails = false;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    isValidColumnDetails = false;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                isValidColumnDetails = false;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            isValidColumnDetails = false;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        isValidColumnDetails = false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    isValidColumnDetails = false;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                isValidColumnDetails = false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            isValidColumnDetails = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        isValidColumnDetails = false;
                                                    }
                                                }
                                                else
                                                {
                                                    isValidColumnDetails = false;
                                                }
                                            }
                                            else
                                            {
                                                isValidColumnDetails = false;
                                            }
                                        }
                                        else
                                        {
                                            isValidColumnDetails = false;
                                        }
                                    }
                                    else
                                    {
                                        isValidColumnDetails = false;
                                    }
                                }
                                else
                                {
                                    isValidColumnDetails = false;
                                }
                            }
                            else
                            {
                                isValidColumnDetails = false;
                            }
                        }
                        else
                        {
                            isValidColumnDetails = false;
                        }
                    }
                    else
                    {
                        isValidColumnDetails = false;
                    }
                }
                else
                {
                    // Reached when A1 is not PRODUCTNAME, for example when row 1 is blank because
                    // the headers start in row 2.
                    isValidColumnDetails = false;
                }
                // Only a header failure shows the message below; a full match shows nothing.
                if (isValidColumnDetails)
                {
                    isValidColumnDetails = true;
                }
                else
                {
                    MessageBox.Show("The order of columns should be according to the Product Import Template. Import Failed");
                }
            }
            finally
            {
                // The null check covers a failure before Excel started; when Open or a cell read
                // throws, Excel is still quit here before the exception leaves the method.
                if (excelApplication != null)
                {
                    excelApplication.Quit();
                    // Quit runs first so Excel is told to exit while the application reference is
                    // still usable, then the reference goes to NAR.
                    NAR(excelApplication);
                }
                // Two collect and wait passes: the first finalizes unreachable interop wrappers,
                // such as the Range objects returned by UsedRange and Cells, and the second
                // collects what those finalizers released, so their COM references are dropped and
                // the Excel process can end.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // Example: 22 columns with every header right returns true; 22 columns with column M
            // reading Taxes returns false after the order message; 23 columns with correct headers
            // returns false after the count message.
            if (isValidColumnCount && isValidColumnDetails)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
