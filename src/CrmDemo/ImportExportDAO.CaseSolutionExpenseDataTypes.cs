/*
 * Builds read-only reference sheets that explain each column of the Case, Solution and Expense
 * import templates. Each method fills a worksheet it is given with a three-column table: field
 * name, data type, and an optional hint such as which lookup sheet holds valid Ids. Row 1 is
 * always a bold header, and each later row describes one field. The methods only write cells;
 * creating, naming and saving the workbook happen wherever they are called from.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using _Excel = Microsoft.Office.Interop.Excel;

namespace CrmDemo
{
    internal static partial class ImportExportDAO
    {
        /// <summary>
        /// Fills the Case field table. Excel cell indexes are 1-based, so row 2 describes the first
        /// import column.
        /// </summary>
        private static void addCasesDataTypeSheet(_Worksheet worksheet)
        {
            worksheet.Cells[1, 1] = "Field Name";
            worksheet.Cells[1, 2] = "Data Type";
            worksheet.Cells[1, 3] = "Description";
            // Cells[r, c] returns a Range, so the font can be set right after the value is
            // assigned; only the three header cells are bolded.
            worksheet.Cells[1, 1].Font.Bold = true;
            worksheet.Cells[1, 2].Font.Bold = true;
            worksheet.Cells[1, 3].Font.Bold = true;

            worksheet.Cells[2, 1] = "ProductId";
            worksheet.Cells[2, 2] = "Alphanumeric";
            worksheet.Cells[2, 3] = "Id of an Existing Product";
            worksheet.Cells[3, 1] = "CaseTypeId";
            worksheet.Cells[3, 2] = "Number";
            // Hints for the Id fields send the user to the lookup sheets (CaseType, CaseStatus and
            // the others) whose Ids the import expects.
            worksheet.Cells[3, 3] = "Get the Id from the CaseType sheet";
            worksheet.Cells[4, 1] = "CaseStatusId";
            worksheet.Cells[4, 2] = "Number";
            worksheet.Cells[4, 3] = "Get the Id from the CaseStatus sheet";
            worksheet.Cells[5, 1] = "CaseOriginId";
            worksheet.Cells[5, 2] = "Number";
            worksheet.Cells[5, 3] = "Get the Id from the CaseOrigin sheet";
            worksheet.Cells[6, 1] = "CasePriorityId";
            worksheet.Cells[6, 2] = "Number";
            worksheet.Cells[6, 3] = "Get the Id from the CasePriority sheet";
            worksheet.Cells[7, 1] = "CaseReasonId";
            worksheet.Cells[7, 2] = "Number";
            worksheet.Cells[7, 3] = "Get the Id from the CaseReason sheet";
            // Subject gets no column 3 text, so its Description cell stays empty; the same holds
            // for every row below that sets only two columns.
            worksheet.Cells[8, 1] = "Subject";
            worksheet.Cells[8, 2] = "Alphanumeric";

            worksheet.Cells[9, 1] = "RelatedToContactId";
            worksheet.Cells[9, 2] = "Number";
            worksheet.Cells[9, 3] = "Id of an Existing Contact";
            worksheet.Cells[10, 1] = "AccountId";
            worksheet.Cells[10, 2] = "Number";
            worksheet.Cells[10, 3] = "Id of an Existing AccountId";
            worksheet.Cells[11, 1] = "OpportunityId";
            worksheet.Cells[11, 2] = "Number";
            worksheet.Cells[11, 3] = "Id of an Existing Opportunity";

            // These rows use named constants rather than literal numbers as row indexes, so where
            // ReportedBy, Phone and Description land follows those constants' values; if one
            // equals another row written here, whichever write comes later replaces the cell text.
            worksheet.Cells[IMPORT_OPPORTUNITY_COLUMNS_COUNT, 1] = "ReportedBy";
            worksheet.Cells[IMPORT_OPPORTUNITY_COLUMNS_COUNT, 2] = "Number";
            worksheet.Cells[IMPORT_VENDOR_COLUMNS_COUNT, 1] = "Phone";
            worksheet.Cells[IMPORT_VENDOR_COLUMNS_COUNT, 2] = "Alphanumeric";
            worksheet.Cells[14, 1] = "Email";
            worksheet.Cells[14, 2] = "Alphanumeric";
            worksheet.Cells[IMPORT_CASE_COLUMNS_COUNT, 1] = "Description";
            worksheet.Cells[IMPORT_CASE_COLUMNS_COUNT, 2] = "Alphanumeric";
            worksheet.Cells[16, 1] = "InternalComments";
            worksheet.Cells[16, 2] = "Alphanumeric";
        }

        /// <summary>
        /// Fills the Solution field table using the same header-plus-one-row-per-field layout.
        /// </summary>
        private static void addSolutionsDataTypeSheet(_Worksheet worksheet)
        {
            worksheet.Cells[1, 1] = "Field Name";
            worksheet.Cells[1, 2] = "Data Type";
            worksheet.Cells[1, 3] = "Description";
            worksheet.Cells[1, 1].Font.Bold = true;
            worksheet.Cells[1, 2].Font.Bold = true;
            worksheet.Cells[1, 3].Font.Bold = true;

            worksheet.Cells[2, 1] = "SolutionTitle";
            worksheet.Cells[2, 2] = "Alphanumeric";
            worksheet.Cells[3, 1] = "StatusId";
            worksheet.Cells[3, 2] = "Number";
            worksheet.Cells[3, 3] = "Get the Id from the Status sheet";
            worksheet.Cells[4, 1] = "ProductId";
            worksheet.Cells[4, 2] = "Number";
            worksheet.Cells[4, 3] = "Id of an Existing Product";
            worksheet.Cells[5, 1] = "Published";
            worksheet.Cells[5, 2] = "Boolean";
            // The hint tells users that only TRUE or FALSE belong in this column and that a blank
            // cell counts as FALSE.
            worksheet.Cells[5, 3] = "The value should be either TRUE or FALSE. Empty cell would be considered as FALSE";
            worksheet.Cells[6, 1] = "Question";
            worksheet.Cells[6, 2] = "Alphanumeric";
            worksheet.Cells[7, 1] = "Answer";
            worksheet.Cells[7, 2] = "Alphanumeric";
        }

        /// <summary>
        /// Fills the Expense field table with the same layout.
        /// </summary>
        private static void addExpensesDataTypeSheet(_Worksheet worksheet)
        {
            worksheet.Cells[1, 1] = "Field Name";
            worksheet.Cells[1, 2] = "Data Type";
            worksheet.Cells[1, 3] = "Description";
            worksheet.Cells[1, 1].Font.Bold = true;
            worksheet.Cells[1, 2].Font.Bold = true;
            worksheet.Cells[1, 3].Font.Bold = true;

            worksheet.Cells[2, 1] = "ExpenseDate";
            worksheet.Cells[2, 2] = "Date";
            worksheet.Cells[3, 1] = "CategoryNameId";
            worksheet.Cells[3, 2] = "Number";
            worksheet.Cells[3, 3] = "Get the Id from the CategoryName sheet";
            worksheet.Cells[4, 1] = "Amount";
            // Amount is labeled Decimal rather than Number, which tells users that fractional
            // values are allowed in this column.
            worksheet.Cells[4, 2] = "Decimal";
            worksheet.Cells[5, 1] = "ReferenceNumber";
            worksheet.Cells[5, 2] = "Alphanumeric";
            worksheet.Cells[6, 1] = "Notes";
            worksheet.Cells[6, 2] = "Alphanumeric";
        }
    }
}
