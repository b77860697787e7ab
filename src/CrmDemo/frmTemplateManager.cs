/*
 * Lists the stored e-mail templates in a grid and lets the user create, edit, delete, preview or
 * pick one. The grid is filled by populateTemplates when the form loads. The same method is also
 * subscribed to each editor dialog's SaveClicked and called after a delete, so the list is re-read
 * after every change. Preview writes an HTML page through HtmlTemplate and opens it, and OK raises
 * OKClicked with the selected row before closing. Every database call opens its own connection and
 * closes it in finally, and any exception is shown in a message box rather than thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo.Templates
{
    /// <summary>
    /// Lists the e-mail templates; creates, edits, previews and deletes them, and hands the selected
    /// one to the caller (a campaign's "attach template").
    /// </summary>
    public partial class frmTemplateManager : Form
    {
        /// <summary>
        /// Subscribers receive the chosen template only when a row is selected; the form closes
        /// right after the event is raised.
        /// </summary>
        internal delegate void OKClickHandler(TemplateLookup tl);
        internal event OKClickHandler OKClicked;

        /// <summary>
        /// Shared by populateTemplates and btnDelete_Click; each assigns a fresh connection and
        /// closes it in finally, so it is not left open between calls.
        /// </summary>
        private SqlConnection conn = null;

        public frmTemplateManager()
        {
            InitializeComponent();
        }

        private void frmTemplateManager_Load(object sender, EventArgs e)
        {
            populateTemplates();
        }

        private void populateTemplates()
        {
            // Clearing first makes each reload replace the rows instead of appending duplicates;
            // if the query fails, the grid stays empty behind the error message.
            dgvTemplates.Rows.Clear();
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                // The left outer join keeps templates whose TemplateTypeId has no matching type
                // row, so such templates still appear with an empty type.
                SqlCommand cmd = new SqlCommand("select et.TemplateId, et.TemplateName, tt.TemplateType, et.Modified " +
                    "from EmailTemplate et left outer join TemplateType tt on et.TemplateTypeId = tt.Id order by et.TemplateName", conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Values go into columns 0 to 3 in this order, and selectedTemplate reads id,
                    // name and type back by these same indexes.
                    dgvTemplates.Rows.Add(DataReaderUtils.GetInt64OrNull(dr, 0), DataReaderUtils.GetStringOrNull(dr, 1),
                        DataReaderUtils.GetStringOrNull(dr, 2), DataReaderUtils.GetDateTimeOrNull_FullDateTime(dr, 3));
                }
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
        }

        /// <summary>
        /// The selected template, or null (with a message) when no row is selected.
        /// </summary>
        private TemplateLookup selectedTemplate()
        {
            // CurrentRow is null when the grid has no rows, so callers must check for null and
            // stop.
            if (dgvTemplates.CurrentRow == null)
            {
                MessageBox.Show("Select a template first");
                return null;
            }
            TemplateLookup tl = new TemplateLookup();
            tl.setTemplateId(Convert.ToInt64(dgvTemplates.CurrentRow.Cells[0].Value));
            tl.setTemplateName((string)dgvTemplates.CurrentRow.Cells[1].Value);
            tl.setTemplateType((string)dgvTemplates.CurrentRow.Cells[2].Value);
            return tl;
        }

        private void btnNewBlank_Click(object sender, EventArgs e)
        {
            frmBlank f = new frmBlank();
            f.setIsNew(true);
            // ShowDialog blocks until the editor closes; the SaveClicked subscription refreshes
            // this grid whenever the editor saves.
            f.SaveClicked += new frmBlank.SaveClickHandler(populateTemplates);
            f.ShowDialog();
        }

        private void btnNewOneColumnOneImage_Click(object sender, EventArgs e)
        {
            frmOneColumnOneImage f = new frmOneColumnOneImage();
            f.setIsNew(true);
            f.SaveClicked += new frmOneColumnOneImage.SaveClickHandler(populateTemplates);
            f.ShowDialog();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            TemplateLookup tl = selectedTemplate();
            if (tl == null) return;
            // The type text alone picks the editor. Calling Equals on the literal avoids a
            // NullReferenceException when the type is null, and that case falls through to the
            // "cannot be edited" message.
            if ("Blank".Equals(tl.getTemplatType()))
            {
                frmBlank f = new frmBlank();
                f.setIsNew(false);
                f.setTemplateId(tl.getTemplateId());
                f.SaveClicked += new frmBlank.SaveClickHandler(populateTemplates);
                f.ShowDialog();
            }
            else if ("OneColumnOneImage".Equals(tl.getTemplatType()))
            {
                frmOneColumnOneImage f = new frmOneColumnOneImage();
                f.setIsNew(false);
                f.setTemplateId(tl.getTemplateId());
                f.SaveClicked += new frmOneColumnOneImage.SaveClickHandler(populateTemplates);
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("Templates of type " + tl.getTemplatType() + " cannot be edited here");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            TemplateLookup tl = selectedTemplate();
            // The condition short-circuits: with no selection, no confirmation is shown. Any
            // answer other than Yes leaves the template untouched.
            if (tl == null || MessageBox.Show("Are you sure you want to delete the template " + tl.getTemplateName() + "?",
                "Delete", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("delete from EmailTemplate where TemplateId = @TemplateId", conn);
                cmd.Parameters.Add(new SqlParameter("@TemplateId", tl.getTemplateId()));
                cmd.ExecuteNonQuery();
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
            // The reload runs even when the delete threw, so the grid always shows the table's
            // current contents.
            populateTemplates();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            TemplateLookup tl = selectedTemplate();
            if (tl == null) return;
            Directory.CreateDirectory(Properties.Settings.Default.CampaignPath);
            string imageFile = null;
            // The image file is fetched only for OneColumnOneImage templates whose ImageXML is not
            // null. Otherwise imageFile stays null, and preview falls back to the blank layout.
            if ("OneColumnOneImage".Equals(tl.getTemplatType()) && loadTemplate(tl.getTemplateId())[1] != null)
            {
                imageFile = HtmlTemplate.loadTemplateImages(tl.getTemplateId());
            }
            preview(tl.getTemplateId(), HtmlTemplate.loadTemplateTexts(tl.getTemplateId()), imageFile);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            TemplateLookup tl = selectedTemplate();
            if (tl == null) return;
            if (OKClicked != null)
            {
                OKClicked(tl);
            }
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvTemplates_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click, so sorting or resizing by the header does
            // not open an editor.
            if (e.RowIndex >= 0) btnEdit_Click(sender, e);
        }

        /// <summary>
        /// The template's name and image XML (null when the template has no image).
        /// </summary>
        internal static string[] loadTemplate(long templateId)
        {
            // Both entries stay null when no row matches or the query fails; btnPreview_Click
            // treats a null second entry as "no image".
            string[] result = new string[2];
            SqlConnection cnn = null;
            try
            {
                cnn = CrmDatabase.GetConnection();
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select TemplateName, ImageXML from EmailTemplate where TemplateId = @TemplateId", cnn);
                cmd.Parameters.Add(new SqlParameter("@TemplateId", templateId));
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    result[0] = DataReaderUtils.GetStringOrNull(dr, 0);
                    result[1] = DataReaderUtils.GetStringOrNull(dr, 1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the preview page into the campaign folder (the image, if any, above the text)
        /// and opens it.
        /// </summary>
        internal static void preview(long templateId, string html, string imageFile)
        {
            try
            {
                Directory.CreateDirectory(Properties.Settings.Default.CampaignPath);
                // The image path becomes an absolute file URI, so the img tag resolves no matter
                // where the preview page is written or opened from.
                string file = imageFile == null ? HtmlTemplate.createPreviewHtmlFile_Blank(html, templateId)
                    : HtmlTemplate.createPreviewHtmlFile_OneColumnOneImage(html, "<img src=\"" + new Uri(Path.GetFullPath(imageFile)).AbsoluteUri + "\">", templateId);
                // Any failure while writing or opening the page is shown in a message box, not
                // propagated to the caller.
                frmEmailViewer.openFile(file);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
