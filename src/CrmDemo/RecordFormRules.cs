using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Shared pieces of the record dialogs frmLead, frmAccount, frmContact, frmOpportunity, frmCampaign, frmCase,
    /// frmSolution, frmCompetitor, frmVendor, frmProduct and frmPriceBook: the field rules of a dialog (checked
    /// when a field loses focus and again on Save, errors shown by an ErrorProvider), the "-None-" combos, the
    /// record lookups and the load and save of one record.
    /// </summary>
    internal class RecordFormRules
    {
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Dictionary<Control, (int max, bool required, char kind)> rules = new Dictionary<Control, (int max, bool required, char kind)>();

        /// <summary>
        /// Registers a field check run when the field loses focus and again on Save. kind: 't' text,
        /// 'w' whole number, 'n' numeric, 'e' email address, 'u' URL.
        /// </summary>
        public void rule(Control c, int max, bool required, char kind)
        {
            rules[c] = (max, required, kind);
            c.Validating += new CancelEventHandler(field_Validating);
        }

        private void field_Validating(object sender, CancelEventArgs e)
        {
            validateField((Control)sender);
        }

        private bool validateField(Control c)
        {
            var r = rules[c];
            string v = text(c);
            string error = ValidationMessages.MESSAGE_EMPTY;
            if (v == null)
            {
                if (r.required)
                    error = ValidationMessages.ERROR_FIELD_REQUIRED;
            }
            else if (v.Length > r.max)
                error = ValidationMessages.ERROR_MAX_CHAR_LIMIT + r.max;
            else if (r.kind == 'w' && !StringUtils.IsNumber(v, false))
                error = ValidationMessages.ERROR_NOT_VALID_WHOLE_NUMBER;
            else if (r.kind == 'n' && !StringUtils.IsNumber(v, true))
                error = ValidationMessages.ERROR_NOT_VALID_NUMERIC_NUMBER;
            else if (r.kind == 'e' && !StringUtils.IsValidEmailAddress(v))
                error = ValidationMessages.ERROR_NOT_VALID_EMAIL_ADDRESS;
            else if (r.kind == 'u' && !StringUtils.IsValidUrl(v))
                error = ValidationMessages.ERROR_NOT_VALID_URL;
            errorProvider1.SetError(c, error);
            return error.Length == 0;
        }

        /// <summary>Checks every field; label shows the general validation message when one fails.</summary>
        public bool isValidationSuccessfull(Label label)
        {
            bool valid = true;
            foreach (Control c in rules.Keys)
                valid = validateField(c) && valid;
            label.Text = valid ? ValidationMessages.MESSAGE_EMPTY : ValidationMessages.ERROR_GENERAL_VALIDATION_MSG;
            return valid;
        }

        /// <summary>Reads the first row of sql into the dialog; false after showing the error.</summary>
        public static bool load(string sql, Action<SqlDataReader> read)
        {
            return load(new SqlCommand(sql), read);
        }

        public static bool load(SqlCommand cmd, Action<SqlDataReader> read)
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                cmd.Connection = conn;
                SqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.Read())
                    read(rdr);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Runs the INSERT (isNew; its SELECT SCOPE_IDENTITY() gives id) or the UPDATE (key names id) of a record
        /// with @UserId and the values fill adds; false after showing the error.
        /// </summary>
        public static bool save(string sql, bool isNew, string key, ref long id, Action<SqlParameterCollection> fill)
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                if (!isNew)
                    cmd.Parameters.AddWithValue(key, id);
                cmd.Parameters.AddWithValue("@UserId", Constants.USERID);
                fill(cmd.Parameters);
                if (isNew)
                    id = Convert.ToInt64(cmd.ExecuteScalar());
                else
                    cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>Adds each field's text as the parameter named as the field without its prefix (txtName: @Name).</summary>
        public static void texts(SqlParameterCollection p, params Control[] fields)
        {
            foreach (Control c in fields)
                p.AddWithValue("@" + c.Name.Substring(3), dbText(c));
        }

        public static void numbers(SqlParameterCollection p, params Control[] fields)
        {
            foreach (Control c in fields)
                p.AddWithValue("@" + c.Name.Substring(3), dbNumber(c));
        }

        /// <summary>The trimmed text of a field, or null when it is empty or "-None-".</summary>
        public static string text(Control c)
        {
            string v = c.Text.Trim();
            return v.Length == 0 || StringUtils.isNone(v) ? null : v;
        }

        public static object dbText(Control c)
        {
            return (object)text(c) ?? DBNull.Value;
        }

        public static object dbNumber(Control c)
        {
            string v = text(c);
            return v == null ? (object)DBNull.Value : Convert.ToDecimal(v);
        }

        public static bool flag(IDataRecord r, int i)
        {
            return !r.IsDBNull(i) && Convert.ToBoolean(r.GetValue(i));
        }

        public static object dbDate(DateTimePicker d)
        {
            return d.Checked ? (object)d.Value.Date : DBNull.Value;
        }

        public static void setDate(DateTimePicker d, IDataRecord r, int i)
        {
            d.Checked = !r.IsDBNull(i);
            if (d.Checked)
                d.Value = Convert.ToDateTime(r.GetValue(i));
        }

        public static void fillCombo(ComboBox cbo, List<string> items)
        {
            cbo.Items.Add(RecordEditHelper.NONE);
            foreach (string s in items)
                cbo.Items.Add(s);
            cbo.SelectedIndex = 0;
        }

        public static void selectItem(ComboBox cbo, string value)
        {
            int i = value == null ? -1 : cbo.FindStringExact(value);
            cbo.SelectedIndex = i < 0 ? 0 : i;
        }

        /// <summary>
        /// Fills a record combo from sql (id, then name columns joined by spaces) after an empty
        /// item, and selects the record id.
        /// </summary>
        public static void fillLookup(ComboBox cbo, string sql, long id)
        {
            cbo.Items.Clear();
            cbo.Items.Add(new RecordEditHelper.Item(0, ""));
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlDataReader rdr = new SqlCommand(sql, conn).ExecuteReader();
                while (rdr.Read())
                {
                    List<string> name = new List<string>();
                    for (int i = 1; i < rdr.FieldCount; i++)
                        if (!rdr.IsDBNull(i))
                            name.Add(DataReaderUtils.GetStringOrNull(rdr, i));
                    RecordEditHelper.Item item = new RecordEditHelper.Item(DataReaderUtils.GetInt64OrNull(rdr, 0), string.Join(" ", name));
                    cbo.Items.Add(item);
                    if (item.Id == id)
                        cbo.SelectedItem = item;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            if (cbo.SelectedIndex < 0)
                cbo.SelectedIndex = 0;
        }

        /// <summary>The record id chosen in a fillLookup combo, or NULL for none.</summary>
        public static object dbLookup(ComboBox cbo)
        {
            return RecordEditHelper.Id(RecordEditHelper.SelectedId(cbo));
        }
    }
}
