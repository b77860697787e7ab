using System;

namespace CrmDemo.DataModel
{
    /// <summary>
    /// Identifies one field shown in the detail view: its key in the form's control table, the
    /// record id, table, field name, value and data type (a DataTypes name). Set once, read only.
    /// </summary>
    class FieldValueKey
    {
        private int key;
        private long id;
        private String tableName;
        private String fieldName;
        private String fieldValue;
        private String dataType;

        public FieldValueKey(int key, long id, String tableName, String fieldName, String fieldValue, String dataType)
        {
            this.key = key;
            this.id = id;
            this.tableName = tableName;
            this.fieldName = fieldName;
            this.fieldValue = fieldValue;
            this.dataType = dataType;
        }

        public int getKey()
        {
            return key;
        }

        public long getId()
        {
            return id;
        }

        public String getTableName()
        {
            return tableName;
        }

        public String getFieldName()
        {
            return fieldName;
        }

        public String getFieldValue()
        {
            return fieldValue;
        }

        public String getDataType()
        {
            return dataType;
        }
    }
}
