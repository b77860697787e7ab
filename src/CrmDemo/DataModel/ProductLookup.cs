using System;
using System.Collections.Generic;

namespace CrmDemo.DataModel
{
    /// <summary>
    /// The products picked in the add-products dialog.
    /// </summary>
    class ProductLookup
    {
        private List<long> productIds;

        public List<long> getProductIds()
        {
            return productIds;
        }

        public void setProductIds(List<long> productIds)
        {
            this.productIds = productIds;
        }
    }
}
