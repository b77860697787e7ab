/*
 * Carries one solution row from an import source through get/set pairs that store and return
 * strings unchanged; fields that were never set read as null.
 */
using System;

namespace CrmDemo.DataModel.ImportData
{
    /// <summary>
    /// Holds one imported solution row; every field is kept as text, ids and the published flag
    /// included, and converting it is left to the caller.
    /// </summary>
    class Solution
    {
        private String rowNumber;

        public String getRowNumber()
        {
            return rowNumber;
        }

        public void setRowNumber(String rowNumber)
        {
            this.rowNumber = rowNumber;
        }

        private String solutionTitle;

        public String getSolutionTitle()
        {
            return solutionTitle;
        }

        public void setSolutionTitle(String solutionTitle)
        {
            this.solutionTitle = solutionTitle;
        }

        /// <summary>
        /// Status and product ids are text; nothing here checks that they name existing rows.
        /// </summary>
        private String statusId;

        public String getStatusId()
        {
            return statusId;
        }

        public void setStatusId(String statusId)
        {
            this.statusId = statusId;
        }

        private String productId;

        public String getProductId()
        {
            return productId;
        }

        public void setProductId(String productId)
        {
            this.productId = productId;
        }

        /// <summary>
        /// Published is text rather than bool, so values such as "Y", "true" or "1" all pass
        /// through here and the caller decides which of them mean published.
        /// </summary>
        private String published;

        public String getPublished()
        {
            return published;
        }

        public void setPublished(String published)
        {
            this.published = published;
        }

        /// <summary>
        /// Question and answer are free text, with no length limit here.
        /// </summary>
        private String question;

        public String getQuestion()
        {
            return question;
        }

        public void setQuestion(String question)
        {
            this.question = question;
        }

        private String answer;

        public String getAnswer()
        {
            return answer;
        }

        public void setAnswer(String answer)
        {
            this.answer = answer;
        }
    }
}
