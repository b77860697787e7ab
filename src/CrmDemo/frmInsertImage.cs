/*
 * Turns an image file path or absolute URL, alternate text and optional size into an HTML img tag.
 * It passes the tag to the InsertClicked subscribers, then closes. An existing file is checked
 * first and becomes a file URI; any other text must be a well-formed absolute URI.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Builds an img tag from an image file or URL, its size and alternate text; the caller pastes
    /// it at the cursor of the e-mail editor.
    /// </summary>
    public partial class frmInsertImage : Form
    {
        internal delegate void InsertClickHandler(string html);
        internal event InsertClickHandler InsertClicked;

        public frmInsertImage()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFD = new OpenFileDialog();
            openFD.Filter = "Images|*.jpg;*.jpeg;*.png;*.gif;*.bmp|All files|*.*";
            if (openFD.ShowDialog() == DialogResult.OK)
            {
                txtSource.Text = openFD.FileName;
            }
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            string source = txtSource.Text.Trim();
            string src;
            if (source.Length > 0 && File.Exists(source))
            {
                src = new Uri(Path.GetFullPath(source)).AbsoluteUri;
            }
            else if (Uri.IsWellFormedUriString(source, UriKind.Absolute))
            {
                src = source;
            }
            else
            {
                MessageBox.Show("Choose an image file or enter the image URL");
                return;
            }

            // Encoding keeps a quote or ampersand in the source or alt text from ending the
            // attribute early.
            string html = "<img src=\"" + WebUtility.HtmlEncode(src) + "\" alt=\"" + WebUtility.HtmlEncode(txtAlt.Text) + "\"";
            // A value of 0 leaves the attribute out, so width 300 with height 0 writes only
            // width="300".
            if (nudWidth.Value > 0) html += " width=\"" + nudWidth.Value + "\"";
            if (nudHeight.Value > 0) html += " height=\"" + nudHeight.Value + "\"";
            html += ">";

            // With no handler attached, Insert only closes the dialog.
            if (InsertClicked != null)
            {
                InsertClicked(html);
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
