/*
 * Writes two reference tables into Excel worksheets through Office interop: one lists lead fields
 * and one lists contact fields, each with its data type and, for some fields, a hint on what value
 * to enter. Each method writes only the cells of the worksheet it is given. It starts with a bold
 * header row and then writes one row per field from row 2 down. Several row numbers come from
 * shared column-count constants instead of literals, so the layout of these sheets depends on
 * those constants. The two methods share no state.
 */
using System;
using System.Linq;

namespace CrmDemo
{
    internal static partial class ImportExportDAO
    {
        #region Lead

        /// <summary>
        /// Writes the lead field table into the worksheet. Column 1 holds each of the 24 field
        /// names, column 2 its data type, and column 3 a hint, which only the lookup Ids and
        /// EmailOptOut get. Values already in those cells are overwritten, and no other cell is
        /// touched.
        /// </summary>
        private static void addLeadsDataTypeSheet(Microsoft.Office.Interop.Excel._Worksheet worksheet)
        {
            worksheet.Cells[1, 1] = "Field Name";
            worksheet.Cells[1, 2] = "Data Type";
            worksheet.Cells[1, 3] = "Description";

            // Only the three header cells are bolded; the field rows keep the sheet's default
            // formatting.
            worksheet.Cells[1, 1].Font.Bold = true;
            worksheet.Cells[1, 2].Font.Bold = true;
            worksheet.Cells[1, 3].Font.Bold = true;

            worksheet.Cells[2, 1] = "Company";
            worksheet.Cells[2, 2] = "Alphanumeric";
            worksheet.Cells[3, 1] = "FirstName";
            worksheet.Cells[3, 2] = "Alphanumeric";
            worksheet.Cells[4, 1] = "LastName";
            worksheet.Cells[4, 2] = "Alphanumeric";
            worksheet.Cells[5, 1] = "Title";
            worksheet.Cells[5, 2] = "Alphanumeric";
            worksheet.Cells[6, 1] = "Email";
            worksheet.Cells[6, 2] = "Alphanumeric";
            worksheet.Cells[7, 1] = "Phone";
            worksheet.Cells[7, 2] = "Alphanumeric";
            worksheet.Cells[8, 1] = "Fax";
            worksheet.Cells[8, 2] = "Alphanumeric";
            worksheet.Cells[9, 1] = "Cell";
            worksheet.Cells[9, 2] = "Alphanumeric";
            worksheet.Cells[10, 1] = "Website";
            worksheet.Cells[10, 2] = "Alphanumeric";
            // Fields ending in Id take a number, and column 3 tells the user which lookup sheet
            // lists the valid Ids.
            worksheet.Cells[11, 1] = "LeadSourceId";
            worksheet.Cells[11, 2] = "Number";
            worksheet.Cells[11, 3] = "Get the Id from the LeadSource sheet";
            // This row number is the shared opportunity column-count constant, not a literal.
            // Changing that constant moves the LeadStatusId row, and it can then land on a row
            // another field already uses.
            worksheet.Cells[IMPORT_OPPORTUNITY_COLUMNS_COUNT, 1] = "LeadStatusId";
            worksheet.Cells[IMPORT_OPPORTUNITY_COLUMNS_COUNT, 2] = "Number";
            worksheet.Cells[IMPORT_OPPORTUNITY_COLUMNS_COUNT, 3] = "Get the Id from the LeadStatus sheet";
            worksheet.Cells[IMPORT_VENDOR_COLUMNS_COUNT, 1] = "IndustryId";
            worksheet.Cells[IMPORT_VENDOR_COLUMNS_COUNT, 2] = "Number";
            worksheet.Cells[IMPORT_VENDOR_COLUMNS_COUNT, 3] = "Get the Id from the Industry sheet";
            worksheet.Cells[14, 1] = "NoOfEmployees";
            worksheet.Cells[14, 2] = "Number";
            // AnnualRevenue is the only field typed Decimal on either sheet; every other numeric
            // field is Number.
            worksheet.Cells[IMPORT_CASE_COLUMNS_COUNT, 1] = "AnnualRevenue";
            worksheet.Cells[IMPORT_CASE_COLUMNS_COUNT, 2] = "Decimal";
            worksheet.Cells[16, 1] = "RatingId";
            worksheet.Cells[16, 2] = "Number";
            worksheet.Cells[16, 3] = "Get the Id from the Rating sheet";
            // The hint states the rule for blank cells, which count as FALSE; this method only
            // documents that rule and does not apply it.
            worksheet.Cells[17, 1] = "EmailOptOut";
            worksheet.Cells[17, 2] = "Boolean";
            worksheet.Cells[17, 3] = "The value should be either TRUE or FALSE. Empty cell would be considered as FALSE";
            worksheet.Cells[18, 1] = "SkypeId";
            worksheet.Cells[18, 2] = "Alphanumeric";
            worksheet.Cells[19, 1] = "SecondaryEmail";
            worksheet.Cells[19, 2] = "Alphanumeric";
            worksheet.Cells[20, 1] = "Street";
            worksheet.Cells[20, 2] = "Alphanumeric";
            worksheet.Cells[21, 1] = "City";
            worksheet.Cells[21, 2] = "Alphanumeric";
            worksheet.Cells[IMPORT_PRODUCT_COLUMNS_COUNT, 1] = "State";
            worksheet.Cells[IMPORT_PRODUCT_COLUMNS_COUNT, 2] = "Alphanumeric";
            worksheet.Cells[23, 1] = "Zip";
            worksheet.Cells[23, 2] = "Alphanumeric";
            worksheet.Cells[IMPORT_LEAD_COLUMNS_COUNT, 1] = "Country";
            worksheet.Cells[IMPORT_LEAD_COLUMNS_COUNT, 2] = "Alphanumeric";
            worksheet.Cells[25, 1] = "Description";
            worksheet.Cells[25, 2] = "Alphanumeric";
        } //addLeadsDataTypeSheet

        #endregion Lead

        #region Contact

        /// <summary>
        /// Writes the contact field table in the same three-column layout as the lead sheet,
        /// listing 33 contact fields from row 2 down to Description in row 34.
        /// </summary>
        private static void addContactsDataTypeSheet(Microsoft.Office.Interop.Excel._Worksheet worksheet)
        {
            worksheet.Cells[1, 1] = "Field Name";
            worksheet.Cells[1, 2] = "Data Type";
            worksheet.Cells[1, 3] = "Description";

            worksheet.Cells[1, 1].Font.Bold = true;
            worksheet.Cells[1, 2].Font.Bold = true;
            worksheet.Cells[1, 3].Font.Bold = true;

            // Unlike the lead sheet, AccountId and VendorId point to existing records rather than
            // to a lookup sheet, so their hint names the record type instead.
            worksheet.Cells[2, 1] = "LeadSourceId";
            worksheet.Cells[2, 2] = "Number";
            worksheet.Cells[2, 3] = "Get the Id from the LeadSource sheet";
            worksheet.Cells[3, 1] = "AccountId";
            worksheet.Cells[3, 2] = "Number";
            worksheet.Cells[3, 3] = "Id of an Existing Account";
            worksheet.Cells[4, 1] = "VendorId";
            worksheet.Cells[4, 2] = "Number";
            worksheet.Cells[4, 3] = "Id of an Existing Vendor";
            worksheet.Cells[5, 1] = "Prefix";
            worksheet.Cells[5, 2] = "Alphanumeric";
            worksheet.Cells[6, 1] = "FirstName";
            worksheet.Cells[6, 2] = "Alphanumeric";
            worksheet.Cells[7, 1] = "LastName";
            worksheet.Cells[7, 2] = "Alphanumeric";
            worksheet.Cells[8, 1] = "Title";
            worksheet.Cells[8, 2] = "Alphanumeric";
            worksheet.Cells[9, 1] = "Email";
            worksheet.Cells[9, 2] = "Alphanumeric";
            worksheet.Cells[10, 1] = "Department";
            worksheet.Cells[10, 2] = "Alphanumeric";
            worksheet.Cells[11, 1] = "Phone";
            worksheet.Cells[11, 2] = "Alphanumeric";
            worksheet.Cells[IMPORT_OPPORTUNITY_COLUMNS_COUNT, 1] = "HomePhone";
            worksheet.Cells[IMPORT_OPPORTUNITY_COLUMNS_COUNT, 2] = "Alphanumeric";
            worksheet.Cells[IMPORT_VENDOR_COLUMNS_COUNT, 1] = "OtherPhone";
            worksheet.Cells[IMPORT_VENDOR_COLUMNS_COUNT, 2] = "Alphanumeric";
            worksheet.Cells[14, 1] = "Cell";
            worksheet.Cells[14, 2] = "Alphanumeric";
            worksheet.Cells[IMPORT_CASE_COLUMNS_COUNT, 1] = "Fax";
            worksheet.Cells[IMPORT_CASE_COLUMNS_COUNT, 2] = "Alphanumeric";
            // DateOfBirth is the only field typed Date on either sheet.
            worksheet.Cells[16, 1] = "DateOfBirth";
            worksheet.Cells[16, 2] = "Date";
            worksheet.Cells[17, 1] = "Assistant";
            worksheet.Cells[17, 2] = "Alphanumeric";
            worksheet.Cells[18, 1] = "AsstPhone";
            worksheet.Cells[18, 2] = "Alphanumeric";
            worksheet.Cells[19, 1] = "ReportsTo";
            worksheet.Cells[19, 2] = "Alphanumeric";
            worksheet.Cells[20, 1] = "EmailOptOut";
            worksheet.Cells[20, 2] = "Boolean";
            worksheet.Cells[20, 3] = "The value should be either TRUE or FALSE. Empty cell would be considered as FALSE";
            worksheet.Cells[21, 1] = "SkypeId";
            worksheet.Cells[21, 2] = "Alphanumeric";
            // This flag, like EmailOptOut, is a Boolean whose hint says an empty cell counts as
            // FALSE.
            worksheet.Cells[IMPORT_PRODUCT_COLUMNS_COUNT, 1] = "AddToQuickBooks";
            worksheet.Cells[IMPORT_PRODUCT_COLUMNS_COUNT, 2] = "Boolean";
            worksheet.Cells[IMPORT_PRODUCT_COLUMNS_COUNT, 3] = "The value should be either TRUE or FALSE. Empty cell would be considered as FALSE";
            worksheet.Cells[23, 1] = "SecondaryEmail";
            worksheet.Cells[23, 2] = "Alphanumeric";
            worksheet.Cells[IMPORT_LEAD_COLUMNS_COUNT, 1] = "MailingStreet";
            worksheet.Cells[IMPORT_LEAD_COLUMNS_COUNT, 2] = "Alphanumeric";
            worksheet.Cells[25, 1] = "MailingCity";
            worksheet.Cells[25, 2] = "Alphanumeric";
            // Contact rows reuse the same constants as the lead sheet, plus the account and
            // contact ones, so changing any of them moves rows on both sheets.
            worksheet.Cells[IMPORT_ACCOUNT_COLUMNS_COUNT, 1] = "MailingState";
            worksheet.Cells[IMPORT_ACCOUNT_COLUMNS_COUNT, 2] = "Alphanumeric";
            worksheet.Cells[27, 1] = "MailingZip";
            worksheet.Cells[27, 2] = "Alphanumeric";
            worksheet.Cells[28, 1] = "MailingCountry";
            worksheet.Cells[28, 2] = "Alphanumeric";
            worksheet.Cells[29, 1] = "OtherStreet";
            worksheet.Cells[29, 2] = "Alphanumeric";
            worksheet.Cells[30, 1] = "OtherCity";
            worksheet.Cells[30, 2] = "Alphanumeric";
            worksheet.Cells[31, 1] = "OtherState";
            worksheet.Cells[31, 2] = "Alphanumeric";
            worksheet.Cells[32, 1] = "OtherZip";
            worksheet.Cells[32, 2] = "Alphanumeric";
            worksheet.Cells[IMPORT_CONTACT_COLUMNS_COUNT, 1] = "OtherCountry";
            worksheet.Cells[IMPORT_CONTACT_COLUMNS_COUNT, 2] = "Alphanumeric";
            // Description is the last row written, so the table ends at row 34.
            worksheet.Cells[34, 1] = "Description";
            worksheet.Cells[34, 2] = "Alphanumeric";
        }

        #endregion Contact
    }
}
