/*
 * Saves a free-text comment as an activity on one invoice, then tells subscribers and closes. The
 * owner calls setInvoiceNumber before showing the form. Save trims the text and rejects blank
 * input. SaveCommentsClicked is raised only after the write succeeds.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Adds a comment to the activities of the invoice in view.
    /// </summary>
    public partial class frmAddComments : Form
    {
        internal delegate void SaveCommentsClickHandler();
        internal event SaveCommentsClickHandler SaveCommentsClicked;

        /// <summary>
        /// Stays 0 unless setInvoiceNumber is called before Save.
        /// </summary>
        private long invoiceNumber = 0;

        public frmAddComments()
        {
            InitializeComponent();
            // Has to come after InitializeComponent, which creates the text box.
            txtComments.MaxLength = Constants.NOTES_MAX_CHARS;
        }

        public void setInvoiceNumber(long number)
        {
            this.invoiceNumber = number;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtComments.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter a comment.");
                return;
            }
            try
            {
                EditTableUtils.addInvoiceActivity(invoiceNumber, txtComments.Text.Trim(), Constants.USERID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Returning here keeps the form open with the text intact and skips the event, so
                // subscribers never hear of a failed save.
                return;
            }
            if (SaveCommentsClicked != null) SaveCommentsClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
