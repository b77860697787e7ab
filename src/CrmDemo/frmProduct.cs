/*
 * Edits one product record in a dialog. Load first fills the manufacturer, category and usage unit
 * lists so loadProduct can select the stored names. It fills the vendor list after loading, so the
 * vendor read from the row, or the one preset by setVendorLookup, ends up selected; that list is
 * disabled when the vendor was preset. Save validates through RecordFormRules and writes the row
 * with INSERT_PRODUCT or UPDATE_PRODUCT. For a newly created product it also adds custom field
 * rows, then raises SaveClicked and closes. The setters must be called before the form is shown,
 * because Load reads isNew, productId and vendorId.
 */
using System;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits one product. A new product gets a row for each product custom field, whose
    /// values are then edited in the product view; opened from a vendor, the vendor is preset.
    /// </summary>
    public partial class frmProduct : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        /// <summary>
        /// Manufacturer, category and usage unit are stored as ids looked up by the names entered;
        /// a name with no matching row makes the subquery yield NULL for that id, and
        /// SCOPE_IDENTITY returns the new ProductId.
        /// </summary>
        private const string INSERT_PRODUCT = @"INSERT INTO Product (ProductOwnerId, ProductName, ProductCode, ProductActive, VendorId, ManufacturerId,
ProductCategoryId, SalesStartDate, SalesEndDate, SupportStartDate, SupportExpiryDate, UnitPrice, CommissionRate, Tax, Taxable,
UsageUnitId, QuantityOrdered, QuantityInStock, ReorderLevel, Handler, QuantityInDemand, Description, BarCode, Created, Modified, ModifiedBy)
VALUES (@UserId, @ProductName, @ProductCode, @ProductActive, @VendorId, (select Id from Manufacturer where Manufacturer = @Manufacturer),
(select Id from ProductCategory where Category = @Category), @SalesStartDate, @SalesEndDate, @SupportStartDate, @SupportExpiryDate,
@UnitPrice, @CommissionRate, @Tax, @Taxable, (select Id from UsageUnit where Unit = @UsageUnit), @QuantityOrdered, @QuantityInStock,
@ReorderLevel, @Handler, @QuantityInDemand, @Description, @BarCode, GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        private const string UPDATE_PRODUCT = @"UPDATE Product SET ProductName = @ProductName, ProductCode = @ProductCode,
ProductActive = @ProductActive, VendorId = @VendorId, ManufacturerId = (select Id from Manufacturer where Manufacturer = @Manufacturer),
ProductCategoryId = (select Id from ProductCategory where Category = @Category), SalesStartDate = @SalesStartDate,
SalesEndDate = @SalesEndDate, SupportStartDate = @SupportStartDate, SupportExpiryDate = @SupportExpiryDate, UnitPrice = @UnitPrice,
CommissionRate = @CommissionRate, Tax = @Tax, Taxable = @Taxable, UsageUnitId = (select Id from UsageUnit where Unit = @UsageUnit),
QuantityOrdered = @QuantityOrdered, QuantityInStock = @QuantityInStock, ReorderLevel = @ReorderLevel, Handler = @Handler,
QuantityInDemand = @QuantityInDemand, Description = @Description, BarCode = @BarCode, Modified = GETDATE(), ModifiedBy = @UserId
WHERE ProductId = @ProductId";

        /// <summary>
        /// Defaults to create mode; calling setIsNew(false) together with setProductId is enough
        /// for editing, because Load also sets the edit title.
        /// </summary>
        private bool isNew = true;
        private long productId;
        private long vendorId;
        /// <summary>
        /// Set only by setVendorLookup; when true, the vendor combo is shown disabled, so the user
        /// cannot change the preset vendor.
        /// </summary>
        private bool vendorLocked;
        private RecordFormRules rules = new RecordFormRules();

        public frmProduct()
        {
            InitializeComponent();
            registerValidationEvents();
        }

        public void setIsNew(bool value)
        {
            isNew = value;
        }

        public void setProductId(long productId)
        {
            this.productId = productId;
        }

        public void setEditMode(long productId)
        {
            setIsNew(false);
            setProductId(productId);
            this.Text = "Edit Product";
        }

        /// <summary>
        /// Presets vendorId before Load; in edit mode, loadProduct overwrites it with the row's
        /// VendorId.
        /// </summary>
        public void setVendorLookup(long vendorId)
        {
            this.vendorId = vendorId;
            vendorLocked = true;
        }

        private void frmProduct_Load(object sender, EventArgs e)
        {
            RecordFormRules.fillCombo(cboManufacturer, EditTableUtils.getManufacturerItems());
            RecordFormRules.fillCombo(cboCategory, EditTableUtils.getProductCategoryItems());
            RecordFormRules.fillCombo(cboUsageUnit, EditTableUtils.getUsageUnitItems());
            if (!isNew)
            {
                this.Text = "Edit Product";
                loadProduct();
            }
            else
            {
                chkProductActive.Checked = true;
            }
            // Filled after loadProduct so the selection uses the vendorId read from the row; for a
            // new product it uses the preset vendor, or 0 when none was set.
            RecordFormRules.fillLookup(cboVendor, "select VendorId, VendorName from Vendor order by VendorName", vendorId);
            cboVendor.Enabled = !vendorLocked;
        }

        private void loadProduct()
        {
            // Column order of QUERY_GET_PRODUCT: 2 ProductName, 3 ProductCode, 4 ProductActive, 5 VendorId, 7 Manufacturer,
            // 8 Category, 9-12 dates, 13 UnitPrice, 14 CommissionRate, 15 Tax, 16 Taxable, 17 Unit, 18 QuantityOrdered,
            // 19 QuantityInStock, 20 ReorderLevel, 21 Handler, 22 QuantityInDemand, 23 Description, 27 BarCode.
            RecordFormRules.load(DbQueries.QUERY_GET_PRODUCT + productId, rdr =>
            {
                txtProductName.Text = DataReaderUtils.GetStringOrNull(rdr, 2);
                txtProductCode.Text = DataReaderUtils.GetStringOrNull(rdr, 3);
                chkProductActive.Checked = RecordFormRules.flag(rdr, 4);
                vendorId = DataReaderUtils.GetInt64OrNull(rdr, 5);
                RecordFormRules.selectItem(cboManufacturer, DataReaderUtils.GetStringOrNull(rdr, 7));
                RecordFormRules.selectItem(cboCategory, DataReaderUtils.GetStringOrNull(rdr, 8));
                RecordFormRules.setDate(dtpSalesStartDate, rdr, 9);
                RecordFormRules.setDate(dtpSalesEndDate, rdr, 10);
                RecordFormRules.setDate(dtpSupportStartDate, rdr, 11);
                RecordFormRules.setDate(dtpSupportExpiryDate, rdr, 12);
                txtUnitPrice.Text = DataReaderUtils.GetDecimalOrNull(rdr, 13);
                txtCommissionRate.Text = DataReaderUtils.GetStringOrNull(rdr, 14);
                txtTax.Text = DataReaderUtils.GetStringOrNull(rdr, 15);
                chkTaxable.Checked = RecordFormRules.flag(rdr, 16);
                RecordFormRules.selectItem(cboUsageUnit, DataReaderUtils.GetStringOrNull(rdr, 17));
                // The array order must follow the query's column order: i = 0 reads column 18 into
                // QuantityOrdered, up to i = 5, which reads column 23 into Description; BarCode at
                // column 27 lies outside that run.
                TextBox[] boxes = { txtQuantityOrdered, txtQuantityInStock, txtReorderLevel, txtHandler, txtQuantityInDemand, txtDescription };
                for (int i = 0; i < boxes.Length; i++)
                    boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 18 + i);
                txtBarCode.Text = DataReaderUtils.GetStringOrNull(rdr, 27);
            });
        }

        private bool saveProduct()
        {
            // productId is passed by ref so that after an insert it can carry the new id, which
            // btnSave_Click needs for the custom field rows.
            return RecordFormRules.save(isNew ? INSERT_PRODUCT : UPDATE_PRODUCT, isNew, "@ProductId", ref productId, p =>
            {
                p.AddWithValue("@VendorId", RecordFormRules.dbLookup(cboVendor));
                p.AddWithValue("@ProductActive", chkProductActive.Checked);
                p.AddWithValue("@Taxable", chkTaxable.Checked);
                RecordFormRules.texts(p, txtProductName, txtProductCode, cboManufacturer, cboCategory, txtTax, cboUsageUnit, txtHandler, txtDescription, txtBarCode);
                RecordFormRules.numbers(p, txtUnitPrice, txtCommissionRate, txtQuantityOrdered, txtQuantityInStock, txtReorderLevel, txtQuantityInDemand);
                // Parameter names come from the picker names minus their three-letter prefix:
                // dtpSalesStartDate becomes @SalesStartDate, which matches the SQL, so renaming a
                // picker breaks that match.
                foreach (DateTimePicker d in new DateTimePicker[] { dtpSalesStartDate, dtpSalesEndDate, dtpSupportStartDate, dtpSupportExpiryDate })
                    p.AddWithValue("@" + d.Name.Substring(3), RecordFormRules.dbDate(d));
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!rules.isValidationSuccessfull(lblValidationError))
                return;
            // Read before saving; custom field rows are added only when this save created the
            // product, never on an edit, with one row per field from getEmptyCustomFields copying
            // its name, label, data type, dropdown table and searchable flag.
            bool created = isNew;
            if (!saveProduct())
                return;
            // The product view lists the custom fields that have a row for the product.
            if (created)
                foreach (ProductV field in EditTableUtils.getEmptyCustomFields())
                    EditTableUtils.addProductCustomField(productId, field.getFieldName(), field.getFieldLabel(), field.getDataType(), field.getDropdownTable(), field.isSearchable());
            if (SaveClicked != null)
                SaveClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The product name is the only required field; the four quantity boxes share one rule with
        /// a limit of 9, and the commission rate is limited to 3.
        /// </summary>
        private void registerValidationEvents()
        {
            rules.rule(txtProductName, Constants.PRODUCT_NAME_MAX_CHARS, true, 't');
            rules.rule(txtProductCode, Constants.PRODUCT_CODE_MAX_CHARS, false, 't');
            rules.rule(txtBarCode, 40, false, 't');
            rules.rule(txtUnitPrice, 15, false, 'n');
            rules.rule(txtCommissionRate, 3, false, 'w');
            rules.rule(txtTax, 20, false, 't');
            foreach (TextBox box in new TextBox[] { txtQuantityOrdered, txtQuantityInStock, txtReorderLevel, txtQuantityInDemand })
                rules.rule(box, 9, false, 'w');
            rules.rule(txtHandler, Constants.HANDLER_MAX_CHARS, false, 't');
            rules.rule(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false, 't');
        }
    }
}
