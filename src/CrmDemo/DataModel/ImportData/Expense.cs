/*
 * Holds one imported expense row as plain text, with one private string per column, read and
 * written through paired get and set methods. Every field, including the date and amount, stays a
 * string exactly as set, with no parsing, trimming or checks. Each field reads null until its
 * setter is called.
 */
using System;

namespace CrmDemo.DataModel.ImportData
{
    class Expense
    {
        private String rowNumber;
        private String expenseOwnerId;
        /// <summary>
        /// The date text is returned exactly as stored, and no format is enforced.
        /// </summary>
        private String expenseDate;
        private String categoryNameId;
        /// <summary>
        /// The amount stays text, so any number parsing and its culture rules fall to the code that
        /// reads it.
        /// </summary>
        private String amount;
        private String referenceNumber;
        private String notes;

        public String getRowNumber()
        {
            return rowNumber;
        }

        public void setRowNumber(String rowNumber)
        {
            this.rowNumber = rowNumber;
        }

        public String getExpenseOwnerId()
        {
            return expenseOwnerId;
        }

        public void setExpenseOwnerId(String expenseOwnerId)
        {
            this.expenseOwnerId = expenseOwnerId;
        }

        public String getExpenseDate()
        {
            return expenseDate;
        }

        public void setExpenseDate(String expenseDate)
        {
            this.expenseDate = expenseDate;
        }

        public String getCategoryNameId()
        {
            return categoryNameId;
        }

        public void setCategoryNameId(String categoryNameId)
        {
            this.categoryNameId = categoryNameId;
        }

        public String getAmount()
        {
            return amount;
        }

        /// <summary>
        /// This setter accepts null or empty text unchanged.
        /// </summary>
        public void setAmount(String amount)
        {
            this.amount = amount;
        }

        public String getReferenceNumber()
        {
            return referenceNumber;
        }

        public void setReferenceNumber(String referenceNumber)
        {
            this.referenceNumber = referenceNumber;
        }

        public String getNotes()
        {
            return notes;
        }

        public void setNotes(String notes)
        {
            this.notes = notes;
        }
    }
}
