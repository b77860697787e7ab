namespace CrmDemo
{
    partial class frmCRM
    {
        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            lblLastPaymentMinus.Location = new System.Drawing.Point(714, 119);
            lblLastPaymentMinus.Name = "lblLastPaymentMinus";
            lblLastPaymentMinus.Size = new System.Drawing.Size(23, 17);
            lblLastPaymentMinus.TabIndex = 18;
            lblLastPaymentMinus.Text = "(-)";
            // 
            // txtRefundAmount
            // 
            txtRefundAmount.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            txtRefundAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtRefundAmount.Location = new System.Drawing.Point(737, 167);
            txtRefundAmount.Name = "txtRefundAmount";
            txtRefundAmount.ReadOnly = true;
            txtRefundAmount.Size = new System.Drawing.Size(194, 20);
            txtRefundAmount.TabIndex = 17;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(574, 167);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(140, 15);
            label4.TabIndex = 16;
            label4.Text = "Last Refund Amount:";
            // 
            // txtBalanceDue
            // 
            txtBalanceDue.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            txtBalanceDue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtBalanceDue.Location = new System.Drawing.Point(737, 191);
            txtBalanceDue.Name = "txtBalanceDue";
            txtBalanceDue.ReadOnly = true;
            txtBalanceDue.Size = new System.Drawing.Size(194, 20);
            txtBalanceDue.TabIndex = 15;
            // 
            // lblBalanceDue
            // 
            lblBalanceDue.AutoSize = true;
            lblBalanceDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBalanceDue.Location = new System.Drawing.Point(631, 191);
            lblBalanceDue.Name = "lblBalanceDue";
            lblBalanceDue.Size = new System.Drawing.Size(93, 15);
            lblBalanceDue.TabIndex = 14;
            lblBalanceDue.Text = "Balance Due:";
            // 
            // txtTotalPaymentsMade
            // 
            txtTotalPaymentsMade.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            txtTotalPaymentsMade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtTotalPaymentsMade.Location = new System.Drawing.Point(737, 143);
            txtTotalPaymentsMade.Name = "txtTotalPaymentsMade";
            txtTotalPaymentsMade.ReadOnly = true;
            txtTotalPaymentsMade.Size = new System.Drawing.Size(194, 20);
            txtTotalPaymentsMade.TabIndex = 13;
            // 
            // lblTotalPaymentsMade
            // 
            lblTotalPaymentsMade.AutoSize = true;
            lblTotalPaymentsMade.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTotalPaymentsMade.Location = new System.Drawing.Point(565, 144);
            lblTotalPaymentsMade.Name = "lblTotalPaymentsMade";
            lblTotalPaymentsMade.Size = new System.Drawing.Size(149, 15);
            lblTotalPaymentsMade.TabIndex = 12;
            lblTotalPaymentsMade.Text = "Total Payments Made:";
            // 
            // txtLastPaymentMade
            // 
            txtLastPaymentMade.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            txtLastPaymentMade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtLastPaymentMade.Location = new System.Drawing.Point(737, 119);
            txtLastPaymentMade.Name = "txtLastPaymentMade";
            txtLastPaymentMade.ReadOnly = true;
            txtLastPaymentMade.Size = new System.Drawing.Size(194, 20);
            txtLastPaymentMade.TabIndex = 11;
            // 
            // lblLastPaymentMade
            // 
            lblLastPaymentMade.AutoSize = true;
            lblLastPaymentMade.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLastPaymentMade.Location = new System.Drawing.Point(579, 120);
            lblLastPaymentMade.Name = "lblLastPaymentMade";
            lblLastPaymentMade.Size = new System.Drawing.Size(137, 15);
            lblLastPaymentMade.TabIndex = 10;
            lblLastPaymentMade.Text = "Last Payment Made:";
            // 
            // txtGrandTotal
            // 
            txtGrandTotal.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            txtGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtGrandTotal.Location = new System.Drawing.Point(737, 95);
            txtGrandTotal.Name = "txtGrandTotal";
            txtGrandTotal.ReadOnly = true;
            txtGrandTotal.Size = new System.Drawing.Size(194, 20);
            txtGrandTotal.TabIndex = 9;
            // 
            // lblGrandTotal
            // 
            lblGrandTotal.AutoSize = true;
            lblGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGrandTotal.Location = new System.Drawing.Point(637, 95);
            lblGrandTotal.Name = "lblGrandTotal";
            lblGrandTotal.Size = new System.Drawing.Size(86, 15);
            lblGrandTotal.TabIndex = 8;
            lblGrandTotal.Text = "Grand Total:";
            // 
            // txtAdjustment
            // 
            txtAdjustment.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            txtAdjustment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtAdjustment.Location = new System.Drawing.Point(737, 72);
            txtAdjustment.Name = "txtAdjustment";
            txtAdjustment.ReadOnly = true;
            txtAdjustment.Size = new System.Drawing.Size(194, 20);
            txtAdjustment.TabIndex = 7;
            // 
            // lblAdjustment
            // 
            lblAdjustment.AutoSize = true;
            lblAdjustment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAdjustment.Location = new System.Drawing.Point(641, 72);
            lblAdjustment.Name = "lblAdjustment";
            lblAdjustment.Size = new System.Drawing.Size(82, 15);
            lblAdjustment.TabIndex = 6;
            lblAdjustment.Text = "Adjustment:";
            // 
            // txtTax
            // 
            txtTax.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            txtTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtTax.Location = new System.Drawing.Point(737, 49);
            txtTax.Name = "txtTax";
            txtTax.ReadOnly = true;
            txtTax.Size = new System.Drawing.Size(194, 20);
            txtTax.TabIndex = 5;
            // 
            // lblTax
            // 
            lblTax.AutoSize = true;
            lblTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTax.Location = new System.Drawing.Point(688, 49);
            lblTax.Name = "lblTax";
            lblTax.Size = new System.Drawing.Size(34, 15);
            lblTax.TabIndex = 4;
            lblTax.Text = "Tax:";
            // 
            // txtDiscount
            // 
            txtDiscount.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            txtDiscount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtDiscount.Location = new System.Drawing.Point(737, 26);
            txtDiscount.Name = "txtDiscount";
            txtDiscount.ReadOnly = true;
            txtDiscount.Size = new System.Drawing.Size(194, 20);
            txtDiscount.TabIndex = 3;
            // 
            // lblDiscount
            // 
            lblDiscount.AutoSize = true;
            lblDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDiscount.Location = new System.Drawing.Point(657, 26);
            lblDiscount.Name = "lblDiscount";
            lblDiscount.Size = new System.Drawing.Size(67, 15);
            lblDiscount.TabIndex = 2;
            lblDiscount.Text = "Discount:";
            // 
            // txtSubTotal
            // 
            txtSubTotal.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            txtSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtSubTotal.Location = new System.Drawing.Point(737, 3);
            txtSubTotal.Name = "txtSubTotal";
            txtSubTotal.ReadOnly = true;
            txtSubTotal.Size = new System.Drawing.Size(194, 20);
            txtSubTotal.TabIndex = 1;
            // 
            // lblSubTotal
            // 
            lblSubTotal.AutoSize = true;
            lblSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSubTotal.Location = new System.Drawing.Point(650, 3);
            lblSubTotal.Name = "lblSubTotal";
            lblSubTotal.Size = new System.Drawing.Size(72, 15);
            lblSubTotal.TabIndex = 0;
            lblSubTotal.Text = "Sub Total:";
            // 
            // lblTermsAndConditions
            // 
            lblTermsAndConditions.AutoSize = true;
            lblTermsAndConditions.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTermsAndConditions.Location = new System.Drawing.Point(3, 1531);
            lblTermsAndConditions.Name = "lblTermsAndConditions";
            lblTermsAndConditions.Size = new System.Drawing.Size(180, 18);
            lblTermsAndConditions.TabIndex = 6;
            lblTermsAndConditions.Text = "Terms And Conditions:";
            // 
            // tlpTermsAndConditions
            // 
            tlpTermsAndConditions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpTermsAndConditions.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tlpTermsAndConditions.ColumnCount = 2;
            tlpTermsAndConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpTermsAndConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpTermsAndConditions.Location = new System.Drawing.Point(3, 1552);
            tlpTermsAndConditions.Name = "tlpTermsAndConditions";
            tlpTermsAndConditions.RowCount = 1;
            tlpTermsAndConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            tlpTermsAndConditions.Size = new System.Drawing.Size(947, 50);
            tlpTermsAndConditions.TabIndex = 5;
            tlpTermsAndConditions.MouseLeave += new System.EventHandler(tlpTermsAndConditions_MouseLeave);
            // 
            // lblSolutionInfo
            // 
            lblSolutionInfo.AutoSize = true;
            lblSolutionInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSolutionInfo.Location = new System.Drawing.Point(3, 1605);
            lblSolutionInfo.Name = "lblSolutionInfo";
            lblSolutionInfo.Size = new System.Drawing.Size(165, 18);
            lblSolutionInfo.TabIndex = 8;
            lblSolutionInfo.Text = "Solution Information:";
            // 
            // tlpSolutionInfo
            // 
            tlpSolutionInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpSolutionInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tlpSolutionInfo.ColumnCount = 2;
            tlpSolutionInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpSolutionInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpSolutionInfo.Location = new System.Drawing.Point(3, 1626);
            tlpSolutionInfo.Name = "tlpSolutionInfo";
            tlpSolutionInfo.RowCount = 2;
            tlpSolutionInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            tlpSolutionInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            tlpSolutionInfo.Size = new System.Drawing.Size(947, 73);
            tlpSolutionInfo.TabIndex = 7;
            tlpSolutionInfo.MouseLeave += new System.EventHandler(tlpSolutionInfo_MouseLeave);
            // 
            // lblCommentInfo
            // 
            lblCommentInfo.AutoSize = true;
            lblCommentInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCommentInfo.Location = new System.Drawing.Point(3, 1702);
            lblCommentInfo.Name = "lblCommentInfo";
            lblCommentInfo.Size = new System.Drawing.Size(176, 18);
            lblCommentInfo.TabIndex = 10;
            lblCommentInfo.Text = "Comment Information:";
            // 
            // tlpCommentInfo
            // 
            tlpCommentInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpCommentInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tlpCommentInfo.ColumnCount = 2;
            tlpCommentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpCommentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpCommentInfo.Location = new System.Drawing.Point(3, 1723);
            tlpCommentInfo.Name = "tlpCommentInfo";
            tlpCommentInfo.RowCount = 1;
            tlpCommentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 780F));
            tlpCommentInfo.Size = new System.Drawing.Size(947, 34);
            tlpCommentInfo.TabIndex = 9;
            tlpCommentInfo.MouseLeave += new System.EventHandler(tlpCommentInfo_MouseLeave);
            // 
            // flpNotes
            // 
            flpNotes.AutoSize = true;
            flpNotes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flpNotes.Controls.Add(lblNotesForThis);
            flpNotes.Controls.Add(flpNoteEdit);
            flpNotes.Controls.Add(flpNoteControlViewer);
            flpNotes.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flpNotes.Location = new System.Drawing.Point(3, 2876);
            flpNotes.Name = "flpNotes";
            flpNotes.Size = new System.Drawing.Size(623, 189);
            flpNotes.TabIndex = 4;
            flpNotes.WrapContents = false;
            // 
            // lblNotesForThis
            // 
            lblNotesForThis.AutoSize = true;
            lblNotesForThis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblNotesForThis.Location = new System.Drawing.Point(3, 0);
            lblNotesForThis.Name = "lblNotesForThis";
            lblNotesForThis.Size = new System.Drawing.Size(126, 17);
            lblNotesForThis.TabIndex = 0;
            lblNotesForThis.Text = "Notes for this ...";
            // 
            // flpNoteEdit
            // 
            flpNoteEdit.AutoSize = true;
            flpNoteEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flpNoteEdit.BackColor = System.Drawing.SystemColors.ControlLight;
            flpNoteEdit.Controls.Add(lblNoteContent);
            flpNoteEdit.Controls.Add(txtNoteContent);
            flpNoteEdit.Controls.Add(panelAddATitle);
            flpNoteEdit.Controls.Add(txtNoteTitle);
            flpNoteEdit.Controls.Add(panelSaveCancel);
            flpNoteEdit.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flpNoteEdit.Location = new System.Drawing.Point(3, 20);
            flpNoteEdit.Name = "flpNoteEdit";
            flpNoteEdit.Size = new System.Drawing.Size(617, 160);
            flpNoteEdit.TabIndex = 2;
            flpNoteEdit.WrapContents = false;
            // 
            // lblNoteContent
            // 
            lblNoteContent.AutoSize = true;
            lblNoteContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblNoteContent.Location = new System.Drawing.Point(8, 0);
            lblNoteContent.Margin = new System.Windows.Forms.Padding(8, 0, 3, 0);
            lblNoteContent.Name = "lblNoteContent";
            lblNoteContent.Size = new System.Drawing.Size(78, 15);
            lblNoteContent.TabIndex = 7;
            lblNoteContent.Text = "Note Content";
            // 
            // txtNoteContent
            // 
            txtNoteContent.Location = new System.Drawing.Point(8, 18);
            txtNoteContent.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            txtNoteContent.Multiline = true;
            txtNoteContent.Name = "txtNoteContent";
            txtNoteContent.Size = new System.Drawing.Size(606, 50);
            txtNoteContent.TabIndex = 6;
            txtNoteContent.Enter += new System.EventHandler(txtNoteContent_Enter);
            // 
            // panelAddATitle
            // 
            panelAddATitle.Controls.Add(lblAddaTitle);
            panelAddATitle.Controls.Add(lblNoteTitle);
            panelAddATitle.Location = new System.Drawing.Point(3, 74);
            panelAddATitle.Name = "panelAddATitle";
            panelAddATitle.Size = new System.Drawing.Size(92, 24);
            panelAddATitle.TabIndex = 13;
            panelAddATitle.Visible = false;
            // 
            // lblAddaTitle
            // 
            lblAddaTitle.AutoSize = true;
            lblAddaTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAddaTitle.Location = new System.Drawing.Point(27, 3);
            lblAddaTitle.Margin = new System.Windows.Forms.Padding(8, 0, 3, 0);
            lblAddaTitle.Name = "lblAddaTitle";
            lblAddaTitle.Size = new System.Drawing.Size(60, 15);
            lblAddaTitle.TabIndex = 12;
            lblAddaTitle.Text = "Add a title";
            lblAddaTitle.Visible = false;
            lblAddaTitle.Click += new System.EventHandler(lblAddaTitle_Click);
            // 
            // lblNoteTitle
            // 
            lblNoteTitle.AutoSize = true;
            lblNoteTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblNoteTitle.Location = new System.Drawing.Point(9, 3);
            lblNoteTitle.Margin = new System.Windows.Forms.Padding(8, 0, 3, 0);
            lblNoteTitle.Name = "lblNoteTitle";
            lblNoteTitle.Size = new System.Drawing.Size(59, 15);
            lblNoteTitle.TabIndex = 11;
            lblNoteTitle.Text = "Note Title";
            lblNoteTitle.Visible = false;
            // 
            // txtNoteTitle
            // 
            txtNoteTitle.Location = new System.Drawing.Point(8, 104);
            txtNoteTitle.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            txtNoteTitle.Name = "txtNoteTitle";
            txtNoteTitle.Size = new System.Drawing.Size(606, 20);
            txtNoteTitle.TabIndex = 8;
            txtNoteTitle.Visible = false;
            // 
            // panelSaveCancel
            // 
            panelSaveCancel.Controls.Add(btnSave);
            panelSaveCancel.Controls.Add(linkCancel);
            panelSaveCancel.Location = new System.Drawing.Point(8, 130);
            panelSaveCancel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            panelSaveCancel.Name = "panelSaveCancel";
            panelSaveCancel.Size = new System.Drawing.Size(200, 27);
            panelSaveCancel.TabIndex = 12;
            panelSaveCancel.Visible = false;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(6, 2);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(57, 23);
            btnSave.TabIndex = 9;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // linkCancel
            // 
            linkCancel.AutoSize = true;
            linkCancel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            linkCancel.Location = new System.Drawing.Point(100, 7);
            linkCancel.Name = "linkCancel";
            linkCancel.Size = new System.Drawing.Size(40, 13);
            linkCancel.TabIndex = 10;
            linkCancel.TabStop = true;
            linkCancel.Text = "Cancel";
            linkCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkCancel_LinkClicked);
            // 
            // flpNoteControlViewer
            // 
            flpNoteControlViewer.AutoSize = true;
            flpNoteControlViewer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flpNoteControlViewer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flpNoteControlViewer.Location = new System.Drawing.Point(3, 186);
            flpNoteControlViewer.Name = "flpNoteControlViewer";
            flpNoteControlViewer.Size = new System.Drawing.Size(0, 0);
            flpNoteControlViewer.TabIndex = 3;
            flpNoteControlViewer.WrapContents = false;
            // 
            // flpPaymentReceived
            // 
            flpPaymentReceived.Controls.Add(lblPaymentReceived);
            flpPaymentReceived.Controls.Add(dgvPaymentReceived);
            flpPaymentReceived.Controls.Add(flowLayoutPanel8);
            flpPaymentReceived.Location = new System.Drawing.Point(3, 3071);
            flpPaymentReceived.Name = "flpPaymentReceived";
            flpPaymentReceived.Size = new System.Drawing.Size(956, 168);
            flpPaymentReceived.TabIndex = 35;
            // 
            // lblPaymentReceived
            // 
            lblPaymentReceived.AutoSize = true;
            lblPaymentReceived.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPaymentReceived.Location = new System.Drawing.Point(3, 0);
            lblPaymentReceived.Name = "lblPaymentReceived";
            lblPaymentReceived.Size = new System.Drawing.Size(147, 18);
            lblPaymentReceived.TabIndex = 13;
            lblPaymentReceived.Text = "Payment Received";
            // 
            // dgvPaymentReceived
            // 
            dgvPaymentReceived.AllowUserToAddRows = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvPaymentReceived.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            dgvPaymentReceived.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPaymentReceived.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewLinkColumn54, dataGridViewLinkColumn55, colPrint, dataGridViewTextBoxColumn99, colInvoiceNumber, dataGridViewTextBoxColumn121, dataGridViewTextBoxColumn122, dataGridViewTextBoxColumn123, dataGridViewTextBoxColumn124, dataGridViewTextBoxColumn125 });
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvPaymentReceived.DefaultCellStyle = dataGridViewCellStyle6;
            dgvPaymentReceived.Location = new System.Drawing.Point(3, 21);
            dgvPaymentReceived.Name = "dgvPaymentReceived";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvPaymentReceived.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgvPaymentReceived.Size = new System.Drawing.Size(947, 114);
            dgvPaymentReceived.TabIndex = 14;
            dgvPaymentReceived.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvPaymentReceived_CellContentClick);
            // 
            // dataGridViewLinkColumn54
            // 
            dataGridViewLinkColumn54.HeaderText = "";
            dataGridViewLinkColumn54.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn54.Name = "dataGridViewLinkColumn54";
            dataGridViewLinkColumn54.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn54.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn54.Width = 50;
            // 
            // dataGridViewLinkColumn55
            // 
            dataGridViewLinkColumn55.HeaderText = "";
            dataGridViewLinkColumn55.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn55.Name = "dataGridViewLinkColumn55";
            dataGridViewLinkColumn55.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn55.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn55.Width = 60;
            // 
            // colPrint
            // 
            colPrint.HeaderText = "";
            colPrint.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            colPrint.Name = "colPrint";
            // 
            // dataGridViewTextBoxColumn99
            // 
            dataGridViewTextBoxColumn99.HeaderText = "Id";
            dataGridViewTextBoxColumn99.Name = "dataGridViewTextBoxColumn99";
            dataGridViewTextBoxColumn99.Visible = false;
            // 
            // colInvoiceNumber
            // 
            colInvoiceNumber.HeaderText = "Invoice Number";
            colInvoiceNumber.Name = "colInvoiceNumber";
            colInvoiceNumber.Visible = false;
            // 
            // dataGridViewTextBoxColumn121
            // 
            dataGridViewTextBoxColumn121.HeaderText = "Payment Date";
            dataGridViewTextBoxColumn121.Name = "dataGridViewTextBoxColumn121";
            // 
            // dataGridViewTextBoxColumn122
            // 
            dataGridViewTextBoxColumn122.HeaderText = "Payment #";
            dataGridViewTextBoxColumn122.Name = "dataGridViewTextBoxColumn122";
            dataGridViewTextBoxColumn122.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn122.Width = 95;
            // 
            // dataGridViewTextBoxColumn123
            // 
            dataGridViewTextBoxColumn123.HeaderText = "Reference #";
            dataGridViewTextBoxColumn123.Name = "dataGridViewTextBoxColumn123";
            dataGridViewTextBoxColumn123.Width = 150;
            // 
            // dataGridViewTextBoxColumn124
            // 
            dataGridViewTextBoxColumn124.HeaderText = "Payment Method";
            dataGridViewTextBoxColumn124.Name = "dataGridViewTextBoxColumn124";
            dataGridViewTextBoxColumn124.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn124.Width = 125;
            // 
            // dataGridViewTextBoxColumn125
            // 
            dataGridViewTextBoxColumn125.HeaderText = "Amount";
            dataGridViewTextBoxColumn125.Name = "dataGridViewTextBoxColumn125";
            dataGridViewTextBoxColumn125.Width = 120;
            // 
            // flowLayoutPanel8
            // 
            flowLayoutPanel8.BackColor = System.Drawing.SystemColors.Control;
            flowLayoutPanel8.Controls.Add(lblNoRecordPaymentReceived);
            flowLayoutPanel8.Location = new System.Drawing.Point(3, 139);
            flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            flowLayoutPanel8.Name = "flowLayoutPanel8";
            flowLayoutPanel8.Size = new System.Drawing.Size(947, 25);
            flowLayoutPanel8.TabIndex = 15;
            // 
            // lblNoRecordPaymentReceived
            // 
            lblNoRecordPaymentReceived.AutoSize = true;
            lblNoRecordPaymentReceived.Location = new System.Drawing.Point(3, 6);
            lblNoRecordPaymentReceived.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            lblNoRecordPaymentReceived.Name = "lblNoRecordPaymentReceived";
            lblNoRecordPaymentReceived.Size = new System.Drawing.Size(89, 13);
            lblNoRecordPaymentReceived.TabIndex = 3;
            lblNoRecordPaymentReceived.Text = "No records found";
            // 
            // flpRefundHistory
            // 
            flpRefundHistory.Controls.Add(lblRefundHistory);
            flpRefundHistory.Controls.Add(dgvRefundHistory);
            flpRefundHistory.Controls.Add(flowLayoutPanel28);
            flpRefundHistory.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flpRefundHistory.Location = new System.Drawing.Point(3, 3245);
            flpRefundHistory.Name = "flpRefundHistory";
            flpRefundHistory.Size = new System.Drawing.Size(956, 168);
            flpRefundHistory.TabIndex = 36;
            flpRefundHistory.WrapContents = false;
            // 
            // lblRefundHistory
            // 
            lblRefundHistory.AutoSize = true;
            lblRefundHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblRefundHistory.Location = new System.Drawing.Point(3, 0);
            lblRefundHistory.Name = "lblRefundHistory";
            lblRefundHistory.Size = new System.Drawing.Size(174, 18);
            lblRefundHistory.TabIndex = 16;
            lblRefundHistory.Text = "Issued Refund History";
            // 
            // dgvRefundHistory
            // 
            dgvRefundHistory.AllowUserToAddRows = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvRefundHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            dgvRefundHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvRefundHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewLinkColumn56, dataGridViewTextBoxColumn126, dataGridViewTextBoxColumn130, dataGridViewTextBoxColumn135, dataGridViewTextBoxColumn136, dataGridViewTextBoxColumn138, Column3, Column4 });
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvRefundHistory.DefaultCellStyle = dataGridViewCellStyle13;
            dgvRefundHistory.Location = new System.Drawing.Point(3, 21);
            dgvRefundHistory.Name = "dgvRefundHistory";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvRefundHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            dgvRefundHistory.Size = new System.Drawing.Size(947, 114);
            dgvRefundHistory.TabIndex = 17;
            dgvRefundHistory.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvRefundHistory_CellContentClick);
            // 
            // dataGridViewLinkColumn56
            // 
            dataGridViewLinkColumn56.HeaderText = "";
            dataGridViewLinkColumn56.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn56.Name = "dataGridViewLinkColumn56";
            dataGridViewLinkColumn56.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn56.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn56.Width = 50;
            // 
            // dataGridViewTextBoxColumn126
            // 
            dataGridViewTextBoxColumn126.HeaderText = "Id";
            dataGridViewTextBoxColumn126.Name = "dataGridViewTextBoxColumn126";
            dataGridViewTextBoxColumn126.Visible = false;
            // 
            // dataGridViewTextBoxColumn130
            // 
            dataGridViewTextBoxColumn130.HeaderText = "Invoice Number";
            dataGridViewTextBoxColumn130.Name = "dataGridViewTextBoxColumn130";
            dataGridViewTextBoxColumn130.Width = 120;
            // 
            // dataGridViewTextBoxColumn135
            // 
            dataGridViewTextBoxColumn135.HeaderText = "Refund Amount";
            dataGridViewTextBoxColumn135.Name = "dataGridViewTextBoxColumn135";
            dataGridViewTextBoxColumn135.Width = 120;
            // 
            // dataGridViewTextBoxColumn136
            // 
            dataGridViewTextBoxColumn136.HeaderText = "Date Refunded";
            dataGridViewTextBoxColumn136.Name = "dataGridViewTextBoxColumn136";
            dataGridViewTextBoxColumn136.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn136.Width = 120;
            // 
            // dataGridViewTextBoxColumn138
            // 
            dataGridViewTextBoxColumn138.HeaderText = "Payment Method";
            dataGridViewTextBoxColumn138.Name = "dataGridViewTextBoxColumn138";
            dataGridViewTextBoxColumn138.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn138.Width = 125;
            // 
            // Column3
            // 
            Column3.HeaderText = "Refunded By";
            Column3.Name = "Column3";
            Column3.Width = 120;
            // 
            // Column4
            // 
            Column4.HeaderText = "RefundedLineItemIds";
            Column4.Name = "Column4";
            Column4.Width = 150;
            // 
            // flowLayoutPanel28
            // 
            flowLayoutPanel28.BackColor = System.Drawing.SystemColors.Control;
            flowLayoutPanel28.Controls.Add(lblNoRecordRefundHistory);
            flowLayoutPanel28.Location = new System.Drawing.Point(3, 140);
            flowLayoutPanel28.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            flowLayoutPanel28.Name = "flowLayoutPanel28";
            flowLayoutPanel28.Size = new System.Drawing.Size(947, 25);
            flowLayoutPanel28.TabIndex = 18;
            // 
            // lblNoRecordRefundHistory
            // 
            lblNoRecordRefundHistory.AutoSize = true;
            lblNoRecordRefundHistory.Location = new System.Drawing.Point(3, 6);
            lblNoRecordRefundHistory.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            lblNoRecordRefundHistory.Name = "lblNoRecordRefundHistory";
            lblNoRecordRefundHistory.Size = new System.Drawing.Size(89, 13);
            lblNoRecordRefundHistory.TabIndex = 3;
            lblNoRecordRefundHistory.Text = "No records found";
            // 
            // flpExpenseHistory
            // 
            flpExpenseHistory.Controls.Add(label5);
            flpExpenseHistory.Controls.Add(dgvExpenseHistory);
            flpExpenseHistory.Controls.Add(flowLayoutPanel29);
            flpExpenseHistory.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flpExpenseHistory.Location = new System.Drawing.Point(3, 3419);
            flpExpenseHistory.Name = "flpExpenseHistory";
            flpExpenseHistory.Size = new System.Drawing.Size(956, 168);
            flpExpenseHistory.TabIndex = 38;
            flpExpenseHistory.WrapContents = false;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new System.Drawing.Point(3, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(131, 18);
            label5.TabIndex = 22;
            label5.Text = "Expense History";
            // 
            // dgvExpenseHistory
            // 
            dgvExpenseHistory.AllowUserToAddRows = false;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvExpenseHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            dgvExpenseHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvExpenseHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewTextBoxColumn139, dataGridViewTextBoxColumn146 });
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvExpenseHistory.DefaultCellStyle = dataGridViewCellStyle20;
            dgvExpenseHistory.Location = new System.Drawing.Point(3, 21);
            dgvExpenseHistory.Name = "dgvExpenseHistory";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvExpenseHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            dgvExpenseHistory.Size = new System.Drawing.Size(947, 114);
            dgvExpenseHistory.TabIndex = 23;
            dgvExpenseHistory.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvExpenseHistory_CellContentClick);
            // 
            // dataGridViewTextBoxColumn139
            // 
            dataGridViewTextBoxColumn139.HeaderText = "Date";
            dataGridViewTextBoxColumn139.Name = "dataGridViewTextBoxColumn139";
            dataGridViewTextBoxColumn139.Width = 140;
            // 
            // dataGridViewTextBoxColumn146
            // 
            dataGridViewTextBoxColumn146.HeaderText = "Description";
            dataGridViewTextBoxColumn146.Name = "dataGridViewTextBoxColumn146";
            dataGridViewTextBoxColumn146.Width = 400;
            // 
            // flowLayoutPanel29
            // 
            flowLayoutPanel29.BackColor = System.Drawing.SystemColors.Control;
            flowLayoutPanel29.Controls.Add(lblNoRecordExpenseHistory);
            flowLayoutPanel29.Location = new System.Drawing.Point(3, 140);
            flowLayoutPanel29.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            flowLayoutPanel29.Name = "flowLayoutPanel29";
            flowLayoutPanel29.Size = new System.Drawing.Size(947, 25);
            flowLayoutPanel29.TabIndex = 24;
            // 
            // lblNoRecordExpenseHistory
            // 
            lblNoRecordExpenseHistory.AutoSize = true;
            lblNoRecordExpenseHistory.Location = new System.Drawing.Point(3, 6);
            lblNoRecordExpenseHistory.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            lblNoRecordExpenseHistory.Name = "lblNoRecordExpenseHistory";
            lblNoRecordExpenseHistory.Size = new System.Drawing.Size(89, 13);
            lblNoRecordExpenseHistory.TabIndex = 3;
            lblNoRecordExpenseHistory.Text = "No records found";
            // 
            // flpCreditHistory
            // 
            flpCreditHistory.Controls.Add(lblCreditHistory);
            flpCreditHistory.Controls.Add(dgvCreditHistory);
            flpCreditHistory.Controls.Add(flowLayoutPanel30);
            flpCreditHistory.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flpCreditHistory.Location = new System.Drawing.Point(3, 3593);
            flpCreditHistory.Name = "flpCreditHistory";
            flpCreditHistory.Size = new System.Drawing.Size(995, 173);
            flpCreditHistory.TabIndex = 37;
            flpCreditHistory.WrapContents = false;
            // 
            // lblCreditHistory
            // 
            lblCreditHistory.AutoSize = true;
            lblCreditHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCreditHistory.Location = new System.Drawing.Point(3, 0);
            lblCreditHistory.Name = "lblCreditHistory";
            lblCreditHistory.Size = new System.Drawing.Size(112, 18);
            lblCreditHistory.TabIndex = 19;
            lblCreditHistory.Text = "Credit History";
            // 
            // dgvCreditHistory
            // 
            dgvCreditHistory.AllowUserToAddRows = false;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvCreditHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
            dgvCreditHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCreditHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewTextBoxColumn140, dataGridViewTextBoxColumn141, dataGridViewTextBoxColumn142, dataGridViewTextBoxColumn143, dataGridViewTextBoxColumn144, dataGridViewTextBoxColumn145 });
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvCreditHistory.DefaultCellStyle = dataGridViewCellStyle27;
            dgvCreditHistory.Location = new System.Drawing.Point(3, 21);
            dgvCreditHistory.Name = "dgvCreditHistory";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvCreditHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle28;
            dgvCreditHistory.Size = new System.Drawing.Size(947, 114);
            dgvCreditHistory.TabIndex = 20;
            // 
            // dataGridViewTextBoxColumn140
            // 
            dataGridViewTextBoxColumn140.HeaderText = "Id";
            dataGridViewTextBoxColumn140.Name = "dataGridViewTextBoxColumn140";
            dataGridViewTextBoxColumn140.Visible = false;
            // 
            // dataGridViewTextBoxColumn141
            // 
            dataGridViewTextBoxColumn141.HeaderText = "Invoice Number";
            dataGridViewTextBoxColumn141.Name = "dataGridViewTextBoxColumn141";
            dataGridViewTextBoxColumn141.Width = 120;
            // 
            // dataGridViewTextBoxColumn142
            // 
            dataGridViewTextBoxColumn142.HeaderText = "Credit Amount";
            dataGridViewTextBoxColumn142.Name = "dataGridViewTextBoxColumn142";
            dataGridViewTextBoxColumn142.Width = 120;
            // 
            // dataGridViewTextBoxColumn143
            // 
            dataGridViewTextBoxColumn143.HeaderText = "Date Credited";
            dataGridViewTextBoxColumn143.Name = "dataGridViewTextBoxColumn143";
            dataGridViewTextBoxColumn143.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn143.Width = 120;
            // 
            // dataGridViewTextBoxColumn144
            // 
            dataGridViewTextBoxColumn144.HeaderText = "Credit Source";
            dataGridViewTextBoxColumn144.Name = "dataGridViewTextBoxColumn144";
            dataGridViewTextBoxColumn144.Width = 120;
            // 
            // dataGridViewTextBoxColumn145
            // 
            dataGridViewTextBoxColumn145.HeaderText = "Issued By";
            dataGridViewTextBoxColumn145.Name = "dataGridViewTextBoxColumn145";
            dataGridViewTextBoxColumn145.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn145.Width = 125;
            // 
            // flowLayoutPanel30
            // 
            flowLayoutPanel30.BackColor = System.Drawing.SystemColors.Control;
            flowLayoutPanel30.Controls.Add(lblNoRecordCreditHistory);
            flowLayoutPanel30.Location = new System.Drawing.Point(3, 140);
            flowLayoutPanel30.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            flowLayoutPanel30.Name = "flowLayoutPanel30";
            flowLayoutPanel30.Size = new System.Drawing.Size(947, 30);
            flowLayoutPanel30.TabIndex = 21;
            // 
            // lblNoRecordCreditHistory
            // 
            lblNoRecordCreditHistory.AutoSize = true;
            lblNoRecordCreditHistory.Location = new System.Drawing.Point(3, 9);
            lblNoRecordCreditHistory.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
            lblNoRecordCreditHistory.Name = "lblNoRecordCreditHistory";
            lblNoRecordCreditHistory.Size = new System.Drawing.Size(89, 13);
            lblNoRecordCreditHistory.TabIndex = 3;
            lblNoRecordCreditHistory.Text = "No records found";
            // 
            // flpAttachments
            // 
            flpAttachments.AutoSize = true;
            flpAttachments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flpAttachments.Controls.Add(lblAttachments);
            flpAttachments.Controls.Add(dgvAttachments);
            flpAttachments.Controls.Add(flowLayoutPanel3);
            flpAttachments.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flpAttachments.Location = new System.Drawing.Point(3, 3772);
            flpAttachments.Name = "flpAttachments";
            flpAttachments.Size = new System.Drawing.Size(953, 177);
            flpAttachments.TabIndex = 4;
            flpAttachments.WrapContents = false;
            // 
            // lblAttachments
            // 
            lblAttachments.AutoSize = true;
            lblAttachments.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAttachments.Location = new System.Drawing.Point(3, 0);
            lblAttachments.Name = "lblAttachments";
            lblAttachments.Size = new System.Drawing.Size(101, 18);
            lblAttachments.TabIndex = 2;
            lblAttachments.Text = "Attachments";
            // 
            // dgvAttachments
            // 
            dgvAttachments.AllowUserToAddRows = false;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle33.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvAttachments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle33;
            dgvAttachments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvAttachments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colDel, colAttachmentId, colFileName, colSize, colModifiedTime, colAttachedBy });
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvAttachments.DefaultCellStyle = dataGridViewCellStyle34;
            dgvAttachments.Location = new System.Drawing.Point(3, 21);
            dgvAttachments.Name = "dgvAttachments";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle35.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvAttachments.RowHeadersDefaultCellStyle = dataGridViewCellStyle35;
            dgvAttachments.Size = new System.Drawing.Size(947, 123);
            dgvAttachments.TabIndex = 3;
            dgvAttachments.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvAttachments_CellContentClick);
            dgvAttachments.MouseDown += new System.Windows.Forms.MouseEventHandler(dgvAttachments_MouseDown);
            // 
            // colDel
            // 
            colDel.HeaderText = "";
            colDel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            colDel.Name = "colDel";
            colDel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            colDel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            colDel.Width = 50;
            // 
            // colAttachmentId
            // 
            colAttachmentId.HeaderText = "AttachmentId";
            colAttachmentId.Name = "colAttachmentId";
            colAttachmentId.Visible = false;
            // 
            // colFileName
            // 
            colFileName.HeaderText = "File Name";
            colFileName.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            colFileName.Name = "colFileName";
            colFileName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            colFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colSize
            // 
            colSize.HeaderText = "Size";
            colSize.Name = "colSize";
            // 
            // colModifiedTime
            // 
            colModifiedTime.HeaderText = "Modified Time";
            colModifiedTime.Name = "colModifiedTime";
            // 
            // colAttachedBy
            // 
            colAttachedBy.HeaderText = "Attached By";
            colAttachedBy.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            colAttachedBy.Name = "colAttachedBy";
            colAttachedBy.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            colAttachedBy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.BackColor = System.Drawing.SystemColors.Control;
            flowLayoutPanel3.Controls.Add(lblNoRecordAttachments);
            flowLayoutPanel3.Controls.Add(linkBrowse);
            flowLayoutPanel3.Location = new System.Drawing.Point(3, 149);
            flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new System.Drawing.Size(947, 25);
            flowLayoutPanel3.TabIndex = 4;
            // 
            // lblNoRecordAttachments
            // 
            lblNoRecordAttachments.AutoSize = true;
            lblNoRecordAttachments.Location = new System.Drawing.Point(3, 6);
            lblNoRecordAttachments.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            lblNoRecordAttachments.Name = "lblNoRecordAttachments";
            lblNoRecordAttachments.Size = new System.Drawing.Size(89, 13);
            lblNoRecordAttachments.TabIndex = 1;
            lblNoRecordAttachments.Text = "No records found";
            // 
            // linkBrowse
            // 
            linkBrowse.AutoSize = true;
            linkBrowse.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            linkBrowse.Location = new System.Drawing.Point(98, 6);
            linkBrowse.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            linkBrowse.Name = "linkBrowse";
            linkBrowse.Size = new System.Drawing.Size(42, 13);
            linkBrowse.TabIndex = 0;
            linkBrowse.TabStop = true;
            linkBrowse.Text = "Browse";
            linkBrowse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkBrowse_LinkClicked);
            // 
            // flpStageHistory
            // 
            flpStageHistory.Controls.Add(label13);
            flpStageHistory.Controls.Add(dgvStageHistory);
            flpStageHistory.Controls.Add(flowLayoutPanel19);
            flpStageHistory.Location = new System.Drawing.Point(3, 3955);
            flpStageHistory.Name = "flpStageHistory";
            flpStageHistory.Size = new System.Drawing.Size(956, 192);
            flpStageHistory.TabIndex = 24;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label13.Location = new System.Drawing.Point(3, 0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(110, 18);
            label13.TabIndex = 13;
            label13.Text = "Stage History";
            // 
            // dgvStageHistory
            // 
            dgvStageHistory.AllowUserToAddRows = false;
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle54.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle54.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle54.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle54.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle54.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvStageHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle54;
            dgvStageHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvStageHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewTextBoxColumn68, dataGridViewTextBoxColumn69, dataGridViewTextBoxColumn70, dataGridViewTextBoxColumn71, dataGridViewTextBoxColumn72, dataGridViewTextBoxColumn73, colStageDuration, columnModifiedTime });
            dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle55.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle55.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle55.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle55.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle55.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvStageHistory.DefaultCellStyle = dataGridViewCellStyle55;
            dgvStageHistory.Location = new System.Drawing.Point(3, 21);
            dgvStageHistory.Name = "dgvStageHistory";
            dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle56.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle56.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle56.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle56.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle56.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvStageHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle56;
            dgvStageHistory.Size = new System.Drawing.Size(947, 138);
            dgvStageHistory.TabIndex = 14;
            // 
            // dataGridViewTextBoxColumn68
            // 
            dataGridViewTextBoxColumn68.HeaderText = "Id";
            dataGridViewTextBoxColumn68.Name = "dataGridViewTextBoxColumn68";
            dataGridViewTextBoxColumn68.Visible = false;
            // 
            // dataGridViewTextBoxColumn69
            // 
            dataGridViewTextBoxColumn69.HeaderText = "Stage";
            dataGridViewTextBoxColumn69.Name = "dataGridViewTextBoxColumn69";
            // 
            // dataGridViewTextBoxColumn70
            // 
            dataGridViewTextBoxColumn70.HeaderText = "Amount";
            dataGridViewTextBoxColumn70.Name = "dataGridViewTextBoxColumn70";
            dataGridViewTextBoxColumn70.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn71
            // 
            dataGridViewTextBoxColumn71.HeaderText = "Probability (%)";
            dataGridViewTextBoxColumn71.Name = "dataGridViewTextBoxColumn71";
            // 
            // dataGridViewTextBoxColumn72
            // 
            dataGridViewTextBoxColumn72.HeaderText = "Expected Revenue";
            dataGridViewTextBoxColumn72.Name = "dataGridViewTextBoxColumn72";
            dataGridViewTextBoxColumn72.Width = 130;
            // 
            // dataGridViewTextBoxColumn73
            // 
            dataGridViewTextBoxColumn73.HeaderText = "Closing Date";
            dataGridViewTextBoxColumn73.Name = "dataGridViewTextBoxColumn73";
            dataGridViewTextBoxColumn73.Width = 120;
            // 
            // colStageDuration
            // 
            colStageDuration.HeaderText = "Stage Duration";
            colStageDuration.Name = "colStageDuration";
            colStageDuration.Width = 120;
            // 
            // columnModifiedTime
            // 
            columnModifiedTime.HeaderText = "Modified Time";
            columnModifiedTime.Name = "columnModifiedTime";
            columnModifiedTime.Width = 120;
            // 
            // flowLayoutPanel19
            // 
            flowLayoutPanel19.BackColor = System.Drawing.SystemColors.Control;
            flowLayoutPanel19.Controls.Add(lblNoRecordStageHistory);
            flowLayoutPanel19.Location = new System.Drawing.Point(3, 164);
            flowLayoutPanel19.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
        }
    }
}
