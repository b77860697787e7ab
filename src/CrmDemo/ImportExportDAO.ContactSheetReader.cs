/*
 * Reads contact records from the first worksheet of an Excel workbook through Office interop. Each
 * row below the header becomes one Contact, with each fixed column mapped to one field. Excel is
 * started hidden, and the finally block quits it and forces garbage collection whether reading
 * succeeds or throws, so no Excel process is left running.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
namespace CrmDemo
{
    using CrmDemo.DataModel.ImportData;
    static partial class ImportExportDAO
    {



        #region IMPORT


        #region CONTACT

        /// <summary>
        /// Returns one Contact per row from row 2 up to the used range's row count. A sheet holding
        /// only the header row gives rowCount 1, so the loop never runs and the list comes back
        /// empty. With no catch block, errors from opening or reading pass to the caller after
        /// cleanup.
        /// </summary>
        public static List<Contact> getAllContacts(string fileLocation)
        {
            List<Contact> list = new List<Contact>();

            Workbook xlWorkbook = null;
            Microsoft.Office.Interop.Excel.Application excelObj = null;
            Worksheet xlWorksheet = null;
            try
            {
                // Starts a new Excel instance.
                excelObj = new Microsoft.Office.Interop.Excel.Application();
                // Keeps the Excel window hidden.
                excelObj.Visible = false;
                // Workbooks.Open takes a long list of optional COM parameters, and Missing.Value
                // leaves each at Excel's default.
                object misValue = System.Reflection.Missing.Value;
                xlWorkbook = excelObj.Workbooks.Open(fileLocation, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue);
                // Sheets is 1-based, so index 1 is the first sheet in the workbook.
                xlWorksheet = (Worksheet)xlWorkbook.Sheets[1];
                Range xlRange = xlWorksheet.UsedRange;
                int rowCount = xlRange.Rows.Count;
                int colCount = xlRange.Columns.Count;

                // Row 1 is taken as the header. The loop treats rowCount as the last sheet row,
                // which lines up with the sheet when the used range starts at row 1.
                for (int i = 2; i <= rowCount; i++)
                {
                    Contact contact = new Contact();
                    // Stores the sheet row itself, so the first record is "2", matching what a
                    // user sees in Excel.
                    contact.setRowNumber(i.ToString());
                    // Text is the cell's displayed, formatted string, so numbers and dates arrive
                    // exactly as shown rather than as raw values.
                    contact.setLeadSourceId(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 1].Text.ToString()));
                    contact.setAccountId(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 2].Text.ToString()));
                    contact.setVendorId(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 3].Text.ToString()));
                    contact.setPrefix(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 4].Text.ToString()));
                    contact.setFirstName(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 5].Text.ToString()));
                    contact.setLastName(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 6].Text.ToString()));
                    contact.setTitle(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 7].Text.ToString()));
                    contact.setEmail(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 8].Text.ToString()));
                    contact.setDepartment(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 9].Text.ToString()));
                    contact.setPhone(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 10].Text.ToString()));
                    contact.setHomePhone(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 11].Text.ToString()));
                    contact.setOtherPhone(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 12].Text.ToString()));
                    contact.setFax(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 14].Text.ToString()));
                    contact.setDateOfBirth(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 15].Text.ToString()));
                    contact.setAssistant(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 16].Text.ToString()));
                    contact.setAsstPhone(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 17].Text.ToString()));
                    contact.setReportsTo(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 18].Text.ToString()));
                    // Columns 19 and 21 go through the Boolean variant of the helper; all other
                    // columns use the string one.
                    contact.setEmailOptOut(cellValue_NullIfEmpty_Boolean(xlWorksheet.Cells[i, 19].Text.ToString()));
                    contact.setSkypeId(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 20].Text.ToString()));
                    contact.setAddToQuickBooks(cellValue_NullIfEmpty_Boolean(xlWorksheet.Cells[i, 21].Text.ToString()));
                    contact.setSecondaryEmail(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 22].Text.ToString()));
                    contact.setMailingStreet(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 23].Text.ToString()));
                    contact.setMailingCity(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 24].Text.ToString()));
                    contact.setMailingState(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 25].Text.ToString()));
                    contact.setMailingZip(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 26].Text.ToString()));
                    contact.setMailingCountry(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 27].Text.ToString()));
                    contact.setOtherStreet(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 28].Text.ToString()));
                    contact.setOtherCity(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 29].Text.ToString()));
                    contact.setOtherState(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 30].Text.ToString()));
                    contact.setOtherZip(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 31].Text.ToString()));
                    contact.setOtherCountry(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 32].Text.ToString()));
                    contact.setDescription(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 33].Text.ToString()));
                    // Column 13 is read last, after column 33, even though it sits between the
                    // phone and fax columns on the sheet.
                    contact.setCell(cellValue_NullIfEmpty(xlWorksheet.Cells[i, 13].Text.ToString()));
                    list.Add(contact);
                }
                

            }
            finally
            {

                // excelObj is null only when starting Excel failed, so Quit runs only when there
                // is an instance to shut down.
                if (excelObj != null)
                {
                    excelObj.Quit();
                    NAR(excelObj);
                }
                // Collecting and waiting twice lets interop wrappers created during the loop be
                // finalized and released. The second pass catches objects freed by finalizers in
                // the first.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();

            }
            return list;
        }

        #endregion

        #endregion



    }
}
