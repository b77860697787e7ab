using System;

namespace CrmDemo
{
    /// <summary>
    /// One product line of a quote, order or invoice, for the tax totals.
    /// </summary>
    class LineItem
    {
        private long productId;
        private double lineTotal;

        public long getProductId()
        {
            return productId;
        }

        public void setProductId(long productId)
        {
            this.productId = productId;
        }

        public double getLineTotal()
        {
            return lineTotal;
        }

        public void setLineTotal(double lineTotal)
        {
            this.lineTotal = lineTotal;
        }
    }
}
