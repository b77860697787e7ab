/*
 * Lets the user type a template name and edit an HTML body in a browser control switched to design
 * mode, then creates or updates the record through HtmlTemplate. Callers set the new/edit flag and
 * the template id before the form loads, because Load reads both; SaveClicked fires only after a
 * successful save.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo.Templates
{
    /// <summary>
    /// Creates or edits a "Blank" e-mail template: a name and one HTML text, which a campaign run
    /// sends as the mail body.
    /// </summary>
    public partial class frmBlank : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        /// <summary>
        /// Defaults to create mode; false makes Load fill the form from the stored template and
        /// makes Save update it.
        /// </summary>
        private bool isNew = true;
        private long templateId;

        public frmBlank()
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

        private void frmBlank_Load(object sender, EventArgs e)
        {
            // Loading the blank page first gives the control a document that can be made editable
            // before any HTML is placed in it.
            webBrowser1.Navigate("about:blank");
            ((mshtml.HTMLDocument)webBrowser1.Document.DomDocument).designMode = "On";
            if (!isNew)
            {
                this.Text = "Edit Template";
                txtTemplateName.Text = frmTemplateManager.loadTemplate(templateId)[0];
                webBrowser1.Document.Body.InnerHtml = HtmlTemplate.loadTemplateTexts(templateId);
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // For a new template templateId is still 0 unless setTemplateId was called.
            frmTemplateManager.preview(templateId, webBrowser1.Document.Body.InnerHtml, null);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Whitespace-only names count as empty and are rejected.
            string name = txtTemplateName.Text.Trim();
            if (name.Equals(""))
            {
                MessageBox.Show("Template name cannot be empty");
                return;
            }
            string html = webBrowser1.Document.Body.InnerHtml;
            bool saved = isNew ? HtmlTemplate.createTemplate(name, "Blank", html, null)
                               : HtmlTemplate.updateTemplate(templateId, name, "Blank", html, null);
            if (!saved)
            {
                MessageBox.Show("Template was not saved");
                return;
            }
            // Raised only after a successful save, so listeners never see an unsaved change.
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
