/*
 * Carries one product custom field, its definition and its value together, through get/set pairs
 * that store and return values unchanged, with no checks.
 */
using System;

namespace CrmDemo.DataModel
{
    /// <summary>
    /// One product custom field: definition (name, label, data type, dropdown table, searchable)
    /// and, for a product, its value.
    /// </summary>
    class ProductV
    {
        /// <summary>
        /// Zero on a new instance until setProductId is called.
        /// </summary>
        private long productId;
        private String fieldName;
        private String fieldLabel;
        /// <summary>
        /// The value is always text, whatever dataType says, so a date or number field must be
        /// parsed by the caller.
        /// </summary>
        private String fieldValue;
        private String dataType;
        /// <summary>
        /// A table name stored as text; this class does not read that table.
        /// </summary>
        private String dropdownTable;
        /// <summary>
        /// False on a new instance until setSearchable is called.
        /// </summary>
        private bool searchable;

        public long getProductId()
        {
            return productId;
        }

        public void setProductId(long productId)
        {
            this.productId = productId;
        }

        public String getFieldName()
        {
            return fieldName;
        }

        public void setFieldName(String fieldName)
        {
            this.fieldName = fieldName;
        }

        public String getFieldLabel()
        {
            return fieldLabel;
        }

        public void setFieldLabel(String fieldLabel)
        {
            this.fieldLabel = fieldLabel;
        }

        public String getFieldValue()
        {
            return fieldValue;
        }

        public void setFieldValue(String fieldValue)
        {
            this.fieldValue = fieldValue;
        }

        public String getDataType()
        {
            return dataType;
        }

        public void setDataType(String dataType)
        {
            this.dataType = dataType;
        }

        public String getDropdownTable()
        {
            return dropdownTable;
        }

        public void setDropdownTable(String dropdownTable)
        {
            this.dropdownTable = dropdownTable;
        }

        public bool isSearchable()
        {
            return searchable;
        }

        public void setSearchable(bool searchable)
        {
            this.searchable = searchable;
        }
    }
}
