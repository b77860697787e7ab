/*
 * Lists active products in a grid with a checkbox column and hands the ids of the checked rows to
 * whoever subscribed to the matching "Add to" event. Loading the form and clicking Search both
 * call populateProducts, which refills the grid from the search box; btnSearch is the
 * AcceptButton, so Enter also reruns the search. Each "Add to" button builds a ProductLookup
 * through getProductLookup, raises its own event only when something is checked, and then closes
 * the form.
 */
using System;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo
{
    /// <summary>
    /// Picks active products for the Account, Lead, Contact or Opportunity in view; the caller makes
    /// the matching "Add to" button visible and links the picked products in its handler.
    /// </summary>
    public partial class frmAddProducts : Form
    {
        /// <summary>
        /// There is one delegate and one event per target module, and each passes the same kind of
        /// ProductLookup; if nobody subscribed, a click still closes the form without adding
        /// anything.
        /// </summary>
        internal delegate void AddToAccountClickHandler(ProductLookup pl);
        internal delegate void AddToLeadClickHandler(ProductLookup pl);
        internal delegate void AddToContactClickHandler(ProductLookup pl);
        internal delegate void AddToOpportunityClickHandler(ProductLookup pl);
        internal event AddToAccountClickHandler AddToAccountClicked;
        internal event AddToLeadClickHandler AddToLeadClicked;
        internal event AddToContactClickHandler AddToContactClicked;
        internal event AddToOpportunityClickHandler AddToOpportunityClicked;

        public frmAddProducts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills lblName, the unbolded label beside the bold lblModule at the top of the form.
        /// </summary>
        public void setNameLabel(string name)
        {
            this.lblName.Text = name;
        }

        /// <summary>
        /// The four "Add to" buttons share one location and start hidden, so showing more than one
        /// makes them overlap.
        /// </summary>
        public void showAddToAccount()
        {
            this.btnAddToAccount.Visible = true;
        }

        public void showAddToLead()
        {
            this.btnAddToLead.Visible = true;
        }

        public void showAddToContact()
        {
            this.btnAddToContact.Visible = true;
        }

        public void showAddToOpportunity()
        {
            this.btnAddToOpportunity.Visible = true;
        }

        private void frmAddProducts_Load(object sender, EventArgs e)
        {
            populateProducts();
        }

        private void populateProducts()
        {
            // Name and code are matched against the same @Search value, which PickerGrid.search
            // builds from the box text; only rows with ProductActive = 1 are listed, sorted by
            // name.
            PickerGrid.fill(dgvProducts, "select ProductId, ProductName, ProductCode, UnitPrice from Product " +
                "where ProductActive = 1 and (ProductName like @Search or ProductCode like @Search) order by ProductName",
                PickerGrid.search(txtSearch.Text));
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            populateProducts();
        }

        /// <summary>
        /// The checked products; null (after a message) when none is checked, so nothing is added.
        /// </summary>
        private ProductLookup getProductLookup()
        {
            ProductLookup pl = new ProductLookup();
            // The ids come from whichever grid rows are checked when the button is pressed.
            pl.setProductIds(PickerGrid.checkedIds(dgvProducts));
            if (pl.getProductIds().Count > 0)
                return pl;
            MessageBox.Show(DetailStrings.LOOKUP_SELECTION_MSG);
            return null;
        }

        private void btnAddToAccount_Click(object sender, EventArgs e)
        {
            ProductLookup pl = getProductLookup();
            if (pl == null) return;
            // The subscriber runs before Close, so it sees a non-empty lookup and finishes its
            // work while the form is still open.
            if (AddToAccountClicked != null) AddToAccountClicked(pl);
            this.Close();
        }

        private void btnAddToLead_Click(object sender, EventArgs e)
        {
            ProductLookup pl = getProductLookup();
            if (pl == null) return;
            if (AddToLeadClicked != null) AddToLeadClicked(pl);
            this.Close();
        }

        private void btnAddToContact_Click(object sender, EventArgs e)
        {
            ProductLookup pl = getProductLookup();
            if (pl == null) return;
            if (AddToContactClicked != null) AddToContactClicked(pl);
            this.Close();
        }

        private void btnAddToOpportunity_Click(object sender, EventArgs e)
        {
            ProductLookup pl = getProductLookup();
            if (pl == null) return;
            if (AddToOpportunityClicked != null) AddToOpportunityClicked(pl);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without raising any event, so nothing is linked.
            this.Close();
        }
    }
}
