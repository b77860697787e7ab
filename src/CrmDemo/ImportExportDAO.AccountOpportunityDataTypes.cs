/*
 * Writes reference sheets into Excel that tell a user how to fill import columns for accounts and
 * opportunities. Each method takes a worksheet from its caller, writes a bold header in row 1,
 * then one row per field: the field name in column 1, a data type label in column 2 and, for
 * lookup ids only, a pointer to the sheet or record the id comes from in column 3. The methods
 * share no state and each writes only to the worksheet passed in, so they can be called in either
 * order.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;

namespace CrmDemo
{
    /// <summary>
    /// A Data Access Object for importing/exporting data from Excel
    /// </summary>
    internal static partial class ImportExportDAO
    {
        /// <summary>
        /// Fill the Accounts data type sheet
        /// </summary>
        private static void addAccountsDataTypeSheet(_Worksheet worksheet)
        {
            // header
            worksheet.Cells[1, 1] = "Field Name";
            // Excel cells are 1-based, so row 1, column 1 is cell A1 and the header spans A1 to
            // C1.
            worksheet.Cells[1, 2] = "Data Type";
            worksheet.Cells[1, 3] = "Description";
            // Bolding goes through the same Cells indexer, which returns a cell range whose Font
            // is set after the text is written.
            worksheet.Cells[1, 1].Font.Bold = true;
            worksheet.Cells[1, 2].Font.Bold = true;
            worksheet.Cells[1, 3].Font.Bold = true;

            // fields
            worksheet.Cells[2, 1] = "RatingId";
            worksheet.Cells[2, 2] = "Number";
            worksheet.Cells[2, 3] = "Get the Id from the Rating sheet";
            worksheet.Cells[3, 1] = "AccountName";
            worksheet.Cells[3, 2] = "Alphanumeric";
            worksheet.Cells[4, 1] = "AccountSite";
            worksheet.Cells[4, 2] = "Alphanumeric";
            worksheet.Cells[5, 1] = "Phone";
            worksheet.Cells[5, 2] = "Alphanumeric";
            worksheet.Cells[6, 1] = "Fax";
            worksheet.Cells[6, 2] = "Alphanumeric";
            worksheet.Cells[7, 1] = "ParentAccountId";
            worksheet.Cells[7, 2] = "Alphanumeric";
            worksheet.Cells[8, 1] = "Website";
            worksheet.Cells[8, 2] = "Alphanumeric";
            worksheet.Cells[9, 1] = "AccountNumber";
            worksheet.Cells[9, 2] = "Alphanumeric";
            worksheet.Cells[10, 1] = "TickerSymbol";
            worksheet.Cells[10, 2] = "Alphanumeric";
            worksheet.Cells[11, 1] = "AccountTypeId";
            worksheet.Cells[11, 2] = "Number";
            worksheet.Cells[11, 3] = "Get the Id from the AccountType sheet";
            // The row here is taken from a shared column-count constant rather than a literal, so
            // this entry's position moves with that constant's value. If two writes hit the same
            // cell, the later one is what the sheet shows.
            worksheet.Cells[ImportExportDAO.IMPORT_OPPORTUNITY_COLUMNS_COUNT, 1] = "OwnershipId";
            worksheet.Cells[ImportExportDAO.IMPORT_OPPORTUNITY_COLUMNS_COUNT, 2] = "Number";
            worksheet.Cells[ImportExportDAO.IMPORT_OPPORTUNITY_COLUMNS_COUNT, 3] = "Get the Id from the Ownership sheet";
            // Same rule: the IndustryId row is whatever this constant holds.
            worksheet.Cells[ImportExportDAO.IMPORT_VENDOR_COLUMNS_COUNT, 1] = "IndustryId";
            worksheet.Cells[ImportExportDAO.IMPORT_VENDOR_COLUMNS_COUNT, 2] = "Number";
            worksheet.Cells[ImportExportDAO.IMPORT_VENDOR_COLUMNS_COUNT, 3] = "Get the Id from the Industry sheet";
            worksheet.Cells[14, 1] = "Employees";
            worksheet.Cells[14, 2] = "Number";
            // AnnualRevenue is the only Decimal field on the accounts sheet, and its row also
            // comes from a constant.
            worksheet.Cells[ImportExportDAO.IMPORT_CASE_COLUMNS_COUNT, 1] = "AnnualRevenue";
            worksheet.Cells[ImportExportDAO.IMPORT_CASE_COLUMNS_COUNT, 2] = "Decimal";
            worksheet.Cells[16, 1] = "SICCode";
            worksheet.Cells[16, 2] = "Alphanumeric";
            worksheet.Cells[17, 1] = "BillingStreet";
            worksheet.Cells[17, 2] = "Alphanumeric";
            worksheet.Cells[18, 1] = "BillingCity";
            worksheet.Cells[18, 2] = "Alphanumeric";
            worksheet.Cells[19, 1] = "BillingState";
            worksheet.Cells[19, 2] = "Alphanumeric";
            worksheet.Cells[20, 1] = "BillingZip";
            worksheet.Cells[20, 2] = "Alphanumeric";
            worksheet.Cells[21, 1] = "BillingCountry";
            worksheet.Cells[21, 2] = "Alphanumeric";
            // The row for ShippingStreet comes from a constant and not a literal, as do the rows
            // for ShippingState and ShippingCountry below.
            worksheet.Cells[ImportExportDAO.IMPORT_PRODUCT_COLUMNS_COUNT, 1] = "ShippingStreet";
            worksheet.Cells[ImportExportDAO.IMPORT_PRODUCT_COLUMNS_COUNT, 2] = "Alphanumeric";
            worksheet.Cells[23, 1] = "ShippingCity";
            worksheet.Cells[23, 2] = "Alphanumeric";
            worksheet.Cells[ImportExportDAO.IMPORT_LEAD_COLUMNS_COUNT, 1] = "ShippingState";
            worksheet.Cells[ImportExportDAO.IMPORT_LEAD_COLUMNS_COUNT, 2] = "Alphanumeric";
            worksheet.Cells[25, 1] = "ShippingZip";
            worksheet.Cells[25, 2] = "Alphanumeric";
            worksheet.Cells[ImportExportDAO.IMPORT_ACCOUNT_COLUMNS_COUNT, 1] = "ShippingCountry";
            worksheet.Cells[ImportExportDAO.IMPORT_ACCOUNT_COLUMNS_COUNT, 2] = "Alphanumeric";
            // Description is the last field and sits in row 27, the highest literal row written by
            // this method.
            worksheet.Cells[27, 1] = "Description";
            worksheet.Cells[27, 2] = "Alphanumeric";
        }
        
        /// <summary>
        /// Fill the Opportunities data type sheet
        /// </summary>
        private static void addOpportunitiesDataTypeSheet(_Worksheet worksheet)
        {
            // header
            worksheet.Cells[1, 1] = "Field Name";
            // The header mirrors the accounts sheet, so both reference sheets share the same
            // three-column layout.
            worksheet.Cells[1, 2] = "Data Type";
            worksheet.Cells[1, 3] = "Description";
            worksheet.Cells[1, 1].Font.Bold = true;
            worksheet.Cells[1, 2].Font.Bold = true;
            worksheet.Cells[1, 3].Font.Bold = true;

            // fields
            worksheet.Cells[2, 1] = "OpportunityName";
            worksheet.Cells[2, 2] = "Alphanumeric";
            // AccountId and DefaultRoleContactId point to existing records rather than to a lookup
            // sheet, which is what their column 3 text says.
            worksheet.Cells[3, 1] = "AccountId";
            worksheet.Cells[3, 2] = "Number";
            worksheet.Cells[3, 3] = "Id of an Existing Account";
            worksheet.Cells[4, 1] = "DefaultRoleContactId";
            worksheet.Cells[4, 2] = "Number";
            worksheet.Cells[4, 3] = "Id of an Existing Contact";
            // OpportunityTypeId is a Number id but gets no column 3 hint, unlike the other lookup
            // ids here.
            worksheet.Cells[5, 1] = "OpportunityTypeId";
            worksheet.Cells[5, 2] = "Number";
            worksheet.Cells[6, 1] = "NextStep";
            worksheet.Cells[6, 2] = "Alphanumeric";
            worksheet.Cells[7, 1] = "LeadSourceId";
            worksheet.Cells[7, 2] = "Number";
            worksheet.Cells[7, 3] = "Get the Id from the LeadSource sheet";
            worksheet.Cells[8, 1] = "Amount";
            worksheet.Cells[8, 2] = "Decimal";
            // ClosingDate is the only field labelled Date on either sheet.
            worksheet.Cells[9, 1] = "ClosingDate";
            worksheet.Cells[9, 2] = "Date";
            worksheet.Cells[10, 1] = "StageId";
            worksheet.Cells[10, 2] = "Number";
            worksheet.Cells[10, 3] = "Get the Id from the Stage sheet";
            worksheet.Cells[11, 1] = "ProbabilityPercentage";
            worksheet.Cells[11, 2] = "Number";
            // These last two rows take their positions from the same constants used on the
            // accounts sheet, so changing a constant moves entries on both sheets.
            worksheet.Cells[ImportExportDAO.IMPORT_OPPORTUNITY_COLUMNS_COUNT, 1] = "ExpectedRevenue";
            worksheet.Cells[ImportExportDAO.IMPORT_OPPORTUNITY_COLUMNS_COUNT, 2] = "Decimal";
            worksheet.Cells[ImportExportDAO.IMPORT_VENDOR_COLUMNS_COUNT, 1] = "Description";
            worksheet.Cells[ImportExportDAO.IMPORT_VENDOR_COLUMNS_COUNT, 2] = "Alphanumeric";
        }
    }
}
