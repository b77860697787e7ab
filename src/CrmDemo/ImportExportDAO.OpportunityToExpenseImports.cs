/*
 * Imports opportunities, products, vendors, cases, solutions and expenses from a spreadsheet into
 * their SQL Server tables, with one parameterised INSERT per row. Each import method first opens
 * the class-level conn. It then takes the parsed rows from its getAll... reader for fileLocation,
 * binds every field as a typed parameter and executes the insert, collecting each row whose insert
 * throws. After the loop it closes conn, shows either the failed row numbers (joined by the
 * commaSeparatedValues overload for that row type) or a success count, and hands the failures and
 * the success count to createImportReport. The two cellValue_NullIfEmpty helpers turn blank or
 * "NULL" cell text into null or a "FALSE" default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data.SqlClient;
using System.Data;

namespace CrmDemo
{
    using CrmDemo.DataModel.ImportData;
    static partial class ImportExportDAO
    {
        /**
         * 
         * IMPORT OPPORTUNITIES STARTS
         * 
         */

        public static void importOpportunities(string fileLocation)
        {
            // Created is filled by the server with CURRENT_TIMESTAMP, and Modified and ModifiedBy
            // are written as null, so a freshly imported row carries no edit history. Every @ name
            // in VALUES needs a matching Parameters.Add below. An undeclared one makes the server
            // raise a SqlException on each row, so every row would land in the failed list.
            string query = "INSERT INTO OPPORTUNITY (OpportunityOwnerId,OpportunityName,AccountId,DefaultRoleContactId,OpportunityTypeId,NextStep,LeadSourceId,Amount,ClosingDate,StageId,ProbabilityPercentage,ExpectedRevenue,Description, Created, Modified, ModifiedBy) VALUES (@OpportunityOwnerId,@OpportunityName,@AccountId,@DefaultRoleContactId,@OpportunityTypeId,@NextStep,@LeadSourceId,@Amount,@ClosingDate,@StageId,@ProbabilityPercentage,"
                +"@ExpectedRevenue,@Description, CURRENT_TIMESTAMP, null, null) ";

            // A failure to get or open the connection only shows a message box and the method
            // carries on. Each later ExecuteNonQuery then throws InvalidOperationException because
            // conn is not open, so all rows are reported as failed rather than the import stopping
            // here.
            try
            {
                // conn is a static field of the class, assigned by every import method, so one
                // connection serves all rows of a single import.
                conn = CrmDatabase.GetConnection();
                conn.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            // Rows are read only after the connection attempt. Each Opportunity keeps the row
            // number that getRowNumber later puts in the failure message.
            List<Opportunity> allOpportunities
                = ImportExportDAO.getAllOpportunities(fileLocation);
            // Holds rows whose insert threw. Its count drives both the choice of message and the
            // success count passed to the report.
            List<Opportunity> allFailedOpportunities = new List<Opportunity>();
            foreach (Opportunity opportunity in allOpportunities)
            {
                try
                {
                    // A new SqlCommand per row starts with an empty parameter collection, so
                    // adding the same names again does not clash with the previous row. No
                    // transaction wraps the loop, so each insert commits on its own and rows
                    // before a failure stay in the table.
                    SqlCommand cmd = new SqlCommand(query, conn);
                    // The owner is always Constants.USERID, not a value taken from the row.
                    cmd.Parameters.Add("@OpportunityOwnerId", SqlDbType.Int).Value = Constants.USERID;
                    // The size argument caps what SqlClient sends for a VarChar value, so a name
                    // longer than 50 characters is cut to 50 rather than failing the row.
                    cmd.Parameters.Add("@OpportunityName", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(opportunity.getOpportunityName());
                    // The StringUtils helper suffix follows the parameter width: _Int64 for BigInt
                    // keys such as AccountId and DefaultRoleContactId, and _Int32 for Int lookups
                    // such as OpportunityTypeId.
                    cmd.Parameters.Add("@AccountId", SqlDbType.BigInt).Value = StringUtils.dbNullIfNull_Int64(opportunity.getAccountId());
                    cmd.Parameters.Add("@DefaultRoleContactId", SqlDbType.BigInt).Value = StringUtils.dbNullIfNull_Int64(opportunity.getDefaultRoleContactId());
                    cmd.Parameters.Add("@OpportunityTypeId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(opportunity.getOpportunityTypeId());
                    cmd.Parameters.Add("@NextStep", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(opportunity.getNextStep());
                    cmd.Parameters.Add("@LeadSourceId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(opportunity.getLeadSourceId());
                    // Amount, ProbabilityPercentage and ExpectedRevenue go through the untyped
                    // dbNullIfNull. SqlClient converts the result to Money or Int only when the
                    // command runs, so a value it cannot convert throws there and the row is
                    // marked failed.
                    cmd.Parameters.Add("@Amount", SqlDbType.Money).Value = StringUtils.dbNullIfNull(opportunity.getAmount());
                    // SqlDbType.Date keeps only the date part of the value, so any time of day on
                    // the closing date is not stored.
                    cmd.Parameters.Add("@ClosingDate", SqlDbType.Date).Value = StringUtils.dbNullIfNull_DateTime(opportunity.getClosingDate());
                    cmd.Parameters.Add("@StageId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(opportunity.getStageId());
                    cmd.Parameters.Add("@ProbabilityPercentage", SqlDbType.Int).Value = StringUtils.dbNullIfNull(opportunity.getProbabilityPercentage());
                    cmd.Parameters.Add("@ExpectedRevenue", SqlDbType.Money).Value = StringUtils.dbNullIfNull(opportunity.getExpectedRevenue());
                    cmd.Parameters.Add("@Description", SqlDbType.Text).Value = StringUtils.dbNullIfNull(opportunity.getDescription());
                    cmd.CommandType = CommandType.Text;
                    // The affected-row count is ignored. A row counts as imported simply because
                    // no exception was thrown.
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException)
                {
                    // SqlException covers rejections by the server, such as a constraint or
                    // foreign-key violation from a lookup id that does not exist.
                    allFailedOpportunities.Add(opportunity);
                }
                catch (System.InvalidOperationException)
                {
                    // ExecuteNonQuery throws InvalidOperationException when conn is not open,
                    // which is the state a failed Open above leaves behind.
                    allFailedOpportunities.Add(opportunity);
                }
                catch (Exception ex)
                {
                    // Any other exception, such as a value that cannot be converted to its
                    // SqlDbType, also only marks the row as failed. The exception detail is not
                    // kept.
                    allFailedOpportunities.Add(opportunity);
                }
            }
            // The connection is closed before any message box opens, so it is not held while the
            // modal dialog waits. The null check covers a GetConnection that threw before conn was
            // ever assigned.
            if (conn != null)
            {
                conn.Close();
            }
            
            // Exactly one message box appears either way. If rows 4 and 9 fail,
            // commaSeparatedValues yields "4,9" and the message reads "...spreadsheet: 4,9 .
            // Please...".
            if (allFailedOpportunities.Count > 0)
            {
                string failedImportedCsvRows = commaSeparatedValues(allFailedOpportunities);
                // The warning about re-importing follows from the per-row commits. Rows that
                // succeeded are already stored, so running the same file again inserts them a
                // second time unless a table constraint rejects them.
                MessageBox.Show("The following rows were not imported from excel spreadsheet: " + failedImportedCsvRows + " . Please enter data in the spreadsheet according to the template provided. Please do not import the records which have already been imported.");
            }
            else
            {
                // allOpportunities.Count is the number of rows read. With an empty list this
                // branch still runs and reports 0 imported.
                MessageBox.Show("All Opportunities (" + allOpportunities.Count + ") in the spreadsheet have been successfully imported.");
            }

            // The success count is derived: 10 rows read with 3 failed passes 7. MessageBox.Show
            // blocks until it is dismissed, so the report is created only after the user closes
            // the dialog.
            createImportReport(allFailedOpportunities, allOpportunities.Count - allFailedOpportunities.Count, fileLocation);   
        }

        /**
         * 
         * IMPORT OPPORTUNITIES ENDS
         * 
         */




        /**
         * 
         * IMPORT PRODUCTS STARTS
         * 
         */
        
        public static void importProducts(string fileLocation)
        {
            // This follows the same flow as importOpportunities, for PRODUCT. The column list and
            // the VALUES list are split over four concatenated literals. Both must keep the same
            // order, because VALUES maps to the columns by position, not by name.
            string query = "INSERT INTO PRODUCT (ProductOwnerId,ProductName,ProductCode,ProductActive,VendorId,ManufacturerId,ProductCategoryId,SalesStartDate,SalesEndDate,SupportStartDate,SupportExpiryDate,UnitPrice,CommissionRate,"
                            + "Tax,Taxable,UsageUnitId,QuantityOrdered,QuantityInStock,ReorderLevel,Handler,QuantityInDemand,Description,BarCode, Created, Modified, ModifiedBy) VALUES (@ProductOwnerId,@ProductName,@ProductCode,"
                            + "@ProductActive,@VendorId,@ManufacturerId,@ProductCategoryId,@SalesStartDate,@SalesEndDate,@SupportStartDate,@SupportExpiryDate,@UnitPrice,@CommissionRate,@Tax,@Taxable,@UsageUnitId,"
                            + "@QuantityOrdered,@QuantityInStock,@ReorderLevel,@Handler,@QuantityInDemand,@Description,@BarCode, CURRENT_TIMESTAMP, null, null) ";

            // If the connection cannot be opened, the message is shown and every product insert
            // below then fails with InvalidOperationException.
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            // Each Product carries its row number for the failure message.
            List<Product> allProducts
                = ImportExportDAO.getAllProducts(fileLocation);
            List<Product> allFailedProducts = new List<Product>();
            foreach (Product product in allProducts)
            {
                try
                {
                    // This is one command and one autocommitted insert per product, so earlier
                    // products stay stored if a later one fails.
                    SqlCommand cmd = new SqlCommand(query, conn);
                    // Every imported product is owned by Constants.USERID, regardless of the
                    // spreadsheet.
                    cmd.Parameters.Add("@ProductOwnerId", SqlDbType.Int).Value = Constants.USERID;
                    cmd.Parameters.Add("@ProductName", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(product.getProductName());
                    // ProductCode is capped at 10 characters by the parameter size, so a longer
                    // code is stored cut short.
                    cmd.Parameters.Add("@ProductCode", SqlDbType.VarChar, 10).Value = StringUtils.dbNullIfNull(product.getProductCode());
                    // ProductActive and Taxable are Bit parameters fed through the untyped helper.
                    // Their values are converted to Bit only at execution, and a failed conversion
                    // fails the whole row.
                    cmd.Parameters.Add("@ProductActive", SqlDbType.Bit).Value = StringUtils.dbNullIfNull(product.isProductActive());
                    // VendorId is bound as BigInt through _Int64, while ManufacturerId and
                    // ProductCategoryId are bound as Int through _Int32. The helper has to match
                    // the parameter width it feeds.
                    cmd.Parameters.Add("@VendorId", SqlDbType.BigInt).Value = StringUtils.dbNullIfNull_Int64(product.getVendorId());
                    cmd.Parameters.Add("@ManufacturerId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(product.getManufacturerId());
                    cmd.Parameters.Add("@ProductCategoryId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(product.getProductCategoryId());
                    // All four sales and support dates use SqlDbType.Date, so only their date part
                    // is stored.
                    cmd.Parameters.Add("@SalesStartDate", SqlDbType.Date).Value = StringUtils.dbNullIfNull_DateTime(product.getSalesStartDate());
                    cmd.Parameters.Add("@SalesEndDate", SqlDbType.Date).Value = StringUtils.dbNullIfNull_DateTime(product.getSalesEndDate());
                    cmd.Parameters.Add("@SupportStartDate", SqlDbType.Date).Value = StringUtils.dbNullIfNull_DateTime(product.getSupportStartDate());
                    cmd.Parameters.Add("@SupportExpiryDate", SqlDbType.Date).Value = StringUtils.dbNullIfNull_DateTime(product.getSupportExpiryDate());

                    // UnitPrice is bound as Money and CommissionRate as Int, both through the
                    // untyped helper. A value SqlClient cannot convert throws at ExecuteNonQuery
                    // and the product is listed as failed.
                    cmd.Parameters.Add("@UnitPrice", SqlDbType.Money).Value = StringUtils.dbNullIfNull(product.getUnitPrice());
                    cmd.Parameters.Add("@CommissionRate", SqlDbType.Int).Value = StringUtils.dbNullIfNull(product.getCommissionRate());
                    // Tax is bound as text (VarChar 20), separate from the Taxable bit below.
                    cmd.Parameters.Add("@Tax", SqlDbType.VarChar, 20).Value = StringUtils.dbNullIfNull(product.getTax());
                    cmd.Parameters.Add("@Taxable", SqlDbType.Bit).Value = StringUtils.dbNullIfNull(product.isTaxable());
                    cmd.Parameters.Add("@UsageUnitId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(product.getUsageUnitId());
                    // QuantityOrdered, QuantityInStock, ReorderLevel and QuantityInDemand all go
                    // through the untyped helper into Int parameters, so a non-integer value fails
                    // the row when it executes.
                    cmd.Parameters.Add("@QuantityOrdered", SqlDbType.Int).Value = StringUtils.dbNullIfNull(product.getQuantityOrdered());
                    cmd.Parameters.Add("@QuantityInStock", SqlDbType.Int).Value = StringUtils.dbNullIfNull(product.getQuantityInStock());
                    cmd.Parameters.Add("@ReorderLevel", SqlDbType.Int).Value = StringUtils.dbNullIfNull(product.getReorderLevel());
                    cmd.Parameters.Add("@Handler", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(product.getHandler());
                    cmd.Parameters.Add("@QuantityInDemand", SqlDbType.Int).Value = StringUtils.dbNullIfNull(product.getQuantityInDemand());
                    cmd.Parameters.Add("@Description", SqlDbType.Text).Value = StringUtils.dbNullIfNull(product.getDescription());
                    cmd.Parameters.Add("@BarCode", SqlDbType.VarChar, 40).Value = StringUtils.dbNullIfNull(product.getBarCode());

                    cmd.CommandType = CommandType.Text;
                    // Success means only that no exception was thrown. The returned row count is
                    // not checked.
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException)
                {
                    // Server-side rejections, such as constraint or key violations, land here.
                    allFailedProducts.Add(product);
                }
                catch (System.InvalidOperationException)
                {
                    // This is reached when conn is not open, for example after a failed Open
                    // above.
                    allFailedProducts.Add(product);
                }
                catch (Exception ex)
                {
                    // Conversion failures and any other error also only mark the product as
                    // failed.
                    allFailedProducts.Add(product);
                }
            }
            // The connection is closed before the modal message, and the null check covers a
            // GetConnection that threw on first use.
            if (conn != null)
            {
                conn.Close();
            }

            // The failure text lists the failed row numbers, for example "2,5" when rows 2 and 5
            // fail.
            if (allFailedProducts.Count > 0)
            {
                string failedImportedCsvRows = commaSeparatedValues(allFailedProducts);
                MessageBox.Show("The following rows were not imported from excel spreadsheet: " + failedImportedCsvRows + " . Please enter data in the spreadsheet according to the template provided. Please do not import the records which have already been imported.");
            }
            else
            {
                // With no products read this still reports success, with a count of 0.
                MessageBox.Show("All Products (" + allProducts.Count + ") in the spreadsheet have been successfully imported.");
            }
            
            // The imported count is the rows read minus the failed rows; for example, 12 read with
            // 5 failed passes 7.
            createImportReport(allFailedProducts, allProducts.Count - allFailedProducts.Count, fileLocation);

        }

        /**
         * 
         * IMPORT PRODUCTS ENDS
         * 
         */



        /**
         * 
         * IMPORT VENDORS STARTS
         * 
         */

        public static void importVendors(string fileLocation)
        {
            // This is the same flow for VENDOR: 14 bound parameters plus the server-stamped
            // Created and the null Modified and ModifiedBy. Column order and @ order must stay
            // aligned.
            string query = "INSERT INTO VENDOR (VendorOwnerId,VendorName,Phone,Email,Website,Category,GLAccountId,Street,City,State,Zip,Country,Description,Fax,Created,Modified, ModifiedBy) VALUES (@VendorOwnerId,@VendorName,@Phone,@Email,"
                            + "@Website,@Category,@GLAccountId,@Street,@City,@State,@Zip,@Country,@Description,@Fax, CURRENT_TIMESTAMP, null, null) ";

            // A failed connection attempt only shows a message, and every vendor insert below then
            // throws and is recorded as failed.
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            // Each Vendor carries its row number for the failure message.
            List<Vendor> allVendors
                = ImportExportDAO.getAllVendors(fileLocation);
            List<Vendor> allFailedVendors = new List<Vendor>();
            foreach (Vendor vendor in allVendors)
            {
                try
                {
                    // This is one command and one autocommitted insert per vendor.
                    SqlCommand cmd = new SqlCommand(query, conn);
                    // The owner comes from Constants.USERID, not from the row.
                    cmd.Parameters.Add("@VendorOwnerId", SqlDbType.Int).Value = Constants.USERID;
                    cmd.Parameters.Add("@VendorName", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(vendor.getVendorName());
                    cmd.Parameters.Add("@Phone", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(vendor.getPhone());
                    cmd.Parameters.Add("@Email", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(vendor.getEmail());
                    cmd.Parameters.Add("@Website", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(vendor.getWebsite());
                    cmd.Parameters.Add("@Category", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(vendor.getCategory());
                    // GLAccountId is the only id here and is bound as Int through _Int32. Every
                    // other vendor field is text.
                    cmd.Parameters.Add("@GLAccountId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(vendor.getGLAccountId());
              
                    // The address parts have their own size caps (Street 60, City 40, State 25,
                    // Zip 12, Country 50), so longer cell text is cut to those lengths.
                    cmd.Parameters.Add("@Street", SqlDbType.VarChar, 60).Value = StringUtils.dbNullIfNull(vendor.getStreet());
                    cmd.Parameters.Add("@City", SqlDbType.VarChar, 40).Value = StringUtils.dbNullIfNull(vendor.getCity());
                    cmd.Parameters.Add("@State", SqlDbType.VarChar, 25).Value = StringUtils.dbNullIfNull(vendor.getState());
                    cmd.Parameters.Add("@Zip", SqlDbType.VarChar, 12).Value = StringUtils.dbNullIfNull(vendor.getZip());
                    cmd.Parameters.Add("@Country", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(vendor.getCountry());
                    cmd.Parameters.Add("@Description", SqlDbType.Text).Value = StringUtils.dbNullIfNull(vendor.getDescription());
                    cmd.Parameters.Add("@Fax", SqlDbType.VarChar, 40).Value = StringUtils.dbNullIfNull(vendor.getFax());

                    cmd.CommandType = CommandType.Text;
                    // Any exception from binding conversion or execution sends the vendor to the
                    // failed list through the catches below.
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException)
                {
                    // Server rejections, such as constraint violations, land here.
                    allFailedVendors.Add(vendor);
                }
                catch (System.InvalidOperationException)
                {
                    // This is thrown when conn is not open.
                    allFailedVendors.Add(vendor);
                }
                catch (Exception ex)
                {
                    // All other failures are also only recorded by row.
                    allFailedVendors.Add(vendor);
                }
            }
            // The connection is closed before the modal message, and the null check covers conn
            // never having been assigned.
            if (conn != null)
            {
                conn.Close();
            }

            // Failed vendors are listed by row number, for example "3" or "3,7".
            if (allFailedVendors.Count > 0)
            {
                string failedImportedCsvRows = commaSeparatedValues(allFailedVendors);
                MessageBox.Show("The following rows were not imported from excel spreadsheet: " + failedImportedCsvRows + " . Please enter data in the spreadsheet according to the template provided. Please do not import the records which have already been imported.");
            }
            else
            {
                // With an empty sheet this reports success with a count of 0.
                MessageBox.Show("All Vendors (" + allVendors.Count + ") in the spreadsheet have been successfully imported.");
            }

            // The imported count is derived as rows read minus rows failed.
            createImportReport(allFailedVendors, allVendors.Count - allFailedVendors.Count, fileLocation);

        }

        /**
         * 
         * IMPORT VENDORS ENDS
         * 
         */



        /**
         * 
         * IMPORT CASES STARTS
         * 
         */

        public static void importCases(string fileLocation)
        {
            // CASE is a reserved word in T-SQL, so the table name is bracketed. Without the
            // brackets the statement would not parse and every case would fail with a
            // SqlException.
            string query = "INSERT INTO [CASE] (CaseOwnerId,ProductId,CaseTypeId,CaseStatusId,"
            + "CaseOriginId,CasePriorityId,CaseReasonId,Subject,RelatedToContactId,AccountId,OpportunityId,ReportedBy,Phone,Email,"
            + "Description,InternalComments,Created,Modified, ModifiedBy) VALUES (@CaseOwnerId,@ProductId,@CaseTypeId,@CaseStatusId,"
            + "@CaseOriginId,@CasePriorityId,@CaseReasonId,@Subject,@RelatedToContactId,@AccountId,@OpportunityId,@ReportedBy,@Phone,@Email,"
            + "@Description,@InternalComments, CURRENT_TIMESTAMP, null, null) ";

            // If the connection cannot be opened, only a message is shown and the inserts below
            // all fail.
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            // Each Case carries its row number for the failure message.
            List<Case> allCases
                = ImportExportDAO.getAllCases(fileLocation);
            List<Case> allFailedCases = new List<Case>();
            foreach (Case cse in allCases)
            {
                try
                {
                    // Each case gets its own command and is committed on its own.
                    SqlCommand cmd = new SqlCommand(query, conn);
                    // Every imported case is owned by Constants.USERID.
                    cmd.Parameters.Add("@CaseOwnerId", SqlDbType.Int).Value = Constants.USERID;
                    // ProductId, RelatedToContactId, AccountId and OpportunityId are BigInt keys
                    // bound through _Int64. The type, status, origin, priority and reason lookups
                    // are Int through _Int32.
                    cmd.Parameters.Add("@ProductId", SqlDbType.BigInt).Value = StringUtils.dbNullIfNull_Int64(cse.getProductId());
                    cmd.Parameters.Add("@CaseTypeId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(cse.getCaseTypeId());
                    cmd.Parameters.Add("@CaseStatusId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(cse.getCaseStatusId());
                    cmd.Parameters.Add("@CaseOriginId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(cse.getCaseOriginId());
                    cmd.Parameters.Add("@CasePriorityId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(cse.getCasePriorityId());
                    cmd.Parameters.Add("@CaseReasonId", SqlDbType.Int).Value = StringUtils.dbNullIfNull_Int32(cse.getCaseReasonId());
                    cmd.Parameters.Add("@Subject", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(cse.getSubject());
                    cmd.Parameters.Add("@RelatedToContactId", SqlDbType.BigInt).Value = StringUtils.dbNullIfNull_Int64(cse.getRelatedToContactId());
                    cmd.Parameters.Add("@AccountId", SqlDbType.BigInt).Value = StringUtils.dbNullIfNull_Int64(cse.getAccountId());
                    cmd.Parameters.Add("@OpportunityId", SqlDbType.BigInt).Value = StringUtils.dbNullIfNull_Int64(cse.getOpportunityId());
                    cmd.Parameters.Add("@ReportedBy", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(cse.getReportedBy());

                    // Phone is capped at 20 and Email at 100 here, so longer cell text is cut to
                    // those lengths.
                    cmd.Parameters.Add("@Phone", SqlDbType.VarChar, 20).Value = StringUtils.dbNullIfNull(cse.getPhone());
                    cmd.Parameters.Add("@Email", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(cse.getEmail());
                    cmd.Parameters.Add("@Description", SqlDbType.Text).Value = StringUtils.dbNullIfNull(cse.getDescription());
                    cmd.Parameters.Add("@InternalComments", SqlDbType.Text).Value = StringUtils.dbNullIfNull(cse.getInternalComments());

                    cmd.CommandType = CommandType.Text;
                    // The row counts as imported only if this call does not throw.
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException)
                {
                    // Server rejections, such as a lookup id with no matching row under a foreign
                    // key, land here.
                    allFailedCases.Add(cse);
                }
                catch (System.InvalidOperationException)
                {
                    // This is reached when conn is not open.
                    allFailedCases.Add(cse);
                }
                catch (Exception ex)
                {
                    // Any other failure also marks the case as failed, without keeping the
                    // exception.
                    allFailedCases.Add(cse);
                }
            }
            // The connection is closed before the message box is shown.
            if (conn != null)
            {
                conn.Close();
            }

            // The failure branch lists the row numbers of failed cases.
            if (allFailedCases.Count > 0)
            {
                string failedImportedCsvRows = commaSeparatedValues(allFailedCases);
                MessageBox.Show("The following rows were not imported from excel spreadsheet: " + failedImportedCsvRows + " . Please enter data in the spreadsheet according to the template provided. Please do not import the records which have already been imported.");
            }
            else
            {
                // Zero cases read still gives this success message, with a count of 0.
                MessageBox.Show("All Cases (" + allCases.Count + ") in the spreadsheet have been successfully imported.");
            }

            // The imported count is derived as cases read minus cases failed.
            createImportReport(allFailedCases, allCases.Count - allFailedCases.Count, fileLocation);

        }

        /**
         * 
         * IMPORT CASES ENDS
         * 
         */


        /**
         * 
         * IMPORT SOLUTIONS STARTS
         * 
         */

        public static void importSolutions(string fileLocation)
        {
            // The \t characters inside the column and value lists are only whitespace to SQL
            // Server and do not change the statement.
            string query = "INSERT INTO Solution (SolutionOwnerId,SolutionTitle,"
            + "\tStatusId,\tProductId,\tPublished,\tQuestion,\tAnswer,Created,Modified, ModifiedBy) VALUES (@SolutionOwnerId,@SolutionTitle,"
            + "\t@StatusId,\t@ProductId,\t@Published,\t@Question,\t@Answer, CURRENT_TIMESTAMP, null, null) ";

            // A failed connection only shows a message, and each solution insert then fails.
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            // Each Solution carries its row number for the failure message.
            List<Solution> allSolutions
                = ImportExportDAO.getAllSolutions(fileLocation);
            List<Solution> allFailedSolutions = new List<Solution>();
            foreach (Solution solution in allSolutions)
            {
                try
                {
                    // Each solution gets its own command, with no transaction across rows.
                    SqlCommand cmd = new SqlCommand(query, conn);
                    // The owner is always Constants.USERID.
                    cmd.Parameters.Add("@SolutionOwnerId", SqlDbType.Int).Value = Constants.USERID;
                    cmd.Parameters.Add("@SolutionTitle", SqlDbType.VarChar, 255).Value = StringUtils.dbNullIfNull(solution.getSolutionTitle());
                    // StatusId is bound as SmallInt through the untyped helper. A value that
                    // cannot be converted to a 16-bit integer fails that solution when it
                    // executes.
                    cmd.Parameters.Add("@StatusId", SqlDbType.SmallInt).Value = StringUtils.dbNullIfNull(solution.getStatusId());
                    cmd.Parameters.Add("@ProductId", SqlDbType.BigInt).Value = StringUtils.dbNullIfNull_Int64(solution.getProductId());
                    // Published is a Bit parameter. Its value is converted only when the command
                    // runs.
                    cmd.Parameters.Add("@Published", SqlDbType.Bit).Value = StringUtils.dbNullIfNull(solution.getPublished());
                    // Question and Answer use SqlDbType.Text, which has no size cap like the
                    // VarChar parameters.
                    cmd.Parameters.Add("@Question", SqlDbType.Text).Value = StringUtils.dbNullIfNull(solution.getQuestion());
                    cmd.Parameters.Add("@Answer", SqlDbType.Text).Value = StringUtils.dbNullIfNull(solution.getAnswer());

                    cmd.CommandType = CommandType.Text;
                    // Success means only that no exception was thrown.
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException)
                {
                    // Server rejections, such as constraint violations, land here.
                    allFailedSolutions.Add(solution);
                }
                catch (System.InvalidOperationException)
                {
                    // This is reached when conn is not open.
                    allFailedSolutions.Add(solution);
                }
                catch (Exception ex)
                {
                    // Other failures also only mark the row.
                    allFailedSolutions.Add(solution);
                }
            }
            // The connection is closed before the modal dialog.
            if (conn != null)
            {
                conn.Close();
            }

            // Failed solutions are listed by row number.
            if (allFailedSolutions.Count > 0)
            {
                string failedImportedCsvRows = commaSeparatedValues(allFailedSolutions);
                MessageBox.Show("The following rows were not imported from excel spreadsheet: " + failedImportedCsvRows + " . Please enter data in the spreadsheet according to the template provided. Please do not import the records which have already been imported.");
            }
            else
            {
                // An empty sheet reports success with a count of 0.
                MessageBox.Show("All Solutions (" + allSolutions.Count + ") in the spreadsheet have been successfully imported.");
            }

            // The imported count is derived as solutions read minus solutions failed.
            createImportReport(allFailedSolutions, allSolutions.Count - allFailedSolutions.Count, fileLocation);

        }

        /**
         * 
         * IMPORT SOLUTIONS ENDS
         * 
         */



        /**
         * 
         * IMPORT EXPENSES STARTS
         * 
         */

        public static void importExpenses(string fileLocation)
        {
            // The tab characters in this statement are whitespace only. The five row values and
            // the owner map to the columns by position.
            string query = "INSERT INTO EXPENSE (ExpenseOwnerId,ExpenseDate,"
            + "\tCategoryNameId,\tAmount,\tReferenceNumber,\tNotes,Created,Modified, ModifiedBy) VALUES (@ExpenseOwnerId,@ExpenseDate,"
            + "\t@CategoryNameId,\t@Amount,\t@ReferenceNumber,\t@Notes, CURRENT_TIMESTAMP, null, null) ";

            // A failed connection only shows a message, and each expense insert then fails.
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            // Each Expense carries its row number for the failure message.
            List<Expense> allExpenses
                = ImportExportDAO.getAllExpenses(fileLocation);
            List<Expense> allFailedExpenses = new List<Expense>();
            foreach (Expense expense in allExpenses)
            {
                try
                {
                    // Each expense is inserted and committed separately.
                    SqlCommand cmd = new SqlCommand(query, conn);
                    
                    // The owner is always Constants.USERID.
                    cmd.Parameters.Add("@ExpenseOwnerId", SqlDbType.Int).Value = Constants.USERID;

                    // ExpenseDate uses SqlDbType.Date, so any time part is dropped.
                    cmd.Parameters.Add("@ExpenseDate", SqlDbType.Date).Value = StringUtils.dbNullIfNull_DateTime(expense.getExpenseDate());
                    // CategoryNameId goes through the untyped helper into an Int parameter, so a
                    // value that is not an integer fails the row at execution.
                    cmd.Parameters.Add("@CategoryNameId", SqlDbType.Int).Value = StringUtils.dbNullIfNull(expense.getCategoryNameId());
                    // Amount is bound as Money and converted when the command runs.
                    cmd.Parameters.Add("@Amount", SqlDbType.Money).Value = StringUtils.dbNullIfNull(expense.getAmount());
                    cmd.Parameters.Add("@ReferenceNumber", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(expense.getReferenceNumber());
                    cmd.Parameters.Add("@Notes", SqlDbType.Text).Value = StringUtils.dbNullIfNull(expense.getNotes());

                    cmd.CommandType = CommandType.Text;
                    // Any exception here sends the expense to the failed list.
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException)
                {
                    // Server rejections, such as an unknown category id under a foreign key, land
                    // here.
                    allFailedExpenses.Add(expense);
                }
                catch (System.InvalidOperationException)
                {
                    // This is reached when conn is not open.
                    allFailedExpenses.Add(expense);
                }
                catch (Exception ex)
                {
                    // Other failures also only record the row.
                    allFailedExpenses.Add(expense);
                }
            }
            // The connection is closed before any message box opens.
            if (conn != null)
            {
                conn.Close();
            }

            // The failure branch lists the failed row numbers.
            if (allFailedExpenses.Count > 0)
            {
                string failedImportedCsvRows = commaSeparatedValues(allFailedExpenses);
                MessageBox.Show("The following rows were not imported from excel spreadsheet: " + failedImportedCsvRows + " . Please enter data in the spreadsheet according to the template provided. Please do not import the records which have already been imported.");
            }
            else
            {
                // Zero expenses read still reports success, with a count of 0.
                MessageBox.Show("All Expenses (" + allExpenses.Count + ") in the spreadsheet have been successfully imported.");
            }

            // The imported count is derived as expenses read minus expenses failed.
            createImportReport(allFailedExpenses, allExpenses.Count - allFailedExpenses.Count, fileLocation);

        }

        /**
         * 
         * IMPORT EXPENSES ENDS
         * 
         */




        /**
         * 
         * IMPORT COMMON METHODS
         * 
         */

        private static string commaSeparatedValues(List<Lead> rows)
        {
            // Builds the row-number list for the failure message. Each number is appended with a
            // trailing comma and the last comma is trimmed: rows 4 and 9 give "4,9," and then
            // "4,9". An empty list stays "". Order follows the failed list, which follows insert
            // order.
            string commaSeparatedValues = "";

            foreach (Lead row in rows)
            {
                commaSeparatedValues += row.getRowNumber() + ",";
            }
            commaSeparatedValues = commaSeparatedValues.TrimEnd(',');

            return commaSeparatedValues;
        }

        private static string commaSeparatedValues(List<Contact> rows)
        {
            // Same join as the Lead overload, for Contact rows: for example, rows 2 and 6 give
            // "2,6".
            string commaSeparatedValues = "";

            foreach (Contact row in rows)
            {
                commaSeparatedValues += row.getRowNumber() + ",";
            }
            commaSeparatedValues = commaSeparatedValues.TrimEnd(',');

            return commaSeparatedValues;
        }

        private static string commaSeparatedValues(List<Account> rows)
        {
            // Same join for Account rows; an empty list returns "".
            string commaSeparatedValues = "";

            foreach (Account row in rows)
            {
                commaSeparatedValues += row.getRowNumber() + ",";
            }
            commaSeparatedValues = commaSeparatedValues.TrimEnd(',');

            return commaSeparatedValues;
        }

        private static string commaSeparatedValues(List<Opportunity> rows)
        {
            // Used by importOpportunities: each failed opportunity adds its row number and a
            // comma, and the final comma is trimmed.
            string commaSeparatedValues = "";

            foreach (Opportunity row in rows)
            {
                commaSeparatedValues += row.getRowNumber() + ",";
            }
            commaSeparatedValues = commaSeparatedValues.TrimEnd(',');

            return commaSeparatedValues;
        }

        private static string commaSeparatedValues(List<Product> rows)
        {
            // Used by importProducts, with the same trailing-comma trim.
            string commaSeparatedValues = "";

            foreach (Product row in rows)
            {
                commaSeparatedValues += row.getRowNumber() + ",";
            }
            commaSeparatedValues = commaSeparatedValues.TrimEnd(',');

            return commaSeparatedValues;
        }

        private static string commaSeparatedValues(List<Vendor> rows)
        {
            // Used by importVendors: a single failed row 3 gives "3," and then "3".
            string commaSeparatedValues = "";

            foreach (Vendor row in rows)
            {
                commaSeparatedValues += row.getRowNumber() + ",";
            }
            commaSeparatedValues = commaSeparatedValues.TrimEnd(',');

            return commaSeparatedValues;
        }

        private static string commaSeparatedValues(List<Case> rows)
        {
            // Used by importCases, with the same join.
            string commaSeparatedValues = "";

            foreach (Case row in rows)
            {
                commaSeparatedValues += row.getRowNumber() + ",";
            }
            commaSeparatedValues = commaSeparatedValues.TrimEnd(',');

            return commaSeparatedValues;
        }

        private static string commaSeparatedValues(List<Solution> rows)
        {
            // Used by importSolutions, with the same join.
            string commaSeparatedValues = "";

            foreach (Solution row in rows)
            {
                commaSeparatedValues += row.getRowNumber() + ",";
            }
            commaSeparatedValues = commaSeparatedValues.TrimEnd(',');

            return commaSeparatedValues;
        }

        private static string commaSeparatedValues(List<Expense> rows)
        {
            // Used by importExpenses, with the same join.
            string commaSeparatedValues = "";

            foreach (Expense row in rows)
            {
                commaSeparatedValues += row.getRowNumber() + ",";
            }
            commaSeparatedValues = commaSeparatedValues.TrimEnd(',');

            return commaSeparatedValues;
        }


        /// <summary>
        /// Maps a missing cell to null. Only null, "", "NULL" and "null" match, because the
        /// comparisons are exact and case-sensitive. "Null" or a cell holding only spaces is
        /// returned unchanged.
        /// </summary>
        private static string cellValue_NullIfEmpty(string cellValue)
        {
            // Exact Equals checks: for example, "NULL" returns null, while " " and "Null" fall
            // through to the else branch.
            if (cellValue == null || cellValue.Equals("NULL") || cellValue.Equals("null") || cellValue.Equals(""))
            {
                return null;
            }
            else
            {
                return cellValue;
            }
        }

        /// <summary>
        /// Same tests as cellValue_NullIfEmpty, but a missing cell becomes the text "FALSE" instead
        /// of null, so a boolean column never yields null from a blank cell. Any other text, such
        /// as "TRUE" or "yes", is passed back as is.
        /// </summary>
        private static string cellValue_NullIfEmpty_Boolean(string cellValue)
        {
            if (cellValue == null || cellValue.Equals("NULL") || cellValue.Equals("null") || cellValue.Equals(""))
            {
                // This is the string "FALSE", not a bool, so the caller still has to parse it.
                return "FALSE";
            }
            else
            {
                return cellValue;
            }
        }

    }
}
