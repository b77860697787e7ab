/*
 * Checks whether an Excel workbook fits the vendor import layout before any vendor data is read.
 * It opens the file in a hidden Excel instance and reads the first worksheet. It then runs two
 * separate checks: the used range must span exactly 13 columns, and row 1 must hold the 13
 * expected headers in a fixed order, compared case-insensitively. Each failed check shows its own
 * message box. A finally block quits Excel and forces garbage collection so the COM objects are
 * released. The method returns true only when both checks pass.
 */
using PayPal;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CrmDemo
{
    public partial class frmImportData : Form
    {
        #region VENDOR IMPORT VALIDATION
        /// <summary>
        /// Returns true only when both the column count and the header order are valid. There is no
        /// catch block, so an error from Excel or a bad fileLocation propagates to the caller after
        /// the finally block runs, rather than returning false.
        /// </summary>
        private bool isValidVendorExcelSheet(string fileLocation)
        {
            // These objects are declared outside the try block so the finally block can still
            // reach the Excel application when opening or reading fails partway through.
            Microsoft.Office.Interop.Excel.Workbook workbookObj = null;
            Microsoft.Office.Interop.Excel.Application excelAppObj = null;
            Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = null;
            // Each check sets only its own flag. Both flags start false, so a check that never
            // completes counts as failed.
            bool isValidColumnCount = false;
            bool isValidColumnOrder = false;
            try
            {
                //Open Vendor Excel Sheet.
                excelAppObj = new Microsoft.Office.Interop.Excel.Application();
                // Keeps the Excel instance hidden from the user while the validation runs.
                excelAppObj.Visible = false;
                // Type.Missing fills each optional COM parameter of Workbooks.Open, so Excel uses
                // its default for every open option.
                workbookObj = excelAppObj.Workbooks.Open(fileLocation, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Excel collections are 1-based, so index 1 is the first sheet in the workbook.
                xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)workbookObj.Sheets[1];
                // UsedRange covers the block from the first used cell to the last used cell. For
                // example, headers in A1:M1 give 13 columns, but a stray value in O5 widens the
                // block to 15 columns and fails the count check.
                Microsoft.Office.Interop.Excel.Range xlDataRange = xlWorkSheet.UsedRange;
                //To get column count of Excel Sheet.
                int totalCount = xlDataRange.Columns.Count;
                //Count Must be 13.
                if (totalCount == 13)
                { isValidColumnCount = true; }
                else
                {
                    isValidColumnCount = false;
                    // Validation does not stop here. The header check below still runs, so a sheet
                    // with a wrong count and wrong headers shows two messages.
                    MessageBox.Show("The number of columns should be " + 13 + " for the Vendor spreadsheet. Please refer to the Vendor Import Template. Import Failed"); ;
                }
                //Validating Column Order.
                if (xlWorkSheet.Cells[1, 1].Text.ToString().ToUpper().Equals("VENDORNAME")) //1st Column value must be 'VENDORNAME'
                {
                    // Each header is checked only if every header before it matched. The nesting
                    // therefore stops at the first mismatch and shows at most one order message.
                    if (xlWorkSheet.Cells[1, 2].Text.ToString().ToUpper().Equals("PHONE")) //2nd Column value must be 'PHONE'
                    {
                        if (xlWorkSheet.Cells[1, 3].Text.ToString().ToUpper().Equals("EMAIL")) //3rd Column value must be 'Email'
                        {
                            if (xlWorkSheet.Cells[1, 4].Text.ToString().ToUpper().Equals("WEBSITE")) //4th Column value must be 'WEBSITE'
                            {
                                if (xlWorkSheet.Cells[1, 5].Text.ToString().ToUpper().Equals("CATEGORY")) //5th Column value must be 'CATEGORY'
                                {
                                    if (xlWorkSheet.Cells[1, 6].Text.ToString().ToUpper().Equals("GLACCOUNTID")) //6th Column value must be 'GLACCOUNTID'
                                    {
                                        if (xlWorkSheet.Cells[1, 7].Text.ToString().ToUpper().Equals("STREET")) //7th Column value must be 'STREET'
                                        {
                                            if (xlWorkSheet.Cells[1, 8].Text.ToString().ToUpper().Equals("CITY")) //8th Column value must be 'CITY'
                                            {
                                                if (xlWorkSheet.Cells[1, 9].Text.ToString().ToUpper().Equals("STATE")) //9th Column value must be 'STATE'
                                                {
                                                    if (xlWorkSheet.Cells[1, 10].Text.ToString().ToUpper().Equals("ZIP")) //10th Column value must be 'ZIP'
                                                    {
                                                        if (xlWorkSheet.Cells[1, 11].Text.ToString().ToUpper().Equals("COUNTRY")) //11th Column value must be 'COUNTRY'
                                                        {
                                                            if (xlWorkSheet.Cells[1, 12].Text.ToString().ToUpper().Equals("DESCRIPTION")) //12th Column value must be 'DESCRIPTION'
                                                            {
                                                                if (xlWorkSheet.Cells[1, 13].Text.ToString().ToUpper().Equals("FAX")) //13th Column value must be 'FAX'
                                                                {
                                                                    // This is the only place where the order flag
                                                                    // becomes true, and it is reached only after all 13
                                                                    // headers match in sequence.
                                                                    isValidColumnOrder = true;
                                                                }
                                                                else
                                                                {
                                                                    isValidColumnOrder = false;
                                                                    // Every else branch in this chain shows the same
                                                                    // text, so the message does not say which column was
                                                                    // out of place.
                                                                    MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                                                                }
                                                            }
                                                            else
                                                            {
                                                                isValidColumnOrder = false;
                                                                MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            isValidColumnOrder = false;
                                                            MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        isValidColumnOrder = false;
                                                        MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                                                    }
                                                }
                                                else
                                                {
                                                    isValidColumnOrder = false;
                                                    MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                                                }
                                            }
                                            else
                                            {
                                                isValidColumnOrder = false;
                                                MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                                            }
                                        }
                                        else
                                        {
                                            isValidColumnOrder = false;
                                            MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                                        }
                                    }
                                    else
                                    {
                                        isValidColumnOrder = false;
                                        MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                                    }
                                }
                                else
                                {
                                    isValidColumnOrder = false;
                                    MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                                }
                            }
                            else
                            {
                                isValidColumnOrder = false;
                                MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                            }
                        }
                        else
                        {
                            isValidColumnOrder = false;
                            MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                        }
                    }
                    else
                    {
                        isValidColumnOrder = false;
                        MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                    }
                }
                else
                {
                    isValidColumnOrder = false;
                    MessageBox.Show("The order of columns should be according to the Vendor Import Template. Import Failed");
                }
            }
            finally
            {
                //Release all the objects.
                if (excelAppObj != null)
                {
                    // Quit closes the hidden Excel instance. It runs in the finally block, so it
                    // runs whether the checks passed, failed or threw an exception.
                    excelAppObj.Quit();
                    // The application object is passed to NAR only after Quit has been called.
                    NAR(excelAppObj);
                }
                // The workbook, sheet and range wrappers are still referenced only through local
                // variables. Collecting and waiting for finalizers lets their runtime wrappers
                // release the underlying COM references, which allows the Excel process to exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // A second pass collects objects that became unreachable only after the first
                // round of finalizers ran.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // This is reached only when the try block finished without an exception. A sheet with
            // 13 columns but a wrong header in column 5 returns false here.
            if (isValidColumnCount && isValidColumnOrder)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
