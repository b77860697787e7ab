/*
 * Edits a price book record and its set of products through one dialog. If setEditMode has been
 * called beforehand, Load fills in the fields and the already linked product ids, then lists every
 * product and checks those ids. Save validates through the shared RecordFormRules, writes the
 * PriceBook row, and compares each item's check state with the ids read at load to add or remove
 * links; it then raises SaveClicked and closes. productIds therefore holds the links as they stood
 * when the dialog opened, and the comparison relies on that.
 */
using System;
using System.Collections.Generic;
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

        /// <summary>
        /// Stays true unless setEditMode runs, and setEditMode must be called before the form loads
        /// for the existing row to be read.
        /// </summary>
        private bool isNew = true;
        private long priceBookId;
        /// <summary>
        /// Holds the product ids linked to this price book at load; it is empty for a new book, so
        /// every checked product is added on save.
        /// </summary>
        private List<long> productIds = new List<long>();
        private RecordFormRules rules = new RecordFormRules();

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
            // New books default to active; in edit mode the stored value overwrites this, and a
            // NULL Active reads as unchecked.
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
                    // Each reader is closed before the next command runs on the same connection,
                    // because a SqlConnection allows only one open reader unless multiple active
                    // result sets are enabled.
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
                    // The second argument sets the item's initial check state, and a NULL product
                    // name shows as an empty item.
                    clbProducts.Items.Add(new RecordEditHelper.Item(id, DataReaderUtils.GetStringOrNull(products, 1) ?? ""), productIds.Contains(id));
                }
            }
            catch (Exception ex)
            {
                // A failure while loading is only shown in a message; the connection is still
                // closed in finally, and the form stays open with whatever had been filled in.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        private bool savePriceBook()
        {
            // priceBookId is passed by ref so that after an insert it can carry the new id, which
            // saveProducts then uses for the links.
            return RecordFormRules.save(isNew ? INSERT_PRICE_BOOK : UPDATE_PRICE_BOOK, isNew, "@PriceBookId", ref priceBookId, p =>
            {
                RecordFormRules.texts(p, txtPriceBookName, txtPricingModel, txtDescription);
                p.AddWithValue("@Active", chkActive.Checked);
            });
        }

        /// <summary>Adds the newly checked products to the price book and removes the unchecked ones.</summary>
        private void saveProducts()
        {
            // Only changed items reach the database: a checked product that is not yet linked gets
            // a link, an unchecked product that is linked loses it, and items whose state matches
            // the load are skipped.
            for (int i = 0; i < clbProducts.Items.Count; i++)
            {
                long id = ((RecordEditHelper.Item)clbProducts.Items[i]).Id;
                bool isChecked = clbProducts.GetItemChecked(i);
                if (isChecked && !productIds.Contains(id))
                    EditTableUtils.addPriceBookProductRole(priceBookId, id);
                else if (!isChecked && productIds.Contains(id))
                    EditTableUtils.removePriceBookProductRole(priceBookId, id);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!rules.isValidationSuccessfull(lblValidationError))
                return;
            // A failed validation or save leaves the dialog open and the product links untouched;
            // SaveClicked fires only after both the record and the links are written.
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
            rules.rule(txtPriceBookName, Constants.PRODUCT_NAME_MAX_CHARS, true, 't');
            rules.rule(txtPricingModel, Constants.CATEGORY_MAX_CHARS, false, 't');
            rules.rule(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false, 't');
        }

    }
}
