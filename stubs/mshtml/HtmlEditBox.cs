// Stand-in for the WinForms WebBrowser that frmEmail uses as an HTML editor in design mode (Mono's
// WebBrowser has no document). The control holds the body HTML as text in a TextBox; Document offers
// what the callers use of System.Windows.Forms.HtmlDocument: DomDocument (the mshtml.HTMLDocument
// stand-in, HTMLDocument.cs), Body.InnerHtml and ExecCommand, which wraps the selection in the
// matching tags.
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace mshtml
{
    public class HtmlEditBox : Control
    {
        private readonly TextBox box = new TextBox();
        private readonly HtmlEditDocument document;

        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public HtmlEditBox()
        {
            box.Multiline = true;
            box.AcceptsReturn = true;
            box.AcceptsTab = true;
            box.HideSelection = false;
            box.ScrollBars = ScrollBars.Vertical;
            box.ReadOnly = true;
            box.Dock = DockStyle.Fill;
            Controls.Add(box);
            document = new HtmlEditDocument(this);
        }

        internal TextBox Box
        {
            get { return box; }
        }

        public HtmlEditDocument Document
        {
            get { return document; }
        }

        /// <summary>
        /// The whole document: the body HTML inside html and body tags. Setting it keeps only
        /// the body part of the given HTML.
        /// </summary>
        public string DocumentText
        {
            get { return "<html><body>" + box.Text + "</body></html>"; }
            set
            {
                string html = value ?? "";
                Match m = Regex.Match(html, @"<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                box.Text = m.Success ? m.Groups[1].Value : html;
                OnDocumentCompleted("about:blank");
            }
        }

        /// <summary>
        /// Only about:blank is served: it empties the document.
        /// </summary>
        public void Navigate(string urlString)
        {
            box.Text = "";
            OnDocumentCompleted(urlString);
        }

        private void OnDocumentCompleted(string url)
        {
            if (DocumentCompleted != null)
            {
                DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(new Uri(url)));
            }
        }

        /// <summary>
        /// Replaces length characters at start with text and selects the given part of it.
        /// </summary>
        internal void Replace(int start, int length, string text, int selStart, int selLength)
        {
            box.Text = box.Text.Substring(0, start) + text + box.Text.Substring(start + length);
            box.Select(start + selStart, selLength);
            box.Focus();
        }
    }

    public class HtmlEditElement
    {
        private readonly HtmlEditBox owner;

        internal HtmlEditElement(HtmlEditBox owner)
        {
            this.owner = owner;
        }

        public string InnerHtml
        {
            get { return owner.Box.Text; }
            set { owner.Box.Text = value ?? ""; }
        }
    }

    public class HtmlEditDocument
    {
        private readonly HtmlEditBox owner;
        private readonly HTMLDocument dom;
        private readonly HtmlEditElement body;

        internal HtmlEditDocument(HtmlEditBox owner)
        {
            this.owner = owner;
            dom = new HTMLDocument(owner);
            body = new HtmlEditElement(owner);
        }

        public object DomDocument
        {
            get { return dom; }
        }

        public HtmlEditElement Body
        {
            get { return body; }
        }

        /// <summary>
        /// The editing commands of the browser, done on the HTML text of the selection.
        /// </summary>
        public void ExecCommand(string command, bool showUI, object value)
        {
            string v = value == null ? null : value.ToString();
            switch (command.ToLowerInvariant())
            {
                case "bold": Wrap("<b>", "</b>"); break;
                case "italic": Wrap("<i>", "</i>"); break;
                case "underline": Wrap("<u>", "</u>"); break;
                case "strikethrough": Wrap("<strike>", "</strike>"); break;
                case "subscript": Wrap("<sub>", "</sub>"); break;
                case "superscript": Wrap("<sup>", "</sup>"); break;
                case "forecolor": Wrap("<font color=\"" + v + "\">", "</font>"); break;
                case "fontsize": Wrap("<font size=\"" + v + "\">", "</font>"); break;
                case "fontname": Wrap("<font face=\"" + v + "\">", "</font>"); break;
                case "justifyleft": Wrap("<div style=\"text-align: left\">", "</div>"); break;
                case "justifyright": Wrap("<div style=\"text-align: right\">", "</div>"); break;
                case "justifycenter": Wrap("<div style=\"text-align: center\">", "</div>"); break;
                case "justifyfull": Wrap("<div style=\"text-align: justify\">", "</div>"); break;
                case "indent": Wrap("<blockquote>", "</blockquote>"); break;
                case "outdent": Outdent(); break;
                case "removeformat": Strip(@"</?(b|i|u|s|strike|sub|sup|font|em|strong|span)\b[^>]*>"); break;
                case "unlink": Strip(@"</?a\b[^>]*>"); break;
                case "createlink":
                    string url = v ?? Prompt("URL:", "http://");
                    if (!String.IsNullOrEmpty(url))
                    {
                        Wrap("<a href=\"" + url + "\">", "</a>", url);
                    }
                    break;
            }
        }

        /// <summary>
        /// Puts the tags around the selection and keeps the text between them selected; with no
        /// selection the caret lands between the tags (or emptyText is put there).
        /// </summary>
        private void Wrap(string open, string close, string emptyText = "")
        {
            TextBox box = owner.Box;
            string text = box.SelectionLength > 0 ? box.SelectedText : emptyText;
            owner.Replace(box.SelectionStart, box.SelectionLength, open + text + close, open.Length, text.Length);
        }

        /// <summary>
        /// Removes the tags that match pattern inside the selection.
        /// </summary>
        private void Strip(string pattern)
        {
            TextBox box = owner.Box;
            string text = Regex.Replace(box.SelectedText, pattern, "", RegexOptions.IgnoreCase);
            owner.Replace(box.SelectionStart, box.SelectionLength, text, 0, text.Length);
        }

        /// <summary>
        /// Removes the blockquote that encloses the selection, keeping its content selected.
        /// </summary>
        private void Outdent()
        {
            TextBox box = owner.Box;
            string t = box.Text;
            int s = box.SelectionStart;
            Match open = Regex.Match(t.Substring(0, s + box.SelectionLength), @"<blockquote\b[^>]*>", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
            if (!open.Success) return;
            int innerStart = open.Index + open.Length;
            int close = t.IndexOf("</blockquote>", Math.Max(s, innerStart), StringComparison.OrdinalIgnoreCase);
            if (close < 0) return;
            string inner = t.Substring(innerStart, close - innerStart);
            owner.Replace(open.Index, close + "</blockquote>".Length - open.Index, inner, 0, inner.Length);
        }

        private static string Prompt(string label, string text)
        {
            using (Form f = new Form())
            {
                TextBox t = new TextBox();
                Button ok = new Button();
                Button cancel = new Button();
                f.Text = "Hyperlink";
                f.ClientSize = new System.Drawing.Size(330, 70);
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.MaximizeBox = f.MinimizeBox = false;
                f.Controls.Add(new Label { Text = label, Location = new System.Drawing.Point(8, 11), AutoSize = true });
                t.SetBounds(50, 8, 270, 20);
                t.Text = text;
                ok.SetBounds(164, 38, 75, 23);
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                cancel.SetBounds(245, 38, 75, 23);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                f.Controls.AddRange(new Control[] { t, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                return f.ShowDialog() == DialogResult.OK ? t.Text : null;
            }
        }
    }
}
