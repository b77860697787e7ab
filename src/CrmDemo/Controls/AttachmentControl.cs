using System;
using System.Windows.Forms;

namespace CrmDemo.Controls
{
    /// <summary>
    /// One e-mail attachment: its file name and size, and a button that asks the host to remove
    /// it. The event passes the index given to setIndex.
    /// </summary>
    public partial class AttachmentControl : UserControl
    {
        private int index;
        private string filePath;

        internal delegate void DeleteButton_ClickedHandler(int index);
        internal event DeleteButton_ClickedHandler DeleteButton_Clicked;

        public AttachmentControl()
        {
            InitializeComponent();
        }

        public void setIndex(int index)
        {
            this.index = index;
        }

        public void setFileNameLabel(string fileName)
        {
            lblFileName.Text = fileName;
        }

        public void setFilePath(string filePath)
        {
            this.filePath = filePath;
        }

        public string getFilePath()
        {
            return filePath;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteButton_ClickedHandler handler = DeleteButton_Clicked;
            if (handler != null)
                handler(index);
        }
    }
}
