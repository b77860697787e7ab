using System;
using System.Drawing;
using System.Windows.Forms;

namespace CrmDemo.Controls
{
    /// <summary>
    /// One note in the Notes panel: its title (when it has one), its content (long notes cut
    /// short until More is clicked), "by &lt;writer&gt; on &lt;date&gt;", and Edit and Delete
    /// links. Every event passes the index given to the constructor.
    /// </summary>
    public partial class NoteControl : UserControl
    {
        private const int SHORT_LENGTH = 200;
        private int index;
        private int noteId;
        private string noteTitle = "";
        private string noteContent = "";
        private bool expanded = false;

        internal delegate void EditLink_ClickedHandler(int index);
        internal event EditLink_ClickedHandler EditLink_Clicked;

        internal delegate void DelLink_ClickedHandler(int index);
        internal event DelLink_ClickedHandler DelLink_Clicked;

        internal delegate void MoreLink_ClickedHandler(int index);
        internal event MoreLink_ClickedHandler MoreLink_Clicked;

        internal delegate void WrittenByLink_ClickedHandler(int index);
        internal event WrittenByLink_ClickedHandler WrittenByLink_Clicked;

        public NoteControl(int index)
        {
            InitializeComponent();
            this.index = index;
            showContent();
        }

        public void setNoteId(int noteId)
        {
            this.noteId = noteId;
        }

        public int getNoteId()
        {
            return noteId;
        }

        /// <summary>
        /// Keeps the whole text for getNoteCotentLabel; the label shows the first SHORT_LENGTH
        /// characters until More is clicked.
        /// </summary>
        public void setNoteContentLabel(string content)
        {
            noteContent = content == null ? "" : content;
            expanded = false;
            showContent();
        }

        public string getNoteCotentLabel()
        {
            return noteContent;
        }

        public void setNoteTitleLabel(string title)
        {
            noteTitle = title == null ? "" : title;
            showContent();
        }

        public string getNoteTitleLabel()
        {
            return noteTitle;
        }

        public void setWrittenByLink(string writtenBy)
        {
            linkWrittenBy.Text = writtenBy;
        }

        public void setDateModifiedLabel(string dateModified)
        {
            lblDateModified.Text = dateModified;
        }

        /// <summary>
        /// Puts the content under the title (if any), sizes it to its (wrapped) text and puts the
        /// footer row under it.
        /// </summary>
        private void showContent()
        {
            lblNoteTitle.Text = noteTitle;
            lblNoteTitle.Visible = noteTitle.Length > 0;
            lblNoteContent.Top = noteTitle.Length > 0 ? lblNoteTitle.Bottom + 2 : lblNoteTitle.Top;
            bool isLong = noteContent.Length > SHORT_LENGTH;
            lblNoteContent.Text = isLong && !expanded ? noteContent.Substring(0, SHORT_LENGTH) + "..." : noteContent;
            linkMore.Visible = isLong;
            linkMore.Text = expanded ? "Less" : "More";
            Size text = TextRenderer.MeasureText(lblNoteContent.Text.Length == 0 ? " " : lblNoteContent.Text,
                lblNoteContent.Font, new Size(lblNoteContent.Width, 0), TextFormatFlags.WordBreak);
            lblNoteContent.Height = text.Height + 2;
            flpFooter.Top = lblNoteContent.Bottom + 2;
            Height = flpFooter.Bottom + 6;
        }

        private void linkMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            expanded = !expanded;
            showContent();
            MoreLink_ClickedHandler handler = MoreLink_Clicked;
            if (handler != null)
                handler(index);
        }

        private void linkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EditLink_ClickedHandler handler = EditLink_Clicked;
            if (handler != null)
                handler(index);
        }

        private void linkDel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DelLink_ClickedHandler handler = DelLink_Clicked;
            if (handler != null)
                handler(index);
        }

        private void linkWrittenBy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WrittenByLink_ClickedHandler handler = WrittenByLink_Clicked;
            if (handler != null)
                handler(index);
        }
    }
}
