using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace CrmDemo
{
	public partial class frmCRM : System.Windows.Forms.Form
	{

        
		/// <summary>
		/// Needs all controls already constructed; ends by resuming layout and EndInit.
		/// </summary>
		private void InitializeComponentPart8() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCRM));
            System.Windows.Forms.Calendar.CalendarHighlightRange calendarHighlightRange1 = new System.Windows.Forms.Calendar.CalendarHighlightRange();
            System.Windows.Forms.Calendar.CalendarHighlightRange calendarHighlightRange2 = new System.Windows.Forms.Calendar.CalendarHighlightRange();
            System.Windows.Forms.Calendar.CalendarHighlightRange calendarHighlightRange3 = new System.Windows.Forms.Calendar.CalendarHighlightRange();
            System.Windows.Forms.Calendar.CalendarHighlightRange calendarHighlightRange4 = new System.Windows.Forms.Calendar.CalendarHighlightRange();
            System.Windows.Forms.Calendar.CalendarHighlightRange calendarHighlightRange5 = new System.Windows.Forms.Calendar.CalendarHighlightRange();
            // 
            // dataGridViewLinkColumn43
            // 
            this.dataGridViewLinkColumn43.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn43.Name = "dataGridViewLinkColumn43";
            this.dataGridViewLinkColumn43.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn43.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn43.Width = 50;
            // 
            // dataGridViewLinkColumn44
            // 
            this.dataGridViewLinkColumn44.HeaderText = "";
            this.dataGridViewLinkColumn44.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn44.Name = "dataGridViewLinkColumn44";
            // 
            // dataGridViewLinkColumn45
            // 
            this.dataGridViewLinkColumn45.HeaderText = "Solution Title";
            this.dataGridViewLinkColumn45.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn45.Name = "dataGridViewLinkColumn45";
            this.dataGridViewLinkColumn45.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn45.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn100
            // 
            this.dataGridViewTextBoxColumn100.HeaderText = "Solution Number";
            this.dataGridViewTextBoxColumn100.Name = "dataGridViewTextBoxColumn100";
            this.dataGridViewTextBoxColumn100.Width = 130;
            // 
            // dataGridViewTextBoxColumn101
            // 
            this.dataGridViewTextBoxColumn101.HeaderText = "Published";
            this.dataGridViewTextBoxColumn101.Name = "dataGridViewTextBoxColumn101";
            // 
            // dataGridViewTextBoxColumn102
            // 
            this.dataGridViewTextBoxColumn102.HeaderText = "Status";
            this.dataGridViewTextBoxColumn102.Name = "dataGridViewTextBoxColumn102";
            // 
            // dataGridViewTextBoxColumn103
            // 
            this.dataGridViewTextBoxColumn103.HeaderText = "No. Of Comments";
            this.dataGridViewTextBoxColumn103.Name = "dataGridViewTextBoxColumn103";
            this.dataGridViewTextBoxColumn103.Width = 150;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel4.Controls.Add(this.lblNoRecordSolutions);
            this.flowLayoutPanel4.Controls.Add(this.linkNewSolution);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 145);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel4.TabIndex = 19;
            // 
            // lblNoRecordSolutions
            // 
            this.lblNoRecordSolutions.AutoSize = true;
            this.lblNoRecordSolutions.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordSolutions.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordSolutions.Name = "lblNoRecordSolutions";
            this.lblNoRecordSolutions.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordSolutions.TabIndex = 3;
            this.lblNoRecordSolutions.Text = "No records found";
            // 
            // linkNewSolution
            // 
            this.linkNewSolution.AutoSize = true;
            this.linkNewSolution.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkNewSolution.Location = new System.Drawing.Point(98, 6);
            this.linkNewSolution.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkNewSolution.Name = "linkNewSolution";
            this.linkNewSolution.Size = new System.Drawing.Size(29, 13);
            this.linkNewSolution.TabIndex = 0;
            this.linkNewSolution.TabStop = true;
            this.linkNewSolution.Text = "New";
            this.linkNewSolution.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNewSolution_LinkClicked);
            // 
            // flpPlaceHolder
            // 
            this.flpPlaceHolder.Location = new System.Drawing.Point(3, 8597);
            this.flpPlaceHolder.Name = "flpPlaceHolder";
            this.flpPlaceHolder.Size = new System.Drawing.Size(950, 44);
            this.flpPlaceHolder.TabIndex = 31;
            // 
            // panelFilterHeader
            // 
            this.panelFilterHeader.BackColor = System.Drawing.Color.Silver;
            this.panelFilterHeader.Controls.Add(this.btnAddComponent);
            this.panelFilterHeader.Controls.Add(this.btnSetAsDefault);
            this.panelFilterHeader.Controls.Add(this.cboDashboards);
            this.panelFilterHeader.Controls.Add(this.lblDashboards);
            this.panelFilterHeader.Controls.Add(this.btnGridView);
            this.panelFilterHeader.Controls.Add(this.btnNewCall);
            this.panelFilterHeader.Controls.Add(this.btnNewEvent);
            this.panelFilterHeader.Controls.Add(this.btnNewTask);
            this.panelFilterHeader.Controls.Add(this.btnNew);
            this.panelFilterHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFilterHeader.Name = "panelFilterHeader";
            this.panelFilterHeader.Size = new System.Drawing.Size(975, 27);
            this.panelFilterHeader.TabIndex = 15;
            // 
            // btnAddComponent
            // 
            this.btnAddComponent.Location = new System.Drawing.Point(816, 2);
            this.btnAddComponent.Name = "btnAddComponent";
            this.btnAddComponent.Size = new System.Drawing.Size(91, 23);
            this.btnAddComponent.TabIndex = 9;
            this.btnAddComponent.Text = "Add Component";
            this.btnAddComponent.UseVisualStyleBackColor = true;
            this.btnAddComponent.Click += new System.EventHandler(this.btnAddComponent_Click);
            // 
            // btnSetAsDefault
            // 
            this.btnSetAsDefault.Location = new System.Drawing.Point(734, 2);
            this.btnSetAsDefault.Name = "btnSetAsDefault";
            this.btnSetAsDefault.Size = new System.Drawing.Size(83, 23);
            this.btnSetAsDefault.TabIndex = 8;
            this.btnSetAsDefault.Text = "Set as Default";
            this.btnSetAsDefault.UseVisualStyleBackColor = true;
            this.btnSetAsDefault.Click += new System.EventHandler(this.btnSetAsDefault_Click);
            // 
            // cboDashboards
            // 
            this.cboDashboards.FormattingEnabled = true;
            this.cboDashboards.Location = new System.Drawing.Point(542, 2);
            this.cboDashboards.Name = "cboDashboards";
            this.cboDashboards.Size = new System.Drawing.Size(190, 21);
            this.cboDashboards.TabIndex = 7;
            this.cboDashboards.Text = "Lead Dashboards";
            this.cboDashboards.SelectedIndexChanged += new System.EventHandler(this.cboDashboards_SelectedIndexChanged);
            // 
            // lblDashboards
            // 
            this.lblDashboards.AutoSize = true;
            this.lblDashboards.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDashboards.Location = new System.Drawing.Point(415, 5);
            this.lblDashboards.Name = "lblDashboards";
            this.lblDashboards.Size = new System.Drawing.Size(129, 15);
            this.lblDashboards.TabIndex = 6;
            this.lblDashboards.Text = "Switch to Dashboards:";
            // 
            // btnGridView
            // 
            this.btnGridView.Location = new System.Drawing.Point(906, 2);
            this.btnGridView.Name = "btnGridView";
            this.btnGridView.Size = new System.Drawing.Size(65, 23);
            this.btnGridView.TabIndex = 5;
            this.btnGridView.Text = "Grid View";
            this.btnGridView.UseVisualStyleBackColor = true;
            this.btnGridView.Click += new System.EventHandler(this.btnGridView_Click);
            // 
            // btnNewCall
            // 
            this.btnNewCall.Location = new System.Drawing.Point(338, 2);
            this.btnNewCall.Name = "btnNewCall";
            this.btnNewCall.Size = new System.Drawing.Size(77, 23);
            this.btnNewCall.TabIndex = 4;
            this.btnNewCall.Text = "+ New Call";
            this.btnNewCall.UseVisualStyleBackColor = true;
            this.btnNewCall.Click += new System.EventHandler(this.btnNewCall_Click);
            // 
            // btnNewEvent
            // 
            this.btnNewEvent.Location = new System.Drawing.Point(260, 2);
            this.btnNewEvent.Name = "btnNewEvent";
            this.btnNewEvent.Size = new System.Drawing.Size(77, 23);
            this.btnNewEvent.TabIndex = 3;
            this.btnNewEvent.Text = "+ New Event";
            this.btnNewEvent.UseVisualStyleBackColor = true;
            this.btnNewEvent.Click += new System.EventHandler(this.btnNewEvent_Click);
            // 
            // btnNewTask
            // 
            this.btnNewTask.Location = new System.Drawing.Point(183, 2);
            this.btnNewTask.Name = "btnNewTask";
            this.btnNewTask.Size = new System.Drawing.Size(77, 23);
            this.btnNewTask.TabIndex = 2;
            this.btnNewTask.Text = "+ New Task";
            this.btnNewTask.UseVisualStyleBackColor = true;
            this.btnNewTask.Click += new System.EventHandler(this.btnNewTask_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(106, 2);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(77, 23);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "+ New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // panelSearch
            // 
            this.panelSearch.BackColor = System.Drawing.Color.Gainsboro;
            this.panelSearch.Controls.Add(this.btnExport);
            this.panelSearch.Controls.Add(this.flowLayoutPanel18);
            this.panelSearch.Controls.Add(this.btnGo);
            this.panelSearch.Controls.Add(this.label2);
            this.panelSearch.Controls.Add(this.lblSearch);
            this.panelSearch.Controls.Add(this.txtSearch);
            this.panelSearch.Location = new System.Drawing.Point(0, 29);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(975, 34);
            this.panelSearch.TabIndex = 14;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(894, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(57, 23);
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // flowLayoutPanel18
            // 
            this.flowLayoutPanel18.Controls.Add(this.btnSendMail);
            this.flowLayoutPanel18.Controls.Add(this.btnDel);
            this.flowLayoutPanel18.Controls.Add(this.btnEdit);
            this.flowLayoutPanel18.Controls.Add(this.btnView);
            this.flowLayoutPanel18.Location = new System.Drawing.Point(180, 2);
            this.flowLayoutPanel18.Name = "flowLayoutPanel18";
            this.flowLayoutPanel18.Size = new System.Drawing.Size(333, 30);
            this.flowLayoutPanel18.TabIndex = 10;
            // 
            // btnSendMail
            // 
            this.btnSendMail.Location = new System.Drawing.Point(3, 3);
            this.btnSendMail.Name = "btnSendMail";
            this.btnSendMail.Size = new System.Drawing.Size(75, 23);
            this.btnSendMail.TabIndex = 5;
            this.btnSendMail.Text = "Send Mail";
            this.btnSendMail.UseVisualStyleBackColor = true;
            this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(84, 3);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 6;
            this.btnDel.Text = "Delete";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(165, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 7;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(246, 3);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 8;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(833, 5);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(57, 23);
            this.btnGo.TabIndex = 9;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(15, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 24);
            this.label2.TabIndex = 2;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSearch.Location = new System.Drawing.Point(538, 10);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(56, 15);
            this.lblSearch.TabIndex = 1;
            this.lblSearch.Text = "Search:";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(593, 7);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(224, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // flpDashboards
            // 
            this.flpDashboards.AutoScroll = true;
            this.flpDashboards.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpDashboards.Location = new System.Drawing.Point(0, 30);
            this.flpDashboards.Name = "flpDashboards";
            this.flpDashboards.Size = new System.Drawing.Size(975, 750);
            this.flpDashboards.TabIndex = 16;
            // 
            // pnlCalendar
            // 
            this.pnlCalendar.Controls.Add(this.label1);
            this.pnlCalendar.Controls.Add(this.calendar1);
            this.pnlCalendar.Controls.Add(this.btnRight);
            this.pnlCalendar.Controls.Add(this.btnLeft);
            this.pnlCalendar.Controls.Add(this.toolStrip2);
            this.pnlCalendar.Controls.Add(this.monthView1);
            this.pnlCalendar.Location = new System.Drawing.Point(0, 30);
            this.pnlCalendar.Name = "pnlCalendar";
            this.pnlCalendar.Size = new System.Drawing.Size(975, 720);
            this.pnlCalendar.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(566, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 18);
            this.label1.TabIndex = 8;
            // 
            // calendar1
            // 
            this.calendar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calendar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            calendarHighlightRange1.DayOfWeek = System.DayOfWeek.Monday;
            calendarHighlightRange1.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange1.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange2.DayOfWeek = System.DayOfWeek.Tuesday;
            calendarHighlightRange2.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange2.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange3.DayOfWeek = System.DayOfWeek.Wednesday;
            calendarHighlightRange3.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange3.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange4.DayOfWeek = System.DayOfWeek.Thursday;
            calendarHighlightRange4.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange4.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange5.DayOfWeek = System.DayOfWeek.Friday;
            calendarHighlightRange5.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange5.StartTime = System.TimeSpan.Parse("08:00:00");
            this.calendar1.HighlightRanges = new System.Windows.Forms.Calendar.CalendarHighlightRange[] {
        calendarHighlightRange1,
        calendarHighlightRange2,
        calendarHighlightRange3,
        calendarHighlightRange4,
        calendarHighlightRange5};
            this.calendar1.Location = new System.Drawing.Point(245, 27);
            this.calendar1.Name = "calendar1";
            this.calendar1.Size = new System.Drawing.Size(730, 693);
            this.calendar1.TabIndex = 7;
            this.calendar1.Text = "calendar1";
            this.calendar1.LoadItems += new System.Windows.Forms.Calendar.Calendar.CalendarLoadEventHandler(this.calendar1_LoadItems);
            this.calendar1.DayHeaderClick += new System.Windows.Forms.Calendar.Calendar.CalendarDayEventHandler(this.calendar1_DayHeaderClick);
            this.calendar1.ItemTextEditing += new System.Windows.Forms.Calendar.Calendar.CalendarItemCancelEventHandler(this.calendar1_ItemTextEditing);
            this.calendar1.ItemTextEdited += new System.Windows.Forms.Calendar.Calendar.CalendarItemCancelEventHandler(this.calendar1_ItemTextEdited);
            this.calendar1.ItemDoubleClick += new System.Windows.Forms.Calendar.Calendar.CalendarItemEventHandler(this.calendar1_ItemDoubleClick);
            this.calendar1.ItemMouseHover += new System.Windows.Forms.Calendar.Calendar.CalendarItemEventHandler(this.calendar1_ItemMouseHover);
            this.calendar1.Click += new System.EventHandler(this.calendar1_Click);
            this.calendar1.DoubleClick += new System.EventHandler(this.calendar1_DoubleClick);
            this.calendar1.Enter += new System.EventHandler(this.calendar1_Enter);
            this.calendar1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.calendar1_MouseClick);
            this.calendar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.calendar1_MouseDown);
            // 
            // btnRight
            // 
            this.btnRight.Location = new System.Drawing.Point(504, 0);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(29, 23);
            this.btnRight.TabIndex = 6;
            this.btnRight.Text = "-->";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new System.Drawing.Point(450, 0);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(29, 23);
            this.btnLeft.TabIndex = 5;
            this.btnLeft.Text = "<--";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDay,
            this.toolStripButtonWeek,
            this.toolStripButtonMonth});
            this.toolStrip2.Location = new System.Drawing.Point(245, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(730, 27);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButtonDay
            // 
            this.toolStripButtonDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDay.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.toolStripButtonDay.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDay.Image")));
            this.toolStripButtonDay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDay.Name = "toolStripButtonDay";
            this.toolStripButtonDay.Size = new System.Drawing.Size(39, 24);
            this.toolStripButtonDay.Text = "Day";
            this.toolStripButtonDay.Click += new System.EventHandler(this.toolStripButtonDay_Click);
            // 
            // toolStripButtonWeek
            // 
            this.toolStripButtonWeek.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonWeek.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.toolStripButtonWeek.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWeek.Image")));
            this.toolStripButtonWeek.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWeek.Name = "toolStripButtonWeek";
            this.toolStripButtonWeek.Size = new System.Drawing.Size(50, 24);
            this.toolStripButtonWeek.Text = "Week";
            this.toolStripButtonWeek.Click += new System.EventHandler(this.toolStripButtonWeek_Click);
            // 
            // toolStripButtonMonth
            // 
            this.toolStripButtonMonth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMonth.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.toolStripButtonMonth.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMonth.Image")));
            this.toolStripButtonMonth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMonth.Name = "toolStripButtonMonth";
            this.toolStripButtonMonth.Size = new System.Drawing.Size(56, 24);
            this.toolStripButtonMonth.Text = "Month";
            this.toolStripButtonMonth.Click += new System.EventHandler(this.toolStripButtonMonth_Click);
            // 
            // monthView1
            // 
            this.monthView1.ArrowsColor = System.Drawing.SystemColors.Window;
            this.monthView1.ArrowsSelectedColor = System.Drawing.Color.Gold;
            this.monthView1.DayBackgroundColor = System.Drawing.Color.Empty;
            this.monthView1.DayGrayedText = System.Drawing.SystemColors.GrayText;
            this.monthView1.DaySelectedBackgroundColor = System.Drawing.SystemColors.Highlight;
            this.monthView1.DaySelectedColor = System.Drawing.SystemColors.WindowText;
            this.monthView1.DaySelectedTextColor = System.Drawing.SystemColors.HighlightText;
            this.monthView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.monthView1.ItemPadding = new System.Windows.Forms.Padding(2);
            this.monthView1.Location = new System.Drawing.Point(0, 0);
            this.monthView1.MonthTitleColor = System.Drawing.SystemColors.ActiveCaption;
            this.monthView1.MonthTitleColorInactive = System.Drawing.SystemColors.InactiveCaption;
            this.monthView1.MonthTitleTextColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.monthView1.MonthTitleTextColorInactive = System.Drawing.SystemColors.InactiveCaptionText;
            this.monthView1.Name = "monthView1";
            this.monthView1.Size = new System.Drawing.Size(245, 720);
            this.monthView1.TabIndex = 0;
            this.monthView1.Text = "monthView1";
            this.monthView1.TodayBorderColor = System.Drawing.Color.Maroon;
            this.monthView1.SelectionChanged += new System.EventHandler(this.monthView1_SelectionChanged);
            // 
            // panelFooterFilter
            // 
            this.panelFooterFilter.BackColor = System.Drawing.Color.Silver;
            this.panelFooterFilter.Controls.Add(this.lblRange);
            this.panelFooterFilter.Controls.Add(this.btnNavigateNext);
            this.panelFooterFilter.Controls.Add(this.btnNavigatePrevious);
            this.panelFooterFilter.Controls.Add(this.linkTotalCount);
            this.panelFooterFilter.Controls.Add(this.cboRecordsPerPage);
            this.panelFooterFilter.Location = new System.Drawing.Point(0, 577);
            this.panelFooterFilter.Name = "panelFooterFilter";
            this.panelFooterFilter.Size = new System.Drawing.Size(975, 28);
            this.panelFooterFilter.TabIndex = 16;
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(804, 8);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(48, 13);
            this.lblRange.TabIndex = 9;
            this.lblRange.Text = "{1 to 10}";
            // 
            // btnNavigateNext
            // 
            this.btnNavigateNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnNavigateNext.Location = new System.Drawing.Point(878, 2);
            this.btnNavigateNext.Name = "btnNavigateNext";
            this.btnNavigateNext.Size = new System.Drawing.Size(46, 23);
            this.btnNavigateNext.TabIndex = 8;
            this.btnNavigateNext.Text = "-->";
            this.btnNavigateNext.UseVisualStyleBackColor = true;
            this.btnNavigateNext.Click += new System.EventHandler(this.btnNavigateNext_Click);
            // 
            // btnNavigatePrevious
            // 
            this.btnNavigatePrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnNavigatePrevious.Location = new System.Drawing.Point(742, 2);
            this.btnNavigatePrevious.Name = "btnNavigatePrevious";
            this.btnNavigatePrevious.Size = new System.Drawing.Size(46, 23);
            this.btnNavigatePrevious.TabIndex = 7;
            this.btnNavigatePrevious.Text = "<--";
            this.btnNavigatePrevious.UseVisualStyleBackColor = true;
            this.btnNavigatePrevious.Click += new System.EventHandler(this.btnNavigatePrevious_Click);
            // 
            // linkTotalCount
            // 
            this.linkTotalCount.AutoSize = true;
            this.linkTotalCount.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkTotalCount.Location = new System.Drawing.Point(625, 7);
            this.linkTotalCount.Name = "linkTotalCount";
            this.linkTotalCount.Size = new System.Drawing.Size(62, 13);
            this.linkTotalCount.TabIndex = 1;
            this.linkTotalCount.TabStop = true;
            this.linkTotalCount.Text = "Total Count";
            // 
            // cboRecordsPerPage
            // 
            this.cboRecordsPerPage.FormattingEnabled = true;
            this.cboRecordsPerPage.Location = new System.Drawing.Point(440, 3);
            this.cboRecordsPerPage.Name = "cboRecordsPerPage";
            this.cboRecordsPerPage.Size = new System.Drawing.Size(160, 21);
            this.cboRecordsPerPage.TabIndex = 0;
            this.cboRecordsPerPage.SelectedIndexChanged += new System.EventHandler(this.cboRecordsPerPage_SelectedIndexChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Size";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Modified Time";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Modified Time";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Manufacturer";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Support Start Date";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Support Expiry Date";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // contextMenuAttachment
            // 
            this.contextMenuAttachment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDownload,
            this.menuItemView});
            this.contextMenuAttachment.Name = "contextMenuAttachment";
            this.contextMenuAttachment.Size = new System.Drawing.Size(129, 48);
            this.contextMenuAttachment.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuAttachment_Opening);
            this.contextMenuAttachment.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuAttachment_ItemClicked);
            // 
            // menuItemDownload
            // 
            this.menuItemDownload.Name = "menuItemDownload";
            this.menuItemDownload.Size = new System.Drawing.Size(128, 22);
            this.menuItemDownload.Text = "Download";
            this.menuItemDownload.Click += new System.EventHandler(this.menuItemDownload_Click);
            // 
            // menuItemView
            // 
            this.menuItemView.Name = "menuItemView";
            this.menuItemView.Size = new System.Drawing.Size(128, 22);
            this.menuItemView.Text = "View";
            this.menuItemView.Visible = false;
            this.menuItemView.Click += new System.EventHandler(this.menuItemView_Click);
            // 
            // contextMenuMoreActions
            // 
            this.contextMenuMoreActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportToPDF,
            this.menuSendEmail,
            this.applyCreditsToolStripMenuItem,
            this.convertToSalesOrderToolStripMenuItem,
            this.convertToInvoiceToolStripMenuItem});
            this.contextMenuMoreActions.Name = "contextMenuMoreActions";
            this.contextMenuMoreActions.Size = new System.Drawing.Size(193, 114);
            // 
            // menuExportToPDF
            // 
            this.menuExportToPDF.Name = "menuExportToPDF";
            this.menuExportToPDF.Size = new System.Drawing.Size(192, 22);
            this.menuExportToPDF.Text = "Export to PDF";
            this.menuExportToPDF.Click += new System.EventHandler(this.menuExportToPDF_Click);
            // 
            // menuSendEmail
            // 
            this.menuSendEmail.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.submenuToContact,
            this.submenuToVendor});
            this.menuSendEmail.Name = "menuSendEmail";
            this.menuSendEmail.Size = new System.Drawing.Size(192, 22);
            this.menuSendEmail.Text = "Send Email";
            this.menuSendEmail.Click += new System.EventHandler(this.menuSendEmail_Click);
            // 
            // submenuToContact
            // 
            this.submenuToContact.Name = "submenuToContact";
            this.submenuToContact.Size = new System.Drawing.Size(133, 22);
            this.submenuToContact.Text = "To Contact";
            this.submenuToContact.Visible = false;
            this.submenuToContact.Click += new System.EventHandler(this.submenuToContact_Click);
            // 
            // submenuToVendor
            // 
            this.submenuToVendor.Name = "submenuToVendor";
            this.submenuToVendor.Size = new System.Drawing.Size(133, 22);
            this.submenuToVendor.Text = "To Vendor";
            this.submenuToVendor.Visible = false;
            this.submenuToVendor.Click += new System.EventHandler(this.submenuToVendor_Click);
            // 
            // applyCreditsToolStripMenuItem
            // 
            this.applyCreditsToolStripMenuItem.Name = "applyCreditsToolStripMenuItem";
            this.applyCreditsToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.applyCreditsToolStripMenuItem.Text = "Apply Credits";
            this.applyCreditsToolStripMenuItem.Click += new System.EventHandler(this.applyCreditsToolStripMenuItem_Click);
            // 
            // convertToSalesOrderToolStripMenuItem
            // 
            this.convertToSalesOrderToolStripMenuItem.Name = "convertToSalesOrderToolStripMenuItem";
            this.convertToSalesOrderToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.convertToSalesOrderToolStripMenuItem.Text = "Convert to Sales Order";
            this.convertToSalesOrderToolStripMenuItem.Click += new System.EventHandler(this.convertToSalesOrderToolStripMenuItem_Click);
            // 
            // convertToInvoiceToolStripMenuItem
            // 
            this.convertToInvoiceToolStripMenuItem.Name = "convertToInvoiceToolStripMenuItem";
            this.convertToInvoiceToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.convertToInvoiceToolStripMenuItem.Text = "Convert to Invoice";
            this.convertToInvoiceToolStripMenuItem.Click += new System.EventHandler(this.convertToInvoiceToolStripMenuItem_Click);
            // 
            // contextMenuOrganize
            // 
            this.contextMenuOrganize.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.organizeViewToolStripMenuItem,
            this.expenseCategoryToolStripMenuItem});
            this.contextMenuOrganize.Name = "contextMenuOrganize";
            this.contextMenuOrganize.Size = new System.Drawing.Size(168, 48);
            // 
            // organizeViewToolStripMenuItem
            // 
            this.organizeViewToolStripMenuItem.Name = "organizeViewToolStripMenuItem";
            this.organizeViewToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.organizeViewToolStripMenuItem.Text = "Organize View";
            this.organizeViewToolStripMenuItem.Click += new System.EventHandler(this.organizeViewToolStripMenuItem_Click);
            // 
            // expenseCategoryToolStripMenuItem
            // 
            this.expenseCategoryToolStripMenuItem.Name = "expenseCategoryToolStripMenuItem";
            this.expenseCategoryToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.expenseCategoryToolStripMenuItem.Text = "Expense Category";
            this.expenseCategoryToolStripMenuItem.Click += new System.EventHandler(this.expenseCategoryToolStripMenuItem_Click);
            // 
            // timerAlert
            // 
            this.timerAlert.Interval = 15000;
            this.timerAlert.Tick += new System.EventHandler(this.timerAlert_Tick);
            // 
            // timerMessage
            // 
            this.timerMessage.Interval = 1800000;
            this.timerMessage.Tick += new System.EventHandler(this.timerMessage_Tick);
            // 
            // lblCommonMessage
            // 
            this.lblCommonMessage.AutoSize = true;
            this.lblCommonMessage.ForeColor = System.Drawing.Color.Red;
            this.lblCommonMessage.Location = new System.Drawing.Point(249, 5);
            this.lblCommonMessage.Name = "lblCommonMessage";
            this.lblCommonMessage.Size = new System.Drawing.Size(0, 13);
            this.lblCommonMessage.TabIndex = 16;
            // 
            // timerAds
            // 
            this.timerAds.Interval = 3600000;
            this.timerAds.Tick += new System.EventHandler(this.timerAds_Tick);
            // 
            // contextMenuCalendar
            // 
            this.contextMenuCalendar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editItemsTextToolStripMenuItem});
            this.contextMenuCalendar.Name = "contextMenuCalendar";
            this.contextMenuCalendar.Size = new System.Drawing.Size(152, 26);
            this.contextMenuCalendar.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuCalendar_Opening);
            // 
            // editItemsTextToolStripMenuItem
            // 
            this.editItemsTextToolStripMenuItem.Name = "editItemsTextToolStripMenuItem";
            this.editItemsTextToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.editItemsTextToolStripMenuItem.Text = "Edit Item\'s text";
            this.editItemsTextToolStripMenuItem.Click += new System.EventHandler(this.editItemsTextToolStripMenuItem_Click);
            // 
            // zReportToolStripMenuItem
            // 
            this.zReportToolStripMenuItem.Name = "zReportToolStripMenuItem";
            this.zReportToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.zReportToolStripMenuItem.Text = "Z-Report";
            this.zReportToolStripMenuItem.Click += new System.EventHandler(this.zReportToolStripMenuItem_Click);
            // 
            // frmCRM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1276, 750);
            this.Controls.Add(this.lblCommonMessage);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmCRM";
            this.Text = "Rapid CRM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCRM_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCRM_FormClosed);
            this.Load += new System.EventHandler(this.frmCRM_Load);
            this.Shown += new System.EventHandler(this.frmCRM_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.flpAds.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSlot1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSlot2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSlot3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSlot4)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.flpViewMain.ResumeLayout(false);
            this.flpViewMain.PerformLayout();
            this.panelActionBar.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabOverview.ResumeLayout(false);
            this.tabOverview.PerformLayout();
            this.flpReceivablesCreditsInvoiceActivities.ResumeLayout(false);
            this.flpReceivablesCreditsInvoiceActivities.PerformLayout();
            this.pnlReceivableCredits.ResumeLayout(false);
            this.pnlReceivableCredits.PerformLayout();
            this.pnlCreditsAvailable.ResumeLayout(false);
            this.pnlCreditsAvailable.PerformLayout();
            this.tabTransactions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransactions)).EndInit();
            this.tabRecentInvoiceActivities.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecentInvoiceActivities)).EndInit();
            this.pnlReceipt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picReceipt)).EndInit();
            this.pnlRun.ResumeLayout(false);
            this.pnlRun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCampaignStats)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.pnlTotals.ResumeLayout(false);
            this.pnlTotals.PerformLayout();
            this.flpNotes.ResumeLayout(false);
            this.flpNotes.PerformLayout();
            this.flpNoteEdit.ResumeLayout(false);
            this.flpNoteEdit.PerformLayout();
            this.panelAddATitle.ResumeLayout(false);
            this.panelAddATitle.PerformLayout();
            this.panelSaveCancel.ResumeLayout(false);
            this.panelSaveCancel.PerformLayout();
            this.flpPaymentReceived.ResumeLayout(false);
            this.flpPaymentReceived.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentReceived)).EndInit();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.flpRefundHistory.ResumeLayout(false);
            this.flpRefundHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefundHistory)).EndInit();
            this.flowLayoutPanel28.ResumeLayout(false);
            this.flowLayoutPanel28.PerformLayout();
            this.flpExpenseHistory.ResumeLayout(false);
            this.flpExpenseHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExpenseHistory)).EndInit();
            this.flowLayoutPanel29.ResumeLayout(false);
            this.flowLayoutPanel29.PerformLayout();
            this.flpCreditHistory.ResumeLayout(false);
            this.flpCreditHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCreditHistory)).EndInit();
            this.flowLayoutPanel30.ResumeLayout(false);
            this.flowLayoutPanel30.PerformLayout();
            this.flpAttachments.ResumeLayout(false);
            this.flpAttachments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttachments)).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flpStageHistory.ResumeLayout(false);
            this.flpStageHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStageHistory)).EndInit();
            this.flowLayoutPanel19.ResumeLayout(false);
            this.flowLayoutPanel19.PerformLayout();
            this.flpCompetitors.ResumeLayout(false);
            this.flpCompetitors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompetitors)).EndInit();
            this.flowLayoutPanel20.ResumeLayout(false);
            this.flowLayoutPanel20.PerformLayout();
            this.flpCampaignLeads.ResumeLayout(false);
            this.flpCampaignLeads.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCampaignLeads)).EndInit();
            this.flowLayoutPanel22.ResumeLayout(false);
            this.flowLayoutPanel22.PerformLayout();
            this.flpCampaignContacts.ResumeLayout(false);
            this.flpCampaignContacts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCampaignContacts)).EndInit();
            this.flowLayoutPanel23.ResumeLayout(false);
            this.flowLayoutPanel23.PerformLayout();
            this.flpOpportunities.ResumeLayout(false);
            this.flpOpportunities.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOpportunities)).EndInit();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flpContacts.ResumeLayout(false);
            this.flpContacts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).EndInit();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.flpLeads.ResumeLayout(false);
            this.flpLeads.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLeads)).EndInit();
            this.flowLayoutPanel25.ResumeLayout(false);
            this.flowLayoutPanel25.PerformLayout();
            this.flpAccounts.ResumeLayout(false);
            this.flpAccounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccounts)).EndInit();
            this.flowLayoutPanel27.ResumeLayout(false);
            this.flowLayoutPanel27.PerformLayout();
            this.flpProducts.ResumeLayout(false);
            this.flpProducts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flpOpenActivities.ResumeLayout(false);
            this.flpOpenActivities.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOpenActivities)).EndInit();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flpClosedActivities.ResumeLayout(false);
            this.flpClosedActivities.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClosedActivities)).EndInit();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flpProducts2.ResumeLayout(false);
            this.flpProducts2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts2)).EndInit();
            this.flowLayoutPanel26.ResumeLayout(false);
            this.flowLayoutPanel26.PerformLayout();
            this.flpQuotes.ResumeLayout(false);
            this.flpQuotes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuotes)).EndInit();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            this.flpSalesOrders.ResumeLayout(false);
            this.flpSalesOrders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalesOrders)).EndInit();
            this.flowLayoutPanel13.ResumeLayout(false);
            this.flowLayoutPanel13.PerformLayout();
            this.flpInvitees.ResumeLayout(false);
            this.flpInvitees.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvitees)).EndInit();
            this.flowLayoutPanel24.ResumeLayout(false);
            this.flowLayoutPanel24.PerformLayout();
            this.flpContactRoles.ResumeLayout(false);
            this.flpContactRoles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContactRoles)).EndInit();
            this.flowLayoutPanel21.ResumeLayout(false);
            this.flowLayoutPanel21.PerformLayout();
            this.flpInvoices.ResumeLayout(false);
            this.flpInvoices.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoices)).EndInit();
            this.flowLayoutPanel14.ResumeLayout(false);
            this.flowLayoutPanel14.PerformLayout();
            this.flpEmails.ResumeLayout(false);
            this.flpEmails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmails)).EndInit();
            this.flowLayoutPanel10.ResumeLayout(false);
            this.flowLayoutPanel10.PerformLayout();
            this.flpPurchaseOrders.ResumeLayout(false);
            this.flpPurchaseOrders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurchaseOrders)).EndInit();
            this.flowLayoutPanel15.ResumeLayout(false);
            this.flowLayoutPanel15.PerformLayout();
            this.flpCampaigns.ResumeLayout(false);
            this.flpCampaigns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCampaigns)).EndInit();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.flpMemberAccounts.ResumeLayout(false);
            this.flpMemberAccounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberAccounts)).EndInit();
            this.flowLayoutPanel17.ResumeLayout(false);
            this.flowLayoutPanel17.PerformLayout();
            this.flpCases.ResumeLayout(false);
            this.flpCases.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCases)).EndInit();
            this.flowLayoutPanel16.ResumeLayout(false);
            this.flowLayoutPanel16.PerformLayout();
            this.flpSolutions.ResumeLayout(false);
            this.flpSolutions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolutions)).EndInit();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.panelFilterHeader.ResumeLayout(false);
            this.panelFilterHeader.PerformLayout();
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.flowLayoutPanel18.ResumeLayout(false);
            this.pnlCalendar.ResumeLayout(false);
            this.pnlCalendar.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panelFooterFilter.ResumeLayout(false);
            this.panelFooterFilter.PerformLayout();
            this.contextMenuAttachment.ResumeLayout(false);
            this.contextMenuMoreActions.ResumeLayout(false);
            this.contextMenuOrganize.ResumeLayout(false);
            this.contextMenuCalendar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
