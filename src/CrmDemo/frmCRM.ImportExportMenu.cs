using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using CrmDemo.ReportForms.Leads;
using CrmDemo.ReportForms.AccountAndContact;
using System.Windows.Forms.Calendar;
using CrmDemo.ReportForms.Sales;

namespace CrmDemo
{
    /// <summary>
    /// The EasyCRM Main form
    /// </summary>
    public partial class frmCRM : Form
    {
        #region Export to Excel File

        /// <summary>
        /// Exports the datagridview data to Excel
        /// </summary>
        /// <param name="sender">The source object</param>
        /// <param name="e">The source EventArgs</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Excel is left running and visible once the export ends. This method never closes the
            // workbook or quits the application, so the user owns the result.
            Microsoft.Office.Interop.Excel._Application oXL;
            Microsoft.Office.Interop.Excel._Workbook oWB;
            Microsoft.Office.Interop.Excel._Worksheet oSheet;

            //Start Excel and get Application object.
            oXL = new Microsoft.Office.Interop.Excel.Application();

            //Get a new workbook.
            oWB = oXL.Workbooks.Add();

            //Make the object visible.
            oXL.Visible = true;

            //Get the active Sheet
            oSheet = oWB.Sheets[1];
            // Whatever sheet is active in the new workbook is the one written to, so the header
            // and data go to the sheet the user sees first.
            oSheet = oWB.ActiveSheet;

            //Store the list of Column Names in a string variable
            string headerText = "";

            // Grid columns 0 and 1 are never exported, and Excel cells are 1-based. The loop
            // variable runs one above the grid index, so with 5 grid columns i runs 3 to 5. Grid
            // columns 2, 3 and 4 become Excel columns 1, 2 and 3.
            for (int i = 3; i < dataGridMain.Columns.Count + 1; i++)
            {
                headerText = dataGridMain.Columns[i - 1].HeaderText;
                // Headers go in row 1, and the bold font makes them stand apart from the data
                // rows.
                oSheet.Cells[1, i - 2].Font.Bold = true;
                oSheet.Cells[1, i - 2] = headerText;
            }

            // Every grid row is written (the grid has no new-row line). Grid row i lands in Excel
            // row i + 2, just under the header in row 1.
            for (int i = 0; i < dataGridMain.Rows.Count; i++)
            {
                // This keeps the same column offset as the header loop, so grid column j lines up
                // with Excel column j - 1 under its header.
                for (int j = 2; j < dataGridMain.Columns.Count; j++)
                {
                    // A null cell value would throw on ToString, so it is tested first.
                    if (dataGridMain.Rows[i].Cells[j].Value != null)
                    {
                        // Values are sent as their ToString text, not as typed values.
                        oSheet.Cells[i + 2, j - 1] = dataGridMain.Rows[i].Cells[j].Value.ToString();
                    }
                    else
                    {
                        // Null values are written as empty text so every exported column is filled
                        // on each row.
                        oSheet.Cells[i + 2, j - 1] = "";
                    }
                }
            }
        }

        #endregion

        #region Import Datagrid menu item

        private void importDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Excel Stuff

        /// <summary>
        /// Exports event information about export to files
        /// </summary>
        /// <param name="sender">sending form</param>
        /// <param name="e">Event information of type EventArgs</param>
        private void exportDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmExportData f = new frmExportData();
            // ShowDialog is modal, so the main window stays blocked until this dialog is closed.
            f.ShowDialog();
        }

        #endregion

        #region Import Data

        /// <summary>
        /// Import event information in data sets
        /// </summary>
        /// <param name="sender">sending form</param>
        /// <param name="e">Event information of type EventArgs</param>
        private void importDataToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmImportData f = new frmImportData();
            // The import dialog is modal and blocks the main window until it closes.
            f.ShowDialog();
        }

        #endregion

        #region Import Templates

        /// <summary>
        /// Import event information in the Templates
        /// </summary>
        /// <param name="sender">sending form</param>
        /// <param name="e">Event information of type EventArgs</param>
        private void importTemplatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Format the Import Templates Form
            frmImportTemplates i = new frmImportTemplates();
            i.ShowDialog();
        }

        #endregion

        #region Leads

        /// <summary>
        /// Convert the Leads event information
        /// </summary>
        /// <param name="sender">sending form</param>
        /// <param name="e">Event information of type EventArgs</param>
        private void convertedLeadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Format the ConvertedLeads  Form
            frmConvertedLeads frmConLeads = new frmConvertedLeads();
            frmConLeads.ShowDialog();
        }

        /// <summary>
        /// Event information Leads by email opt out
        /// </summary>
        /// <param name="sender">sending form</param>
        /// <param name="e">Event information of type EventArgs</param>
        private void leadsByEmailOptOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Format the LeadsByEmailOptOut Form
            frmLeadsByEmailOptOut frmLeads = new frmLeadsByEmailOptOut();
            frmLeads.ShowDialog();
        }

        #endregion

        #region Contacts

        /// <summary>
        /// Contact event information email opt out
        /// </summary>
        /// <param name="sender">sending form</param>
        /// <param name="e">Event information of type EventArgs</param>
        private void contactsByEmailOptOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Contact information of type ContactsByEmailOptOut form
            frmContactsByEmailOptOut frmContacts = new frmContactsByEmailOptOut();
            frmContacts.ShowDialog();
        }

        #endregion

        #region Calendar

        /// <summary>
        /// Calendar event information
        /// </summary>
        /// <param name="sender">sending form</param>
        /// <param name="e">Event information of type EventArgs</param>
        private void calendar1_DoubleClick(object sender, EventArgs e)
        {
            //Do nothing
        }

        /// <summary>
        /// Additional calendar events
        /// </summary>
        /// <param name="sender">sending form</param>
        /// <param name="e">Event information of type EventArgs</param>
        private void calendar1_Click(object sender, EventArgs e)
        {
            //Do nothing
        }

        /// <summary>
        /// The context menu events for the Calendar
        /// </summary>
        /// <param name="sender">The source form</param>
        /// <param name="e">The source event information</param>
        private void contextMenuCalendar_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Use the point values to Get the CalendarItem object from the form before you decide to fire the context menu.
            Point ptx = new Point(XX, YY);
            CalendarItem item = calendar1.ItemAt(ptx);
            String tooltipText = "";
        }

        /// <summary>
        /// Calendar item to open edit the text in the Calendar
        /// </summary>
        /// <param name="sender">The source form</param>
        /// <param name="e">The source event information</param>
        private void editItemsTextToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Calendar click events for click the left mouse button
        /// </summary>
        /// <param name="sender">The source form</param>
        /// <param name="e">The source event information</param>
        private void calendar1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Calendar click events for click and hold the left mouse button
        /// </summary>
        /// <param name="sender">The source form</param>
        /// <param name="e">The source event information</param>
        private void calendar1_MouseDown(object sender, MouseEventArgs e)
        {

        }

        #endregion

        #region Sales

        /// <summary>
        /// Report event information
        /// </summary>
        /// <param name="sender">sending form</param>
        /// <param name="e">Event information of type EventArgs</param>
        private void zReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Format the ZReport Form
            frmZReport frmZ = new frmZReport();
            frmZ.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no components, so it is checked before
            // being disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base form releases its own resources after the designer components.
            base.Dispose(disposing);
        }

    }
}
