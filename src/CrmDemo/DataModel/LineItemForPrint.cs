/*
 * Holds the seven display strings of one printed product line; the constructor sets them all at
 * once and the getters only read them back, so a line's text cannot change after it is built.
 */
using System;

namespace CrmDemo.DataModel
{
    /// <summary>
    /// One product line as printed on a quote, order or invoice; every value is display text.
    /// The getter name getLineTotlal is spelled as its callers spell it.
    /// </summary>
    class LineItemForPrint
    {
        private String productName;
        private String qtyInStock;
        private String qty;
        private String unitPrice;
        private String listPrice;
        private String productDescription;
        private String lineTotal;

        /// <summary>
        /// Arguments are stored in the order listed, with the name first and the line total last;
        /// swapping two strings still compiles but puts them in the wrong columns. Null arguments
        /// are kept as null.
        /// </summary>
        public LineItemForPrint(String productName, String qtyInStock, String qty, String unitPrice, String listPrice, String productDescription, String lineTotal)
        {
            this.productName = productName;
            this.qtyInStock = qtyInStock;
            this.qty = qty;
            this.unitPrice = unitPrice;
            this.listPrice = listPrice;
            this.productDescription = productDescription;
            this.lineTotal = lineTotal;
        }

        public String getProductName()
        {
            return productName;
        }

        public String getQtyInStock()
        {
            return qtyInStock;
        }

        public String getQty()
        {
            return qty;
        }

        public String getUnitPrice()
        {
            return unitPrice;
        }

        public String getListPrice()
        {
            return listPrice;
        }

        public String getProductDescription()
        {
            return productDescription;
        }

        /// <summary>
        /// Returns the text passed as the constructor's last argument, unchanged.
        /// </summary>
        public String getLineTotlal()
        {
            return lineTotal;
        }
    }
}
