using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Shared parts of the picker dialogs (frmAddProducts, frmAddLeads, frmAddContacts, frmAddCampaigns,
    /// frmInviteesLookup, frmContactRoleMapping): a grid whose column 0 is a checkbox and column 1 the
    /// record id, filled from a query, and a one-record chooser.
    /// </summary>
    internal static class PickerGrid
    {
        /// <summary>
        /// Replaces the grid rows with the query's rows: an unchecked box, then each column as text
        /// (dates as short dates, money with two decimals). Errors are shown.
        /// </summary>
        internal static void fill(DataGridView dgv, string sql, params SqlParameter[] parameters)
        {
            dgv.Rows.Clear();
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount + 1];
                    values[0] = false;
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        object v = reader.GetValue(i);
                        values[i + 1] = v is DateTime ? ((DateTime)v).ToShortDateString()
                            : v is decimal ? ((decimal)v).ToString("0.00") : Convert.ToString(v);
                    }
                    dgv.Rows.Add(values);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Column 0 of every row of the query, as ids; errors are shown.
        /// </summary>
        internal static List<long> ids(string sql, params SqlParameter[] parameters)
        {
            List<long> ids = new List<long>();
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    if (!reader.IsDBNull(0))
                        ids.Add(Convert.ToInt64(reader.GetValue(0)));
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return ids;
        }

        /// <summary>
        /// The ids (column 1) of the checked rows, in grid order.
        /// </summary>
        internal static List<long> checkedIds(DataGridView dgv)
        {
            dgv.EndEdit();
            List<long> ids = new List<long>();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (Convert.ToBoolean(row.Cells[0].Value))
                    ids.Add(Convert.ToInt64(row.Cells[1].Value));
            }
            return ids;
        }

        /// <summary>
        /// LIKE pattern matching the search text anywhere; an empty text matches every non-null value.
        /// </summary>
        internal static SqlParameter search(string text)
        {
            return new SqlParameter("@Search", "%" + (text ?? "").Trim() + "%");
        }

        /// <summary>
        /// Modal list of the query's rows (id first, then the columns shown). Returns the values of
        /// the row chosen with OK or a double click as text (id first); null when nothing was chosen.
        /// </summary>
        internal static string[] pickOne(string title, string sql)
        {
            Form dlg = new Form();
            dlg.Text = title;
            dlg.ClientSize = new Size(420, 330);
            dlg.MinimizeBox = dlg.MaximizeBox = false;
            dlg.StartPosition = FormStartPosition.CenterParent;
            DataGridView dgv = new DataGridView();
            dgv.Location = new Point(12, 12);
            dgv.Size = new Size(396, 270);
            dgv.AllowUserToAddRows = dgv.AllowUserToDeleteRows = dgv.RowHeadersVisible = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.MultiSelect = false;
            dgv.Columns.Add("colId", "Id");
            dgv.Columns[0].Visible = false;
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(252, 294);
            btnOK.DialogResult = DialogResult.OK;
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(333, 294);
            btnCancel.DialogResult = DialogResult.Cancel;
            dlg.Controls.AddRange(new Control[] { dgv, btnOK, btnCancel });
            dlg.AcceptButton = btnOK;
            dlg.CancelButton = btnCancel;
            dgv.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) dlg.DialogResult = DialogResult.OK; };
            dlg.Load += delegate
            {
                SqlConnection conn = CrmDatabase.GetConnection();
                try
                {
                    conn.Open();
                    SqlDataReader reader = new SqlCommand(sql, conn).ExecuteReader();
                    for (int i = 1; i < reader.FieldCount; i++)
                        dgv.Columns.Add("col" + i, reader.GetName(i));
                    dgv.Columns[dgv.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                            values[i] = Convert.ToString(reader.GetValue(i));
                        dgv.Rows.Add(values);
                    }
                    reader.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    conn.Close();
                }
            };
            string[] picked = null;
            if (dlg.ShowDialog() == DialogResult.OK && dgv.CurrentRow != null)
            {
                picked = new string[dgv.Columns.Count];
                for (int i = 0; i < picked.Length; i++)
                    picked[i] = Convert.ToString(dgv.CurrentRow.Cells[i].Value);
            }
            dlg.Dispose();
            return picked;
        }
    }
}
