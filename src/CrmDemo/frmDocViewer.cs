using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Shows a downloaded document: pictures in a picture box, RTF and plain-text files in a
    /// read-only text box. Any other type (PDF, Office ...) is handed to the system viewer, as is
    /// the shown file on "Open in System Viewer".
    /// </summary>
    public partial class frmDocViewer : Form
    {
        private static readonly string[] IMAGE_TYPES = { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".tif", ".tiff", ".ico" };
        private static readonly string[] TEXT_TYPES = { ".txt", ".csv", ".log", ".xml", ".htm", ".html", ".json", ".sql", ".ini", ".config" };

        private String filePath = "";

        public frmDocViewer()
        {
            InitializeComponent();
        }

        public void setFilePath(String path)
        {
            this.filePath = path;
        }

        private void frmDocViewer_Load(object sender, EventArgs e)
        {
            this.Text = Path.GetFileName(filePath);
            lblFilePath.Text = filePath;
            string extension = Path.GetExtension(filePath ?? "").ToLowerInvariant();
            try
            {
                if (Array.IndexOf(IMAGE_TYPES, extension) >= 0)
                {
                    // A copy of the picture, so the file is not kept locked while shown.
                    using (Image image = Image.FromFile(filePath))
                        picDocument.Image = new Bitmap(image);
                    picDocument.Visible = true;
                }
                else if (extension.Equals(".rtf"))
                {
                    rtbDocument.LoadFile(filePath, RichTextBoxStreamType.RichText);
                    rtbDocument.Visible = true;
                }
                else if (Array.IndexOf(TEXT_TYPES, extension) >= 0)
                {
                    rtbDocument.Text = File.ReadAllText(filePath);
                    rtbDocument.Visible = true;
                }
                else
                {
                    rtbDocument.Text = "This document type is shown in the system viewer.";
                    rtbDocument.Visible = true;
                    openInSystemViewer();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void openInSystemViewer()
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = filePath;
                proc.StartInfo.UseShellExecute = true;
                ShellOpen.Start(proc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            openInSystemViewer();
        }
    }
}
