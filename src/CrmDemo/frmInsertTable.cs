/*
 * Checks the typed width, builds the HTML of a table from the form's numeric controls, passes that
 * string to the OKClicked subscribers and closes the form.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Builds the HTML of an empty table from rows, columns, width, border and padding; the caller
    /// pastes it at the cursor of the e-mail editor.
    /// </summary>
    public partial class frmInsertTable : Form
    {
        internal delegate void OKClickHandler(string html);
        internal event OKClickHandler OKClicked;

        public frmInsertTable()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string width = txtWidth.Text.Trim();
            // An empty width is allowed and leaves the width attribute out. Otherwise it must be
            // digits, optionally ending in % or px: "400", "100%" and "400px" pass, while "40 px"
            // or "4.5" show the message and keep the dialog open.
            if (width.Length > 0 && !System.Text.RegularExpressions.Regex.IsMatch(width, @"^\d+(%|px)?$"))
            {
                MessageBox.Show("Width must be a number of pixels or a percentage, e.g. 400 or 100%");
                return;
            }
            StringBuilder html = new StringBuilder();
            html.Append("<table border=\"" + nudBorder.Value + "\" cellpadding=\"" + nudPadding.Value + "\" cellspacing=\"0\"");
            if (width.Length > 0)
            {
                // The px suffix is dropped and a percentage is kept, so "400px" gives width="400"
                // and "100%" gives width="100%".
                html.Append(" width=\"" + width.Replace("px", "") + "\"");
            }
            html.Append(">");
            // Each row gets one cell per column, so 2 rows and 3 columns give six cells. Zero rows
            // gives a table with no rows.
            for (int r = 0; r < nudRows.Value; r++)
            {
                html.Append("<tr>");
                for (int c = 0; c < nudColumns.Value; c++)
                {
                    html.Append("<td>&nbsp;</td>");
                }
                html.Append("</tr>");
            }
            html.Append("</table>");

            // With no subscriber the HTML is discarded, but the dialog still closes.
            if (OKClicked != null)
            {
                OKClicked(html.ToString());
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
