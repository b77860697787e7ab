/*
 * A dialog that sets a discount on a subtotal: zero, a percentage of the subtotal, or a direct
 * amount off. The owner calls setSubTotal before showing the form, because Load copies the
 * subtotal into a label. Calculate builds a DiscountLookup holding the discount amount, raises
 * CalculateClicked with it and then closes the form. Cancel closes the form without raising
 * anything.
 */
using System;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo
{
    public partial class frmTotalDiscount : Form
    {
        internal event CalculateClickHandler CalculateClicked;

        internal delegate void CalculateClickHandler(DiscountLookup dl);

        private double subTotal = 0.00;

        public frmTotalDiscount()
        {
            InitializeComponent();
        }

        public void setSubTotal(double total)
        {
            subTotal = total;
        }

        public double getSubTotal()
        {
            return subTotal;
        }

        /// <summary>
        /// Zero discount hides both input boxes; the other two handlers only make their own box
        /// visible.
        /// </summary>
        private void rdoZeroDiscount_CheckedChanged(object sender, EventArgs e)
        {
            this.txtDirectPriceReduction.Visible = false;
            this.txtPercentageOfPrice.Visible = false;            
        }

        private void rdoPercentageOfPrice_CheckedChanged(object sender, EventArgs e)
        {
            this.txtPercentageOfPrice.Visible = true;
        }

        private void rdoDirectPriceReduction_CheckedChanged(object sender, EventArgs e)
        {
            this.txtDirectPriceReduction.Visible = true;
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            DiscountLookup dl = new DiscountLookup();
            // If no option is checked, the DiscountLookup is passed on without setDiscount being
            // called.
            if (this.rdoZeroDiscount.Checked)
            {
                dl.setDiscount(0);                
            }
            else
            if (this.rdoPercentageOfPrice.Checked)
            {
                // The percentage is read as an integer and applied to the subtotal: subtotal 200
                // and 15 give a discount of 15 * 200 / 100 = 30.
                int perc = StringUtils.zeroIfNull_Int(this.txtPercentageOfPrice.Text);
                double tmpAmt = (perc * getSubTotal())/100;
                double total = getSubTotal() - tmpAmt;
                dl.setDiscount(tmpAmt);
            }
            else
            if (this.rdoDirectPriceReduction.Checked)
            {
                // The typed amount is passed on as the discount as it stands, not as a share of
                // the subtotal.
                double priceReduction = StringUtils.zeroIfNull_Double(this.txtDirectPriceReduction.Text);
                double total = getSubTotal() - priceReduction;
                dl.setDiscount(priceReduction);
            }

            //raise the event.
            if (CalculateClicked != null) 
            {
                CalculateClicked(dl);
            }
            // The form closes only after handlers have run, so they still see it open.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmTotalDiscount_Load(object sender, EventArgs e)
        {
            // Shows the raw subtotal using double's default ToString formatting.
            this.lblDiscountAmount.Text = getSubTotal().ToString();
        }
    }
}
