using System;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using System.Media;

namespace CrmDemo
{
    public partial class frmImportData : System.Windows.Forms.Form
    {
        #region fields
        /// <summary>
        /// Stays null until the user confirms a file; cancelling the dialog leaves any earlier path
        /// unchanged.
        /// </summary>
        private string importFileLocation;
        #endregion fields
        #region fields
        private System.Windows.Forms.RadioButton rdoSolutions;
        private System.Windows.Forms.RadioButton rdoCases;
        private System.Windows.Forms.RadioButton rdoExpenses;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoVendors;
        private System.Windows.Forms.RadioButton rdoProducts;
        private System.Windows.Forms.RadioButton rdoOpportunities;
        private System.Windows.Forms.RadioButton rdoAccounts;
        private System.Windows.Forms.RadioButton rdoContacts;
        private System.Windows.Forms.RadioButton rdoLeads;
        private System.Windows.Forms.Button btnClose;
        #endregion fields
        //
        // Required designer variable.
        //
        private System.ComponentModel.IContainer components = null;
        /// <summary>
		/// Constructor
		/// </summary>
        public frmImportData()
        {
            // Creates the designer controls, so it must run before any control field is used.
            InitializeComponent();
        }

		#region Clicks
		/// <summary>
		/// Close the form
		/// </summary>
		/// <param name="sender">The Object</param>
		/// <param name="e">The Event</param>
        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

		/// <summary>
		/// Open the dialogbox for Selecting the Import File
		/// </summary>
		private void browseExcelFile()
		{
			OpenFileDialog fileDialog = new OpenFileDialog();

			//Set the filter type o file and file formats
			fileDialog.Filter ="All Files|*.*|Excel 2007-2015|*.xlsx|Excel 1997-2003|*.xls";
			//set the filter index
			fileDialog.FilterIndex =1;
	
			//show the dialogbox
			DialogResult result;
			// Blocks until the dialog closes. FilterIndex is 1-based, so the "All Files" entry is
			// preselected rather than either Excel entry.
			result = fileDialog.ShowDialog();
	
			//check wether the fuser choose ok or cance
			if(result == DialogResult.OK)
			{
				//retrieve the file name store in Filename property
				string fileFullPath= fileDialog.FileName; 
            
				// FileInfo only parses the path here, so a missing file raises no error at this
				// point.
				System.IO.FileInfo objfileinfo = new System.IO.FileInfo(fileFullPath);
				string fileFolderLocation = objfileinfo.DirectoryName;
				string fileName = objfileinfo.Name;

                // Rebuilds the full path from folder and name, e.g. "C:\Data" + "\\" +
                // "leads.xlsx" gives "C:\Data\leads.xlsx".
                importFileLocation = fileFolderLocation + "\\" + fileName;
			}
		}
		#endregion Clicks
    }
}
