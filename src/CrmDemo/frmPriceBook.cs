using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits one price book and the products in it (PriceBookProductRole), which the
    /// price book view lists.
    /// </summary>
    public partial class frmPriceBook : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        private const string INSERT_PRICE_BOOK = @"INSERT INTO PriceBook (PriceBookOwnerId, PriceBookName, Active, PricingModel, Description,
Created, Modified, ModifiedBy)
VALUES (@UserId, @PriceBookName, @Active, @PricingModel, @Description, GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        private const string UPDATE_PRICE_BOOK = @"UPDATE PriceBook SET PriceBookName = @PriceBookName, Active = @Active,
PricingModel = @PricingModel, Description = @Description, Modified = GETDATE(), ModifiedBy = @UserId WHERE PriceBookId = @PriceBookId";

        private bool isNew = true;
        private long priceBookId;
        private List<long> productIds = new List<long>();
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Dictionary<Control, (int max, bool required, char kind)> rules = new Dictionary<Control, (int max, bool required, char kind)>();

        public frmPriceBook()
        {
            InitializeComponent();
            registerValidationEvents();
        }

        public void setEditMode(long priceBookId)
        {
            isNew = false;
            this.priceBookId = priceBookId;
            this.Text = "Edit Price Book";
        }

        private void frmPriceBook_Load(object sender, EventArgs e)
        {
            chkActive.Checked = true;
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                if (!isNew)
                {
                    // Column order of QUERY_GET_PRICE_BOOK: 2 PriceBookName, 3 Active, 4 PricingModel, 5 Description.
                    SqlDataReader rdr = new SqlCommand(DbQueries.QUERY_GET_PRICE_BOOK + priceBookId, conn).ExecuteReader();
                    if (rdr.Read())
                    {
                        txtPriceBookName.Text = DataReaderUtils.GetStringOrNull(rdr, 2);
                        chkActive.Checked = !rdr.IsDBNull(3) && Convert.ToBoolean(rdr.GetValue(3));
                        txtPricingModel.Text = DataReaderUtils.GetStringOrNull(rdr, 4);
                        txtDescription.Text = DataReaderUtils.GetStringOrNull(rdr, 5);
                    }
                    rdr.Close();
                    SqlCommand cmd = new SqlCommand("select ProductId from PriceBookProductRole where PriceBookId = @PriceBookId", conn);
                    cmd.Parameters.AddWithValue("@PriceBookId", priceBookId);
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                        productIds.Add(DataReaderUtils.GetInt64OrNull(rdr, 0));
                    rdr.Close();
                }
                SqlDataReader products = new SqlCommand("select ProductId, ProductName from Product order by ProductName", conn).ExecuteReader();
                while (products.Read())
                {
                    long id = DataReaderUtils.GetInt64OrNull(products, 0);
                    clbProducts.Items.Add(new LookupItem(id, DataReaderUtils.GetStringOrNull(products, 1) ?? ""), productIds.Contains(id));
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

        private bool savePriceBook()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(isNew ? INSERT_PRICE_BOOK : UPDATE_PRICE_BOOK, conn);
                if (!isNew)
                    cmd.Parameters.AddWithValue("@PriceBookId", priceBookId);
                cmd.Parameters.AddWithValue("@UserId", Constants.USERID);
                cmd.Parameters.AddWithValue("@PriceBookName", dbText(txtPriceBookName));
                cmd.Parameters.AddWithValue("@Active", chkActive.Checked);
                cmd.Parameters.AddWithValue("@PricingModel", dbText(txtPricingModel));
                cmd.Parameters.AddWithValue("@Description", dbText(txtDescription));
                if (isNew)
                    priceBookId = Convert.ToInt64(cmd.ExecuteScalar());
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

        /// <summary>Adds the newly checked products to the price book and removes the unchecked ones.</summary>
        private void saveProducts()
        {
            for (int i = 0; i < clbProducts.Items.Count; i++)
            {
                long id = ((LookupItem)clbProducts.Items[i]).id;
                bool isChecked = clbProducts.GetItemChecked(i);
                if (isChecked && !productIds.Contains(id))
                    EditTableUtils.addPriceBookProductRole(priceBookId, id);
                else if (!isChecked && productIds.Contains(id))
                    EditTableUtils.removePriceBookProductRole(priceBookId, id);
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
            if (!savePriceBook())
                return;
            saveProducts();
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
            rule(txtPriceBookName, Constants.PRODUCT_NAME_MAX_CHARS, true, 't');
            rule(txtPricingModel, Constants.CATEGORY_MAX_CHARS, false, 't');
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
        #endregion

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
    }
}
