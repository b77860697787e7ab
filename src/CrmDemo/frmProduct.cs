using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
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

        private bool isNew = true;
        private long productId;
        private long vendorId;
        private bool vendorLocked;
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Dictionary<Control, (int max, bool required, char kind)> rules = new Dictionary<Control, (int max, bool required, char kind)>();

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

        public void setVendorLookup(long vendorId)
        {
            this.vendorId = vendorId;
            vendorLocked = true;
        }

        private void frmProduct_Load(object sender, EventArgs e)
        {
            fillCombo(cboManufacturer, EditTableUtils.getManufacturerItems());
            fillCombo(cboCategory, EditTableUtils.getProductCategoryItems());
            fillCombo(cboUsageUnit, EditTableUtils.getUsageUnitItems());
            if (!isNew)
            {
                this.Text = "Edit Product";
                loadProduct();
            }
            else
            {
                chkProductActive.Checked = true;
            }
            fillLookup(cboVendor, "select VendorId, VendorName from Vendor order by VendorName", vendorId);
            cboVendor.Enabled = !vendorLocked;
        }

        private void loadProduct()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Column order of QUERY_GET_PRODUCT: 2 ProductName, 3 ProductCode, 4 ProductActive, 5 VendorId, 7 Manufacturer,
                // 8 Category, 9-12 dates, 13 UnitPrice, 14 CommissionRate, 15 Tax, 16 Taxable, 17 Unit, 18 QuantityOrdered,
                // 19 QuantityInStock, 20 ReorderLevel, 21 Handler, 22 QuantityInDemand, 23 Description, 27 BarCode.
                SqlCommand cmd = new SqlCommand(DbQueries.QUERY_GET_PRODUCT + productId, conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.Read())
                {
                    txtProductName.Text = DataReaderUtils.GetStringOrNull(rdr, 2);
                    txtProductCode.Text = DataReaderUtils.GetStringOrNull(rdr, 3);
                    chkProductActive.Checked = flag(rdr, 4);
                    vendorId = DataReaderUtils.GetInt64OrNull(rdr, 5);
                    selectItem(cboManufacturer, DataReaderUtils.GetStringOrNull(rdr, 7));
                    selectItem(cboCategory, DataReaderUtils.GetStringOrNull(rdr, 8));
                    setDate(dtpSalesStartDate, rdr, 9);
                    setDate(dtpSalesEndDate, rdr, 10);
                    setDate(dtpSupportStartDate, rdr, 11);
                    setDate(dtpSupportExpiryDate, rdr, 12);
                    txtUnitPrice.Text = DataReaderUtils.GetDecimalOrNull(rdr, 13);
                    txtCommissionRate.Text = DataReaderUtils.GetStringOrNull(rdr, 14);
                    txtTax.Text = DataReaderUtils.GetStringOrNull(rdr, 15);
                    chkTaxable.Checked = flag(rdr, 16);
                    selectItem(cboUsageUnit, DataReaderUtils.GetStringOrNull(rdr, 17));
                    TextBox[] boxes = { txtQuantityOrdered, txtQuantityInStock, txtReorderLevel, txtHandler, txtQuantityInDemand, txtDescription };
                    for (int i = 0; i < boxes.Length; i++)
                        boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 18 + i);
                    txtBarCode.Text = DataReaderUtils.GetStringOrNull(rdr, 27);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        private bool saveProduct()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(isNew ? INSERT_PRODUCT : UPDATE_PRODUCT, conn);
                if (!isNew)
                    cmd.Parameters.AddWithValue("@ProductId", productId);
                cmd.Parameters.AddWithValue("@UserId", Constants.USERID);
                cmd.Parameters.AddWithValue("@VendorId", dbId(lookupId(cboVendor)));
                cmd.Parameters.AddWithValue("@ProductActive", chkProductActive.Checked);
                cmd.Parameters.AddWithValue("@Taxable", chkTaxable.Checked);
                foreach (Control c in new Control[] { txtProductName, txtProductCode, cboManufacturer, cboCategory, txtTax, cboUsageUnit, txtHandler, txtDescription, txtBarCode })
                    cmd.Parameters.AddWithValue("@" + c.Name.Substring(3), dbText(c));
                foreach (Control c in new Control[] { txtUnitPrice, txtCommissionRate, txtQuantityOrdered, txtQuantityInStock, txtReorderLevel, txtQuantityInDemand })
                    cmd.Parameters.AddWithValue("@" + c.Name.Substring(3), dbNumber(c));
                foreach (DateTimePicker d in new DateTimePicker[] { dtpSalesStartDate, dtpSalesEndDate, dtpSupportStartDate, dtpSupportExpiryDate })
                    cmd.Parameters.AddWithValue("@" + d.Name.Substring(3), dbDate(d));
                if (isNew)
                    productId = Convert.ToInt64(cmd.ExecuteScalar());
                else
                    cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!isValidationSuccessfull())
            {
                lblValidationError.Text = ValidationMessages.ERROR_GENERAL_VALIDATION_MSG;
                return;
            }
            lblValidationError.Text = ValidationMessages.MESSAGE_EMPTY;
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

        private void registerValidationEvents()
        {
            rule(txtProductName, Constants.PRODUCT_NAME_MAX_CHARS, true, 't');
            rule(txtProductCode, Constants.PRODUCT_CODE_MAX_CHARS, false, 't');
            rule(txtBarCode, 40, false, 't');
            rule(txtUnitPrice, 15, false, 'n');
            rule(txtCommissionRate, 3, false, 'w');
            rule(txtTax, 20, false, 't');
            foreach (TextBox box in new TextBox[] { txtQuantityOrdered, txtQuantityInStock, txtReorderLevel, txtQuantityInDemand })
                rule(box, 9, false, 'w');
            rule(txtHandler, Constants.HANDLER_MAX_CHARS, false, 't');
            rule(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false, 't');
        }

        #region helpers
        /// <summary>
        /// Registers a field check run when the field loses focus and again on Save. kind: 't' text,
        /// 'w' whole number, 'n' numeric, 'e' email address, 'u' URL.
        /// </summary>
        private void rule(Control c, int max, bool required, char kind)
        {
            rules[c] = (max, required, kind);
            c.Validating += new CancelEventHandler(field_Validating);
        }

        private void field_Validating(object sender, CancelEventArgs e)
        {
            validateField((Control)sender);
        }

        private bool validateField(Control c)
        {
            var r = rules[c];
            string v = text(c);
            string error = ValidationMessages.MESSAGE_EMPTY;
            if (v == null)
            {
                if (r.required)
                    error = ValidationMessages.ERROR_FIELD_REQUIRED;
            }
            else if (v.Length > r.max)
                error = ValidationMessages.ERROR_MAX_CHAR_LIMIT + r.max;
            else if (r.kind == 'w' && !StringUtils.IsNumber(v, false))
                error = ValidationMessages.ERROR_NOT_VALID_WHOLE_NUMBER;
            else if (r.kind == 'n' && !StringUtils.IsNumber(v, true))
                error = ValidationMessages.ERROR_NOT_VALID_NUMERIC_NUMBER;
            else if (r.kind == 'e' && !StringUtils.IsValidEmailAddress(v))
                error = ValidationMessages.ERROR_NOT_VALID_EMAIL_ADDRESS;
            else if (r.kind == 'u' && !StringUtils.IsValidUrl(v))
                error = ValidationMessages.ERROR_NOT_VALID_URL;
            errorProvider1.SetError(c, error);
            return error.Length == 0;
        }

        private bool isValidationSuccessfull()
        {
            bool valid = true;
            foreach (Control c in rules.Keys)
                valid = validateField(c) && valid;
            return valid;
        }

        /// <summary>The trimmed text of a field, or null when it is empty or "-None-".</summary>
        private static string text(Control c)
        {
            string v = c.Text.Trim();
            return v.Length == 0 || StringUtils.isNone(v) ? null : v;
        }

        private static object dbText(Control c)
        {
            return (object)text(c) ?? DBNull.Value;
        }

        private static object dbNumber(Control c)
        {
            string v = text(c);
            return v == null ? (object)DBNull.Value : Convert.ToDecimal(v);
        }

        private static bool flag(IDataRecord r, int i)
        {
            return !r.IsDBNull(i) && Convert.ToBoolean(r.GetValue(i));
        }

        private static void fillCombo(ComboBox cbo, List<string> items)
        {
            cbo.Items.Add("-None-");
            foreach (string s in items)
                cbo.Items.Add(s);
            cbo.SelectedIndex = 0;
        }

        private static void selectItem(ComboBox cbo, string value)
        {
            int i = value == null ? -1 : cbo.FindStringExact(value);
            cbo.SelectedIndex = i < 0 ? 0 : i;
        }

        private static object dbDate(DateTimePicker d)
        {
            return d.Checked ? (object)d.Value.Date : DBNull.Value;
        }

        private static void setDate(DateTimePicker d, IDataRecord r, int i)
        {
            d.Checked = !r.IsDBNull(i);
            if (d.Checked)
                d.Value = Convert.ToDateTime(r.GetValue(i));
        }

        /// <summary>
        /// Fills a record combo from sql (id, then name columns joined by spaces) after an empty
        /// item, and selects the record id.
        /// </summary>
        private static void fillLookup(ComboBox cbo, string sql, long id)
        {
            cbo.Items.Clear();
            cbo.Items.Add(new LookupItem(0, ""));
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlDataReader rdr = new SqlCommand(sql, conn).ExecuteReader();
                while (rdr.Read())
                {
                    List<string> name = new List<string>();
                    for (int i = 1; i < rdr.FieldCount; i++)
                        if (!rdr.IsDBNull(i))
                            name.Add(DataReaderUtils.GetStringOrNull(rdr, i));
                    LookupItem item = new LookupItem(DataReaderUtils.GetInt64OrNull(rdr, 0), string.Join(" ", name));
                    cbo.Items.Add(item);
                    if (item.id == id)
                        cbo.SelectedItem = item;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            if (cbo.SelectedIndex < 0)
                cbo.SelectedIndex = 0;
        }

        private class LookupItem
        {
            public long id;
            public string name;

            public LookupItem(long id, string name)
            {
                this.id = id;
                this.name = name;
            }

            public override string ToString()
            {
                return name;
            }
        }

        private static long lookupId(ComboBox cbo)
        {
            LookupItem item = cbo.SelectedItem as LookupItem;
            return item == null ? 0 : item.id;
        }

        private static object dbId(long id)
        {
            return id > 0 ? (object)id : DBNull.Value;
        }
        #endregion
    }
}
