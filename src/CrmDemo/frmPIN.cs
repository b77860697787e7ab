/*
 * Checks a typed PIN against the stored delete PIN and reports the answer, with the records to
 * delete, to the caller through OKClicked. The caller sets the module and targets with
 * setCheckedModules or setModuleIds before showing the form. Each OK click reads the PIN from the
 * database again, raises the event, then closes the form unless the handler disposed it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo
{
    /// <summary>
    /// Delete authorisation for users who are not admins: the typed PIN is compared with
    /// PIN.DeletePIN and the answer goes to OKClicked with the records to delete.
    /// </summary>
    public partial class frmPIN : Form
    {
        internal delegate void OKClickHandler(bool matched, List<CheckedModule> checkedModules, string module);
        internal event OKClickHandler OKClicked;

        private string module;
        /// <summary>
        /// Starts empty, so OK before any setter passes an empty list and a null module.
        /// </summary>
        private List<CheckedModule> checkedModules = new List<CheckedModule>();

        public frmPIN()
        {
            InitializeComponent();
        }

        internal void setCheckedModules(string module, List<CheckedModule> checkedModules)
        {
            this.module = module;
            // The caller's own list is held, so the caller's later changes to it show in what
            // OKClicked passes.
            this.checkedModules = checkedModules;
        }

        internal void setModuleIds(string module, List<long> ids)
        {
            this.module = module;
            // A fresh list on each call, so ids from an earlier call do not carry over; duplicate
            // ids give duplicate entries.
            checkedModules = new List<CheckedModule>();
            foreach (long id in ids)
            {
                CheckedModule cm = new CheckedModule();
                cm.setCheckedId(id);
                checkedModules.Add(cm);
            }
        }

        /// <summary>
        /// Returns -1 when there is no PIN row or the read fails, so nothing typed can match.
        /// </summary>
        private int getDeletePIN()
        {
            int pin = -1;
            SqlConnection conn = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select DeletePIN from PIN where Id = 1", conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read() && !reader.IsDBNull(0))
                {
                    pin = reader.GetInt32(0);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return pin;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int typed;
            // typed >= 0 keeps "-1" from matching the -1 returned on failure: with no PIN row,
            // "-1" parses to -1 but fails that test. The short-circuit means the database is
            // queried only for text that parses to a non-negative number.
            bool matched = Int32.TryParse(txtPIN.Text.Trim(), out typed) && typed >= 0 && typed == getDeletePIN();
            if (OKClicked != null)
            {
                OKClicked(matched, checkedModules, module);
            }
            // The caller disposes this form on a match.
            if (!IsDisposed)
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without raising OKClicked, so the caller gets no answer at all.
            this.Close();
        }
    }
}
