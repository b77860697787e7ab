// Stand-in for the mshtml interop types frmEmail reaches through Document.DomDocument of its editor
// (HtmlEditBox.cs): HTMLDocument.designMode and selection.createRange(), whose range is called through
// dynamic (pasteHTML, collapse, select) and so is a public class.
namespace mshtml
{
    public class HTMLDocument
    {
        private readonly HtmlEditBox owner;
        private readonly IHTMLSelectionObject sel;

        internal HTMLDocument(HtmlEditBox owner)
        {
            this.owner = owner;
            sel = new IHTMLSelectionObject(owner);
        }

        /// <summary>
        /// "On" makes the document editable, "Off" read-only.
        /// </summary>
        public string designMode
        {
            get { return owner.Box.ReadOnly ? "Off" : "On"; }
            set { owner.Box.ReadOnly = !"On".Equals(value, System.StringComparison.OrdinalIgnoreCase); }
        }

        public IHTMLSelectionObject selection
        {
            get { return sel; }
        }
    }

    public class IHTMLSelectionObject
    {
        private readonly HtmlEditBox owner;

        internal IHTMLSelectionObject(HtmlEditBox owner)
        {
            this.owner = owner;
        }

        public object createRange()
        {
            return new IHTMLTxtRange(owner);
        }
    }

    /// <summary>
    /// A text range over the editor's HTML text, starting as the current selection.
    /// </summary>
    public class IHTMLTxtRange
    {
        private readonly HtmlEditBox owner;
        private int start;
        private int length;

        internal IHTMLTxtRange(HtmlEditBox owner)
        {
            this.owner = owner;
            start = owner.Box.SelectionStart;
            length = owner.Box.SelectionLength;
        }

        /// <summary>
        /// Replaces the range with the HTML; the range then covers the pasted HTML.
        /// </summary>
        public void pasteHTML(string html)
        {
            html = html ?? "";
            owner.Replace(start, length, html, html.Length, 0);
            length = html.Length;
        }

        /// <summary>
        /// Shrinks the range to its start (true) or its end (false).
        /// </summary>
        public void collapse(bool toStart)
        {
            if (!toStart) start += length;
            length = 0;
        }

        public void select()
        {
            owner.Box.Select(start, length);
            owner.Box.Focus();
        }
    }
}
