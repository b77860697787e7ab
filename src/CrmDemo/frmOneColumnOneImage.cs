/*
 * Builds a template from a name, one picture and HTML typed into an editable browser document, and
 * saves it as a new or updated template of type OneColumnOneImage. The caller sets isNew and
 * templateId before the form loads, and Load then fills the fields from the stored template. A
 * picture chosen with Browse is uploaded only at Save, where the returned id becomes the image
 * XML. SaveClicked fires only after the template itself has been stored.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CrmDemo.Templates
{
    /// <summary>
    /// Creates or edits a "OneColumnOneImage" e-mail template: a name, one image above one HTML
    /// text. The image is stored through HtmlTemplate.uploadTemplateImage and listed in the
    /// template's image XML (images/image with id and index).
    /// </summary>
    public partial class frmOneColumnOneImage : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        /// <summary>
        /// Defaults to creating a template. setIsNew(false) and setTemplateId must be called before
        /// the form is shown, because Load reads both.
        /// </summary>
        private bool isNew = true;
        private long templateId;
        private string imageXML = null;
        private string imageFile = null;
        /// <summary>
        /// Set to true only after a browsed picture loads. A picture shown from the stored template
        /// leaves it false, so Save keeps the stored imageXML and does not upload again.
        /// </summary>
        private bool imageChanged = false;

        public frmOneColumnOneImage()
        {
            InitializeComponent();
        }

        public void setIsNew(bool isNew)
        {
            this.isNew = isNew;
        }

        public void setTemplateId(long templateId)
        {
            this.templateId = templateId;
        }

        private void frmOneColumnOneImage_Load(object sender, EventArgs e)
        {
            // The editor first gets a blank document, which designMode then makes editable; in
            // edit mode its body is filled afterwards.
            webBrowser1.Navigate("about:blank");
            ((mshtml.HTMLDocument)webBrowser1.Document.DomDocument).designMode = "On";
            if (!isNew)
            {
                this.Text = "Edit Template";
                string[] template = frmTemplateManager.loadTemplate(templateId);
                txtTemplateName.Text = template[0];
                imageXML = template[1];
                webBrowser1.Document.Body.InnerHtml = HtmlTemplate.loadTemplateTexts(templateId);
                if (imageXML != null)
                {
                    // The stored image is written to the campaign folder as image0.jpeg.
                    Directory.CreateDirectory(Properties.Settings.Default.CampaignPath);
                    showImage(HtmlTemplate.loadTemplateImages(templateId));
                }
            }
        }

        private bool showImage(string file)
        {
            if (file == null || !File.Exists(file)) return false;
            try
            {
                // The bytes are read into memory first, so the Image does not keep the file open.
                // imageFile changes only when the picture actually loads, so a failed browse keeps
                // the previous picture.
                picImage.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(file)));
                imageFile = file;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        private void btnBrowseImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFD = new OpenFileDialog();
            openFD.Filter = "Images|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
            if (openFD.ShowDialog() == DialogResult.OK)
            {
                if (showImage(openFD.FileName)) imageChanged = true;
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            frmTemplateManager.preview(templateId, webBrowser1.Document.Body.InnerHtml, imageFile);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = txtTemplateName.Text.Trim();
            if (name.Equals(""))
            {
                MessageBox.Show("Template name cannot be empty");
                return;
            }
            if (imageChanged)
            {
                long imageId = HtmlTemplate.uploadTemplateImage(imageFile);
                // A failed upload stops the save before any template write. imageChanged stays
                // true, so the next Save tries the upload again.
                if (imageId <= 0)
                {
                    MessageBox.Show("The image could not be uploaded");
                    return;
                }
                imageXML = "<images><image><id>" + imageId + "</id><index>0</index></image></images>";
                // The flag is cleared here, so if the template write below fails, a retry reuses
                // this imageXML without uploading a second time.
                imageChanged = false;
            }
            string html = webBrowser1.Document.Body.InnerHtml;
            bool saved = isNew ? HtmlTemplate.createTemplate(name, "OneColumnOneImage", html, imageXML)
                               : HtmlTemplate.updateTemplate(templateId, name, "OneColumnOneImage", html, imageXML);
            if (!saved)
            {
                MessageBox.Show("Template was not saved");
                return;
            }
            if (SaveClicked != null)
            {
                SaveClicked();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
