using System;

namespace CrmDemo.DataModel
{
    /// <summary>
    /// One refunded product line as printed on a refund receipt; every value is display text
    /// (sku and discount may be null). getLineTotlal is spelled as its callers spell it.
    /// </summary>
    class RefundLineItemForPrint
    {
        private String productName;
        private String qtyToRefund;
        private String sku;
        private String listPrice;
        private String discount;
        private String tax;
        private String lineTotal;

        public RefundLineItemForPrint(String productName, String qtyToRefund, String sku, String listPrice, String discount, String tax, String lineTotal)
        {
            this.productName = productName;
            this.qtyToRefund = qtyToRefund;
            this.sku = sku;
            this.listPrice = listPrice;
            this.discount = discount;
            this.tax = tax;
            this.lineTotal = lineTotal;
        }

        public String getProductName()
        {
            return productName;
        }

        public String getQtyToRefund()
        {
            return qtyToRefund;
        }

        public String getSku()
        {
            return sku;
        }

        public String getListPrice()
        {
            return listPrice;
        }

        public String getDiscount()
        {
            return discount;
        }

        public String getTax()
        {
            return tax;
        }

        public String getLineTotlal()
        {
            return lineTotal;
        }
    }
}
