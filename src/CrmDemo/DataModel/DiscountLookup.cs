using System;

namespace CrmDemo.DataModel
{
    /// <summary>
    /// The discount chosen in the total-discount dialog.
    /// </summary>
    class DiscountLookup
    {
        private double discount;

        public double getDiscount()
        {
            return discount;
        }

        public void setDiscount(double discount)
        {
            this.discount = discount;
        }
    }
}
