namespace CrmDemo
{
    partial class frmEmail
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmail));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSend = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.btnAttach = new System.Windows.Forms.Button();
            this.btnAddBcc = new System.Windows.Forms.Button();
            this.flpEmail = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFrom = new System.Windows.Forms.Panel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.pnlTo = new System.Windows.Forms.Panel();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.pnlCc = new System.Windows.Forms.Panel();
            this.txtCc = new System.Windows.Forms.TextBox();
            this.lblCc = new System.Windows.Forms.Label();
            this.pnlBcc = new System.Windows.Forms.Panel();
            this.txtBcc = new System.Windows.Forms.TextBox();
            this.lblBcc = new System.Windows.Forms.Label();
            this.pnlSubject = new System.Windows.Forms.Panel();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbBold = new System.Windows.Forms.ToolStripButton();
            this.tsbItalic = new System.Windows.Forms.ToolStripButton();
            this.tsbUnderline = new System.Windows.Forms.ToolStripButton();
            this.tsbStrikethrough = new System.Windows.Forms.ToolStripButton();
            this.tsbSubscript = new System.Windows.Forms.ToolStripButton();
            this.tsbSuperscript = new System.Windows.Forms.ToolStripButton();
            this.tsbFontColor = new System.Windows.Forms.ToolStripButton();
            this.tsbFontSize = new System.Windows.Forms.ToolStripDropDownButton();
            this.xToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.xToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.xToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.xToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.xToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbFont = new System.Windows.Forms.ToolStripSplitButton();
            this.comicSansMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timesNewRomanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arialBlackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lucidaSansUnicodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tahomaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verdanaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.courierNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lucidaConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbAlignRight = new System.Windows.Forms.ToolStripButton();
            this.tsbAlignJustify = new System.Windows.Forms.ToolStripButton();
            this.tsbAlignCenter = new System.Windows.Forms.ToolStripButton();
            this.tsbIncreaseIndent = new System.Windows.Forms.ToolStripButton();
            this.tsbDecreaseIndent = new System.Windows.Forms.ToolStripButton();
            this.tsbRemoveFormatting = new System.Windows.Forms.ToolStripButton();
            this.tsbInsertLink = new System.Windows.Forms.ToolStripButton();
            this.tsbRemoveLink = new System.Windows.Forms.ToolStripButton();
            this.webBrowser1 = new mshtml.HtmlEditBox();
            this.flpSendEmail = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnInsertTemplate = new System.Windows.Forms.Button();
            this.tsbTable = new System.Windows.Forms.ToolStripButton();
            this.tsbBlockQuote = new System.Windows.Forms.ToolStripButton();
            this.tsbImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.flpEmail.SuspendLayout();
            this.pnlFrom.SuspendLayout();
            this.pnlTo.SuspendLayout();
            this.pnlCc.SuspendLayout();
            this.pnlBcc.SuspendLayout();
            this.pnlSubject.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.flpSendEmail.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(3, 4);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new System.Drawing.Point(72, 2);
            this.txtFrom.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(535, 20);
            this.txtFrom.TabIndex = 3;
            // 
            // btnAttach
            // 
            this.btnAttach.Location = new System.Drawing.Point(84, 4);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(75, 23);
            this.btnAttach.TabIndex = 1;
            this.btnAttach.Text = "Attach";
            this.btnAttach.UseVisualStyleBackColor = true;
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            // 
            // btnAddBcc
            // 
            this.btnAddBcc.Location = new System.Drawing.Point(165, 4);
            this.btnAddBcc.Name = "btnAddBcc";
            this.btnAddBcc.Size = new System.Drawing.Size(105, 23);
            this.btnAddBcc.TabIndex = 2;
            this.btnAddBcc.Text = "Add Bcc";
            this.btnAddBcc.UseVisualStyleBackColor = true;
            this.btnAddBcc.Click += new System.EventHandler(this.btnAddBcc_Click);
            // 
            // flpEmail
            // 
            this.flpEmail.AutoSize = true;
            this.flpEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpEmail.Controls.Add(this.pnlFrom);
            this.flpEmail.Controls.Add(this.pnlTo);
            this.flpEmail.Controls.Add(this.pnlCc);
            this.flpEmail.Controls.Add(this.pnlBcc);
            this.flpEmail.Controls.Add(this.pnlSubject);
            this.flpEmail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpEmail.Location = new System.Drawing.Point(3, 40);
            this.flpEmail.Name = "flpEmail";
            this.flpEmail.Size = new System.Drawing.Size(623, 160);
            this.flpEmail.TabIndex = 18;
            this.flpEmail.WrapContents = false;
            // 
            // pnlFrom
            // 
            this.pnlFrom.Controls.Add(this.txtFrom);
            this.pnlFrom.Controls.Add(this.lblFrom);
            this.pnlFrom.Location = new System.Drawing.Point(3, 3);
            this.pnlFrom.Name = "pnlFrom";
            this.pnlFrom.Size = new System.Drawing.Size(617, 26);
            this.pnlFrom.TabIndex = 20;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(5, 5);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(30, 13);
            this.lblFrom.TabIndex = 19;
            this.lblFrom.Text = "From";
            // 
            // pnlTo
            // 
            this.pnlTo.Controls.Add(this.txtTo);
            this.pnlTo.Controls.Add(this.lblTo);
            this.pnlTo.Location = new System.Drawing.Point(3, 35);
            this.pnlTo.Name = "pnlTo";
            this.pnlTo.Size = new System.Drawing.Size(617, 26);
            this.pnlTo.TabIndex = 21;
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(72, 2);
            this.txtTo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(535, 20);
            this.txtTo.TabIndex = 4;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTo.Location = new System.Drawing.Point(5, 7);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(22, 13);
            this.lblTo.TabIndex = 19;
            this.lblTo.Text = "To";
            // 
            // pnlCc
            // 
            this.pnlCc.Controls.Add(this.txtCc);
            this.pnlCc.Controls.Add(this.lblCc);
            this.pnlCc.Location = new System.Drawing.Point(3, 67);
            this.pnlCc.Name = "pnlCc";
            this.pnlCc.Size = new System.Drawing.Size(617, 26);
            this.pnlCc.TabIndex = 22;
            // 
            // txtCc
            // 
            this.txtCc.Location = new System.Drawing.Point(72, 3);
            this.txtCc.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.txtCc.Name = "txtCc";
            this.txtCc.Size = new System.Drawing.Size(535, 20);
            this.txtCc.TabIndex = 5;
            // 
            // lblCc
            // 
            this.lblCc.AutoSize = true;
            this.lblCc.Location = new System.Drawing.Point(5, 7);
            this.lblCc.Name = "lblCc";
            this.lblCc.Size = new System.Drawing.Size(20, 13);
            this.lblCc.TabIndex = 19;
            this.lblCc.Text = "Cc";
            // 
            // pnlBcc
            // 
            this.pnlBcc.Controls.Add(this.txtBcc);
            this.pnlBcc.Controls.Add(this.lblBcc);
            this.pnlBcc.Location = new System.Drawing.Point(3, 99);
            this.pnlBcc.Name = "pnlBcc";
            this.pnlBcc.Size = new System.Drawing.Size(617, 26);
            this.pnlBcc.TabIndex = 23;
            this.pnlBcc.Visible = false;
            // 
            // txtBcc
            // 
            this.txtBcc.Location = new System.Drawing.Point(72, 3);
            this.txtBcc.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.txtBcc.Name = "txtBcc";
            this.txtBcc.Size = new System.Drawing.Size(535, 20);
            this.txtBcc.TabIndex = 6;
            // 
            // lblBcc
            // 
            this.lblBcc.AutoSize = true;
            this.lblBcc.Location = new System.Drawing.Point(5, 7);
            this.lblBcc.Name = "lblBcc";
            this.lblBcc.Size = new System.Drawing.Size(26, 13);
            this.lblBcc.TabIndex = 19;
            this.lblBcc.Text = "Bcc";
            // 
            // pnlSubject
            // 
            this.pnlSubject.Controls.Add(this.txtSubject);
            this.pnlSubject.Controls.Add(this.lblSubject);
            this.pnlSubject.Location = new System.Drawing.Point(3, 131);
            this.pnlSubject.Name = "pnlSubject";
            this.pnlSubject.Size = new System.Drawing.Size(617, 26);
            this.pnlSubject.TabIndex = 24;
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(72, 4);
            this.txtSubject.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(535, 20);
            this.txtSubject.TabIndex = 7;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSubject.Location = new System.Drawing.Point(5, 7);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(50, 13);
            this.lblSubject.TabIndex = 19;
            this.lblSubject.Text = "Subject";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBold,
            this.tsbItalic,
            this.tsbUnderline,
            this.tsbStrikethrough,
            this.tsbSubscript,
            this.tsbSuperscript,
            this.tsbFontColor,
            this.tsbFontSize,
            this.tsbFont,
            this.tsbAlignLeft,
            this.tsbAlignRight,
            this.tsbAlignJustify,
            this.tsbAlignCenter,
            this.tsbIncreaseIndent,
            this.tsbDecreaseIndent,
            this.tsbRemoveFormatting,
            this.tsbInsertLink,
            this.tsbRemoveLink,
            this.tsbTable,
            this.tsbBlockQuote,
            this.tsbImage,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 203);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(533, 25);
            this.toolStrip1.TabIndex = 21;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbBold
            // 
            this.tsbBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBold.Image = ((System.Drawing.Image)(resources.GetObject("tsbBold.Image")));
            this.tsbBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBold.Name = "tsbBold";
            this.tsbBold.Size = new System.Drawing.Size(23, 22);
            this.tsbBold.Text = "toolStripButton1";
            this.tsbBold.ToolTipText = "Bold";
            this.tsbBold.Click += new System.EventHandler(this.tsbBold_Click_1);
            // 
            // tsbItalic
            // 
            this.tsbItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbItalic.Image = ((System.Drawing.Image)(resources.GetObject("tsbItalic.Image")));
            this.tsbItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbItalic.Name = "tsbItalic";
            this.tsbItalic.Size = new System.Drawing.Size(23, 22);
            this.tsbItalic.Text = "toolStripButton2";
            this.tsbItalic.ToolTipText = "Italic";
            this.tsbItalic.Click += new System.EventHandler(this.tsbItalic_Click_1);
            // 
            // tsbUnderline
            // 
            this.tsbUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUnderline.Image = ((System.Drawing.Image)(resources.GetObject("tsbUnderline.Image")));
            this.tsbUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnderline.Name = "tsbUnderline";
            this.tsbUnderline.Size = new System.Drawing.Size(23, 22);
            this.tsbUnderline.Text = "toolStripButton3";
            this.tsbUnderline.ToolTipText = "Underline";
            this.tsbUnderline.Click += new System.EventHandler(this.tsbUnderline_Click_1);
            // 
            // tsbStrikethrough
            // 
            this.tsbStrikethrough.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStrikethrough.Image = ((System.Drawing.Image)(resources.GetObject("tsbStrikethrough.Image")));
            this.tsbStrikethrough.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStrikethrough.Name = "tsbStrikethrough";
            this.tsbStrikethrough.Size = new System.Drawing.Size(23, 22);
            this.tsbStrikethrough.Text = "toolStripButton4";
            this.tsbStrikethrough.ToolTipText = "Strikethrough";
            this.tsbStrikethrough.Click += new System.EventHandler(this.tsbStrikethrough_Click_1);
            // 
            // tsbSubscript
            // 
            this.tsbSubscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSubscript.Image = ((System.Drawing.Image)(resources.GetObject("tsbSubscript.Image")));
            this.tsbSubscript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSubscript.Name = "tsbSubscript";
            this.tsbSubscript.Size = new System.Drawing.Size(23, 22);
            this.tsbSubscript.Text = "toolStripButton5";
            this.tsbSubscript.ToolTipText = "Subscript";
            this.tsbSubscript.Click += new System.EventHandler(this.tsbSubscript_Click_1);
            // 
            // tsbSuperscript
            // 
            this.tsbSuperscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSuperscript.Image = ((System.Drawing.Image)(resources.GetObject("tsbSuperscript.Image")));
            this.tsbSuperscript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSuperscript.Name = "tsbSuperscript";
            this.tsbSuperscript.Size = new System.Drawing.Size(23, 22);
            this.tsbSuperscript.Text = "toolStripButton6";
            this.tsbSuperscript.ToolTipText = "Superscript";
            this.tsbSuperscript.Click += new System.EventHandler(this.tsbSuperscript_Click_1);
            // 
            // tsbFontColor
            // 
            this.tsbFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFontColor.Image = ((System.Drawing.Image)(resources.GetObject("tsbFontColor.Image")));
            this.tsbFontColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFontColor.Name = "tsbFontColor";
            this.tsbFontColor.Size = new System.Drawing.Size(23, 22);
            this.tsbFontColor.Text = "toolStripButton7";
            this.tsbFontColor.ToolTipText = "Font Color";
            this.tsbFontColor.Click += new System.EventHandler(this.tsbFontColor_Click_1);
            // 
            // tsbFontSize
            // 
            this.tsbFontSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFontSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xToolStripMenuItem,
            this.xToolStripMenuItem1,
            this.xToolStripMenuItem2,
            this.xToolStripMenuItem3,
            this.xToolStripMenuItem4,
            this.xToolStripMenuItem5});
            this.tsbFontSize.Image = ((System.Drawing.Image)(resources.GetObject("tsbFontSize.Image")));
            this.tsbFontSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFontSize.Name = "tsbFontSize";
            this.tsbFontSize.Size = new System.Drawing.Size(29, 22);
            this.tsbFontSize.Text = "toolStripDropDownButton1";
            this.tsbFontSize.ToolTipText = "Font Size";
            this.tsbFontSize.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsbFontSize_DropDownItemClicked);
            // 
            // xToolStripMenuItem
            // 
            this.xToolStripMenuItem.Name = "xToolStripMenuItem";
            this.xToolStripMenuItem.Size = new System.Drawing.Size(87, 22);
            this.xToolStripMenuItem.Text = "1X";
            // 
            // xToolStripMenuItem1
            // 
            this.xToolStripMenuItem1.Name = "xToolStripMenuItem1";
            this.xToolStripMenuItem1.Size = new System.Drawing.Size(87, 22);
            this.xToolStripMenuItem1.Text = "2X";
            // 
            // xToolStripMenuItem2
            // 
            this.xToolStripMenuItem2.Name = "xToolStripMenuItem2";
            this.xToolStripMenuItem2.Size = new System.Drawing.Size(87, 22);
            this.xToolStripMenuItem2.Text = "3X";
            // 
            // xToolStripMenuItem3
            // 
            this.xToolStripMenuItem3.Name = "xToolStripMenuItem3";
            this.xToolStripMenuItem3.Size = new System.Drawing.Size(87, 22);
            this.xToolStripMenuItem3.Text = "4X";
            // 
            // xToolStripMenuItem4
            // 
            this.xToolStripMenuItem4.Name = "xToolStripMenuItem4";
            this.xToolStripMenuItem4.Size = new System.Drawing.Size(87, 22);
            this.xToolStripMenuItem4.Text = "5X";
            // 
            // xToolStripMenuItem5
            // 
            this.xToolStripMenuItem5.Name = "xToolStripMenuItem5";
            this.xToolStripMenuItem5.Size = new System.Drawing.Size(87, 22);
            this.xToolStripMenuItem5.Text = "6X";
            // 
            // tsbFont
            // 
            this.tsbFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.comicSansMSToolStripMenuItem,
            this.timesNewRomanToolStripMenuItem,
            this.arialToolStripMenuItem,
            this.arialBlackToolStripMenuItem,
            this.impactToolStripMenuItem,
            this.lucidaSansUnicodeToolStripMenuItem,
            this.tahomaToolStripMenuItem,
            this.verdanaToolStripMenuItem,
            this.courierNewToolStripMenuItem,
            this.lucidaConsoleToolStripMenuItem});
            this.tsbFont.Image = ((System.Drawing.Image)(resources.GetObject("tsbFont.Image")));
            this.tsbFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFont.Name = "tsbFont";
            this.tsbFont.Size = new System.Drawing.Size(32, 22);
            this.tsbFont.Text = "toolStripButton9";
            this.tsbFont.ToolTipText = "Font Name";
            this.tsbFont.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsbFont_DropDownItemClicked);
            // 
            // comicSansMSToolStripMenuItem
            // 
            this.comicSansMSToolStripMenuItem.Name = "comicSansMSToolStripMenuItem";
            this.comicSansMSToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.comicSansMSToolStripMenuItem.Text = "Comic Sans MS";
            // 
            // timesNewRomanToolStripMenuItem
            // 
            this.timesNewRomanToolStripMenuItem.Name = "timesNewRomanToolStripMenuItem";
            this.timesNewRomanToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.timesNewRomanToolStripMenuItem.Text = "Times New Roman";
            // 
            // arialToolStripMenuItem
            // 
            this.arialToolStripMenuItem.Name = "arialToolStripMenuItem";
            this.arialToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.arialToolStripMenuItem.Text = "Arial";
            // 
            // arialBlackToolStripMenuItem
            // 
            this.arialBlackToolStripMenuItem.Name = "arialBlackToolStripMenuItem";
            this.arialBlackToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.arialBlackToolStripMenuItem.Text = "Arial Black";
            // 
            // impactToolStripMenuItem
            // 
            this.impactToolStripMenuItem.Name = "impactToolStripMenuItem";
            this.impactToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.impactToolStripMenuItem.Text = "Impact";
            // 
            // lucidaSansUnicodeToolStripMenuItem
            // 
            this.lucidaSansUnicodeToolStripMenuItem.Name = "lucidaSansUnicodeToolStripMenuItem";
            this.lucidaSansUnicodeToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.lucidaSansUnicodeToolStripMenuItem.Text = "Lucida Sans Unicode";
            // 
            // tahomaToolStripMenuItem
            // 
            this.tahomaToolStripMenuItem.Name = "tahomaToolStripMenuItem";
            this.tahomaToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.tahomaToolStripMenuItem.Text = "Tahoma";
            // 
            // verdanaToolStripMenuItem
            // 
            this.verdanaToolStripMenuItem.Name = "verdanaToolStripMenuItem";
            this.verdanaToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.verdanaToolStripMenuItem.Text = "Verdana";
            // 
            // courierNewToolStripMenuItem
            // 
            this.courierNewToolStripMenuItem.Name = "courierNewToolStripMenuItem";
            this.courierNewToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.courierNewToolStripMenuItem.Text = "Courier New";
            // 
            // lucidaConsoleToolStripMenuItem
            // 
            this.lucidaConsoleToolStripMenuItem.Name = "lucidaConsoleToolStripMenuItem";
            this.lucidaConsoleToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.lucidaConsoleToolStripMenuItem.Text = "Lucida Console";
            // 
            // tsbAlignLeft
            // 
            this.tsbAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlignLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsbAlignLeft.Image")));
            this.tsbAlignLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAlignLeft.Name = "tsbAlignLeft";
            this.tsbAlignLeft.Size = new System.Drawing.Size(23, 22);
            this.tsbAlignLeft.Text = "toolStripButton11";
            this.tsbAlignLeft.ToolTipText = "Align Left";
            this.tsbAlignLeft.Click += new System.EventHandler(this.tsbAlignLeft_Click_1);
            // 
            // tsbAlignRight
            // 
            this.tsbAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlignRight.Image = ((System.Drawing.Image)(resources.GetObject("tsbAlignRight.Image")));
            this.tsbAlignRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAlignRight.Name = "tsbAlignRight";
            this.tsbAlignRight.Size = new System.Drawing.Size(23, 22);
            this.tsbAlignRight.Text = "toolStripButton12";
            this.tsbAlignRight.ToolTipText = "Align Right";
            this.tsbAlignRight.Click += new System.EventHandler(this.tsbAlignRight_Click_1);
            // 
            // tsbAlignJustify
            // 
            this.tsbAlignJustify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlignJustify.Image = ((System.Drawing.Image)(resources.GetObject("tsbAlignJustify.Image")));
            this.tsbAlignJustify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAlignJustify.Name = "tsbAlignJustify";
            this.tsbAlignJustify.Size = new System.Drawing.Size(23, 22);
            this.tsbAlignJustify.Text = "toolStripButton13";
            this.tsbAlignJustify.ToolTipText = "Align Justify";
            this.tsbAlignJustify.Click += new System.EventHandler(this.tsbAlignJustify_Click_1);
            // 
            // tsbAlignCenter
            // 
            this.tsbAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlignCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsbAlignCenter.Image")));
            this.tsbAlignCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAlignCenter.Name = "tsbAlignCenter";
            this.tsbAlignCenter.Size = new System.Drawing.Size(23, 22);
            this.tsbAlignCenter.Text = "toolStripButton14";
            this.tsbAlignCenter.ToolTipText = "Align Center";
            this.tsbAlignCenter.Click += new System.EventHandler(this.tsbAlignCenter_Click_1);
            // 
            // tsbIncreaseIndent
            // 
            this.tsbIncreaseIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbIncreaseIndent.Image = ((System.Drawing.Image)(resources.GetObject("tsbIncreaseIndent.Image")));
            this.tsbIncreaseIndent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIncreaseIndent.Name = "tsbIncreaseIndent";
            this.tsbIncreaseIndent.Size = new System.Drawing.Size(23, 22);
            this.tsbIncreaseIndent.Text = "Increase Indent";
            this.tsbIncreaseIndent.Click += new System.EventHandler(this.tsbIncreaseIndent_Click);
            // 
            // tsbDecreaseIndent
            // 
            this.tsbDecreaseIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDecreaseIndent.Image = ((System.Drawing.Image)(resources.GetObject("tsbDecreaseIndent.Image")));
            this.tsbDecreaseIndent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDecreaseIndent.Name = "tsbDecreaseIndent";
            this.tsbDecreaseIndent.Size = new System.Drawing.Size(23, 22);
            this.tsbDecreaseIndent.Text = "Decrease Indent";
            this.tsbDecreaseIndent.Click += new System.EventHandler(this.tsbDecreaseIndent_Click_1);
            // 
            // tsbRemoveFormatting
            // 
            this.tsbRemoveFormatting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRemoveFormatting.Image = ((System.Drawing.Image)(resources.GetObject("tsbRemoveFormatting.Image")));
            this.tsbRemoveFormatting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveFormatting.Name = "tsbRemoveFormatting";
            this.tsbRemoveFormatting.Size = new System.Drawing.Size(23, 22);
            this.tsbRemoveFormatting.Text = "Remove Format";
            this.tsbRemoveFormatting.Click += new System.EventHandler(this.tsbRemoveFormatting_Click_1);
            // 
            // tsbInsertLink
            // 
            this.tsbInsertLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertLink.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertLink.Image")));
            this.tsbInsertLink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsertLink.Name = "tsbInsertLink";
            this.tsbInsertLink.Size = new System.Drawing.Size(23, 22);
            this.tsbInsertLink.Text = "Insert Link";
            this.tsbInsertLink.Click += new System.EventHandler(this.tsbInsertLink_Click);
            // 
            // tsbRemoveLink
            // 
            this.tsbRemoveLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRemoveLink.Image = ((System.Drawing.Image)(resources.GetObject("tsbRemoveLink.Image")));
            this.tsbRemoveLink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveLink.Name = "tsbRemoveLink";
            this.tsbRemoveLink.Size = new System.Drawing.Size(23, 22);
            this.tsbRemoveLink.Text = "toolStripButton20";
            this.tsbRemoveLink.ToolTipText = "Remove Link";
            this.tsbRemoveLink.Click += new System.EventHandler(this.tsbRemoveLink_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(7, 243);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(744, 394);
            this.webBrowser1.TabIndex = 23;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted_1);
            // 
            // flpSendEmail
            // 
            this.flpSendEmail.AutoScroll = true;
            this.flpSendEmail.AutoSize = true;
            this.flpSendEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpSendEmail.Controls.Add(this.pnlButtons);
            this.flpSendEmail.Controls.Add(this.flpEmail);
            this.flpSendEmail.Controls.Add(this.toolStrip1);
            this.flpSendEmail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSendEmail.Location = new System.Drawing.Point(0, 0);
            this.flpSendEmail.Name = "flpSendEmail";
            this.flpSendEmail.Size = new System.Drawing.Size(629, 228);
            this.flpSendEmail.TabIndex = 24;
            this.flpSendEmail.WrapContents = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSend);
            this.pnlButtons.Controls.Add(this.btnAttach);
            this.pnlButtons.Controls.Add(this.btnAddBcc);
            this.pnlButtons.Location = new System.Drawing.Point(3, 3);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(285, 31);
            this.pnlButtons.TabIndex = 25;
            // 
            // btnInsertTemplate
            // 
            this.btnInsertTemplate.Location = new System.Drawing.Point(646, 214);
            this.btnInsertTemplate.Name = "btnInsertTemplate";
            this.btnInsertTemplate.Size = new System.Drawing.Size(93, 23);
            this.btnInsertTemplate.TabIndex = 25;
            this.btnInsertTemplate.Text = "Insert Contents";
            this.btnInsertTemplate.UseVisualStyleBackColor = true;
            this.btnInsertTemplate.Click += new System.EventHandler(this.btnInsertTemplate_Click);
            // 
            // tsbTable
            // 
            this.tsbTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTable.Image = ((System.Drawing.Image)(resources.GetObject("tsbTable.Image")));
            this.tsbTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTable.Name = "tsbTable";
            this.tsbTable.Size = new System.Drawing.Size(23, 22);
            this.tsbTable.Text = "toolStripButton1";
            this.tsbTable.ToolTipText = "Insert Table";
            this.tsbTable.Click += new System.EventHandler(this.tsbTable_Click);
            // 
            // tsbBlockQuote
            // 
            this.tsbBlockQuote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBlockQuote.Image = ((System.Drawing.Image)(resources.GetObject("tsbBlockQuote.Image")));
            this.tsbBlockQuote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBlockQuote.Name = "tsbBlockQuote";
            this.tsbBlockQuote.Size = new System.Drawing.Size(23, 22);
            this.tsbBlockQuote.Text = "toolStripButton1";
            this.tsbBlockQuote.ToolTipText = "Insert Block Quote";
            this.tsbBlockQuote.Click += new System.EventHandler(this.tsbBlockQuote_Click);
            // 
            // tsbImage
            // 
            this.tsbImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbImage.Image = ((System.Drawing.Image)(resources.GetObject("tsbImage.Image")));
            this.tsbImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImage.Name = "tsbImage";
            this.tsbImage.Size = new System.Drawing.Size(23, 22);
            this.tsbImage.Text = "toolStripButton2";
            this.tsbImage.ToolTipText = "Insert Image";
            this.tsbImage.Click += new System.EventHandler(this.tsbImage_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.ToolTipText = "Insert Horizontal Rule";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // frmEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(818, 588);
            this.Controls.Add(this.btnInsertTemplate);
            this.Controls.Add(this.flpSendEmail);
            this.Controls.Add(this.webBrowser1);
            this.Name = "frmEmail";
            this.Text = "Send Email";
            this.Load += new System.EventHandler(this.frmEmail_Load);
            this.flpEmail.ResumeLayout(false);
            this.pnlFrom.ResumeLayout(false);
            this.pnlFrom.PerformLayout();
            this.pnlTo.ResumeLayout(false);
            this.pnlTo.PerformLayout();
            this.pnlCc.ResumeLayout(false);
            this.pnlCc.PerformLayout();
            this.pnlBcc.ResumeLayout(false);
            this.pnlBcc.PerformLayout();
            this.pnlSubject.ResumeLayout(false);
            this.pnlSubject.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.flpSendEmail.ResumeLayout(false);
            this.flpSendEmail.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.TextBox txtFrom;
        private System.Windows.Forms.Button btnAttach;
        private System.Windows.Forms.Button btnAddBcc;
        private System.Windows.Forms.FlowLayoutPanel flpEmail;
        private System.Windows.Forms.Panel pnlFrom;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Panel pnlTo;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Panel pnlCc;
        private System.Windows.Forms.TextBox txtCc;
        private System.Windows.Forms.Label lblCc;
        private System.Windows.Forms.Panel pnlBcc;
        private System.Windows.Forms.TextBox txtBcc;
        private System.Windows.Forms.Label lblBcc;
        private System.Windows.Forms.Panel pnlSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbBold;
        private System.Windows.Forms.ToolStripButton tsbItalic;
        private System.Windows.Forms.ToolStripButton tsbUnderline;
        private System.Windows.Forms.ToolStripButton tsbStrikethrough;
        private System.Windows.Forms.ToolStripButton tsbSubscript;
        private System.Windows.Forms.ToolStripButton tsbSuperscript;
        private System.Windows.Forms.ToolStripButton tsbFontColor;
        private System.Windows.Forms.ToolStripDropDownButton tsbFontSize;
        private System.Windows.Forms.ToolStripMenuItem xToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem xToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem xToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem xToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem xToolStripMenuItem5;
        private System.Windows.Forms.ToolStripSplitButton tsbFont;
        private System.Windows.Forms.ToolStripMenuItem comicSansMSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timesNewRomanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arialBlackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem impactToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lucidaSansUnicodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tahomaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verdanaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem courierNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lucidaConsoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbAlignLeft;
        private System.Windows.Forms.ToolStripButton tsbAlignRight;
        private System.Windows.Forms.ToolStripButton tsbAlignJustify;
        private System.Windows.Forms.ToolStripButton tsbAlignCenter;
        private System.Windows.Forms.ToolStripButton tsbIncreaseIndent;
        private System.Windows.Forms.ToolStripButton tsbDecreaseIndent;
        private System.Windows.Forms.ToolStripButton tsbRemoveFormatting;
        private System.Windows.Forms.ToolStripButton tsbInsertLink;
        private System.Windows.Forms.ToolStripButton tsbRemoveLink;
        private mshtml.HtmlEditBox webBrowser1;
        private System.Windows.Forms.FlowLayoutPanel flpSendEmail;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnInsertTemplate;
        private System.Windows.Forms.ToolStripButton tsbTable;
        private System.Windows.Forms.ToolStripButton tsbBlockQuote;
        private System.Windows.Forms.ToolStripButton tsbImage;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
