/*
 * Fills the About dialog's labels with the product name and version when it loads; OK or Escape
 * closes it.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Product name and version, from the assembly.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            lblProductName.Text = Application.ProductName;
            // Keeps only the text before the first '+', so 1.4.2+abc shows as Version 1.4.2.
            lblVersion.Text = "Version " + Application.ProductVersion.Split('+')[0];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
