/*
 * Holds one imported product record as text, with one private string field per attribute, each
 * read and written only through its own get or set method. No method parses, converts, trims or
 * checks a value, so text passed to a setter comes back from its getter unchanged. A field that
 * was never set reads back as null. The fields do not depend on each other, so the setters may be
 * called in any order.
 */
namespace CrmDemo.DataModel.ImportData
{
    /// <summary>
    /// The class has no access modifier, so it is internal and only code in the same assembly can
    /// create or use it.
    /// </summary>
    class Product
    {
        /// <summary>
        /// The row number is kept as text, not as a number, so a value such as "007" keeps its
        /// leading zeros and is never checked to be numeric.
        /// </summary>
        private string rowNumber;
        private string productOwnerId;
        private string productName;
        private string productCode;
        private string productActive;
        private string vendorId;
        private string manufacturerId;
        private string productCategoryId;
        /// <summary>
        /// The four date fields keep each date exactly as given, and no format is assumed, so a
        /// caller must parse them before comparing or ordering them.
        /// </summary>
        private string salesStartDate;
        private string salesEndDate;
        private string supportStartDate;
        private string supportExpiryDate;
        /// <summary>
        /// Price, commission rate and tax stay text, so "12.50" and "12,50" are both accepted and
        /// kept as different values; a caller must parse them with a suitable culture before doing
        /// arithmetic.
        /// </summary>
        private string unitPrice;
        private string commissionRate;
        private string tax;
        /// <summary>
        /// Like productActive, this flag is kept as text, so "true", "1" and "Yes" are all stored
        /// without being mapped to a bool.
        /// </summary>
        private string taxable;
        private string usageUnitId;
        /// <summary>
        /// The quantity and level fields are strings, so a non-numeric or negative value is stored
        /// as it is.
        /// </summary>
        private string quantityOrdered;
        private string quantityInStock;
        private string reorderLevel;
        private string handler;
        private string quantityInDemand;
        private string description;
        private string barCode;


        public string getRowNumber()
        {
            return this.rowNumber;
        }

        public void setRowNumber(string rowNumber)
        {
            this.rowNumber = rowNumber;
        }

        public string getProductOwnerId()
        {
            return this.productOwnerId;
        }

        public void setProductOwnerId(string productOwnerId)
        {
            this.productOwnerId = productOwnerId;
        }

        public string getProductName()
        {
            return this.productName;
        }

        public void setProductName(string productName)
        {
            this.productName = productName;
        }

        public string getProductCode()
        {
            return this.productCode;
        }

        public void setProductCode(string productCode)
        {
            this.productCode = productCode;
        }

        /// <summary>
        /// Despite the "is" prefix, this returns the stored string and not a bool, so a caller must
        /// compare the text itself; it returns null if setProductActive was never called.
        /// </summary>
        public string isProductActive()
        {
            return this.productActive;
        }

        public void setProductActive(string productActive)
        {
            this.productActive = productActive;
        }

        public string getVendorId()
        {
            return this.vendorId;
        }

        public void setVendorId(string vendorId)
        {
            this.vendorId = vendorId;
        }

        public string getManufacturerId()
        {
            return this.manufacturerId;
        }

        public void setManufacturerId(string manufacturerId)
        {
            this.manufacturerId = manufacturerId;
        }

        public string getProductCategoryId()
        {
            return this.productCategoryId;
        }

        public void setProductCategoryId(string productCategoryId)
        {
            this.productCategoryId = productCategoryId;
        }

        public string getSalesStartDate()
        {
            return this.salesStartDate;
        }

        public void setSalesStartDate(string salesStartDate)
        {
            this.salesStartDate = salesStartDate;
        }

        public string getSalesEndDate()
        {
            return this.salesEndDate;
        }

        public void setSalesEndDate(string salesEndDate)
        {
            this.salesEndDate = salesEndDate;
        }

        public string getSupportStartDate()
        {
            return this.supportStartDate;
        }

        public void setSupportStartDate(string supportStartDate)
        {
            this.supportStartDate = supportStartDate;
        }

        public string getSupportExpiryDate()
        {
            return this.supportExpiryDate;
        }

        public void setSupportExpiryDate(string supportExpiryDate)
        {
            this.supportExpiryDate = supportExpiryDate;
        }

        /// <summary>
        /// Returns the raw price text, where an empty string and null are different results: empty
        /// means the setter was called with empty text, and null means it was never called.
        /// </summary>
        public string getUnitPrice()
        {
            return this.unitPrice;
        }

        public void setUnitPrice(string unitPrice)
        {
            this.unitPrice = unitPrice;
        }

        public string getCommissionRate()
        {
            return this.commissionRate;
        }

        public void setCommissionRate(string commissionRate)
        {
            this.commissionRate = commissionRate;
        }

        public string getTax()
        {
            return this.tax;
        }

        public void setTax(string tax)
        {
            this.tax = tax;
        }

        /// <summary>
        /// Returns the stored taxable text, not a bool, and like isProductActive it gives null
        /// until its setter is called.
        /// </summary>
        public string isTaxable()
        {
            return this.taxable;
        }

        public void setTaxable(string taxable)
        {
            this.taxable = taxable;
        }

        public string getUsageUnitId()
        {
            return this.usageUnitId;
        }

        public void setUsageUnitId(string usageUnitId)
        {
            this.usageUnitId = usageUnitId;
        }

        public string getQuantityOrdered()
        {
            return this.quantityOrdered;
        }

        public void setQuantityOrdered(string quantityOrdered)
        {
            this.quantityOrdered = quantityOrdered;
        }

        /// <summary>
        /// Stock quantity comes back as the stored text; comparing it with getReorderLevel as
        /// strings orders by character, so "9" sorts after "10".
        /// </summary>
        public string getQuantityInStock()
        {
            return this.quantityInStock;
        }

        public void setQuantityInStock(string quantityInStock)
        {
            this.quantityInStock = quantityInStock;
        }

        public string getReorderLevel()
        {
            return this.reorderLevel;
        }

        public void setReorderLevel(string reorderLevel)
        {
            this.reorderLevel = reorderLevel;
        }

        public string getHandler()
        {
            return this.handler;
        }

        public void setHandler(string handler)
        {
            this.handler = handler;
        }

        public string getQuantityInDemand()
        {
            return this.quantityInDemand;
        }

        public void setQuantityInDemand(string quantityInDemand)
        {
            this.quantityInDemand = quantityInDemand;
        }

        public string getDescription()
        {
            return this.description;
        }

        public void setDescription(string description)
        {
            this.description = description;
        }

        public string getBarCode()
        {
            return this.barCode;
        }

        /// <summary>
        /// Calling this again overwrites the previous bar code, and passing null returns the field
        /// to its unset state.
        /// </summary>
        public void setBarCode(string barCode)
        {
            this.barCode = barCode;
        }

    }
}
