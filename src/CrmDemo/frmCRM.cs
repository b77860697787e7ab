/*
 * Declares the instance state of frmCRM, a partial Form subclass: a short band of strings,
 * numbers, flags, dates and lists, then several hundred Windows Forms components such as panels,
 * grids, grid columns, buttons, menu items, timers and one background worker. None of the
 * declarations has an initializer, so every field starts at its type default: null for strings,
 * lists and controls, zero for the numeric fields, false for the flags and DateTime.MinValue for
 * the two date fields. Because the class is declared partial, every declaration of frmCRM shares
 * these same fields, so code that reads any of them has to run after that field has been assigned.
 */
namespace CrmDemo
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CrmDemo.DataModel;
    using CrmDemo.Controls;
    using MigraDoc.DocumentObjectModel;
    using MigraDoc.Rendering;
    using MigraDoc.DocumentObjectModel.Shapes;
    using PayPal;
    using System.Windows.Forms.Calendar;

    public partial class frmCRM : Form
    {
        //// Company Information
        private string companyName;
        /// <summary>
        /// This string and the six after it start as null, like the one above them. String
        /// concatenation treats null as empty text, so building an address line from unset parts
        /// yields blanks rather than an error, while calling an instance method such as Trim on an
        /// unset one throws NullReferenceException.
        /// </summary>
        private string companyStreet;
        private string companyCity;
        private string companyState;
        private string companyZip;
        private string companyPhone;
        private string companyFax;
        /// <summary>
        /// Starts as null. Before this is passed to file or image loading, check it with
        /// string.IsNullOrEmpty: System.IO methods such as File.ReadAllBytes throw
        /// ArgumentNullException for a null path, whereas File.Exists simply returns false.
        /// </summary>
        private string logoFileName;

        /// <summary>
        /// Declaration of global form
        /// </summary>
        private frmLogin frmLogin;

        /// <summary>
        /// Declaration of global form
        /// </summary>
        private frmWelcome frmWelcome;

        /// <summary>
        /// Declaration of global variable
        /// </summary>
        private int userId;

        /// <summary>
        /// Declaration of global variable
        /// </summary>
        private string username;

        /// <summary>
        /// Declaration of global variable
        /// </summary>
        private string fullName;

        /// <summary>
        /// Declaration of global variable
        /// </summary>
        private bool isAdmin;

        /// <summary>
        /// Declaration of global variable
        /// </summary>
        private bool isActive;

        /// <summary>
        /// Declaration of global variable
        /// </summary>
        private long primaryUsernameAccountNumber;

        /// <summary>
        /// Declaration of global variable
        /// </summary>
        private string keyword;

        /// <summary>
        /// Declaration of global variable
        /// </summary>
        private List<String> checkedEmailIds;

        /// <summary>
        /// Declaration of global variable
        /// </summary>
        private List<String> checkedOptedOutEmailIds;

        /// <summary>
        /// Declaration of global variable
        /// </summary>
        private long moduleId;
        /// <summary>
        /// Starts as null. An equality test written as activityType == someText is just false while
        /// the field is unset, but activityType.Equals(someText) would throw, so the operator form
        /// is the one that tolerates the default.
        /// </summary>
        private string activityType;
        /// <summary>
        /// An int that starts at 0 until a value is stored.
        /// </summary>
        private int noteId;
        /// <summary>
        /// Starts as null. string.IsNullOrEmpty(moduleEmail) covers both the unset state and an
        /// empty address in one test.
        /// </summary>
        private string moduleEmail;

        /// <summary>
        /// Declaration of global datatable for All Custom Fields in general
        /// </summary>
        private List<ProductV> customFields;

        /// <summary>
        /// Declaration of global datatable for All Custom Fields for Grid View in general
        /// </summary>
        private List<ProductV> customFieldsForGridView;

        /// <summary>
        /// These four fields each hold a single earlier value, two strings, a bool and a yes/no
        /// string, and nothing here keeps more than one. Until they are first set, any comparison
        /// against them compares against null, or false for the bool. For example, a new text value
        /// "50" tested against prevProbabilityPercentage counts as different, and so does a new
        /// bool of true tested against prevBoolValue.
        /// </summary>
        private string prevProbabilityPercentage;
        private string prevExpectedRevenue;
        private bool prevBoolValue;
        private string prevYesNoValue;

        /// <summary>
        /// Five separate string slots, each null until assigned. Storing a value in one leaves the
        /// other four untouched, so each must be set on its own.
        /// </summary>
        private string contact_email;
        private string contact_fax;
        private string vendor_email;
        private string vendor_fax;
        private string lead_email;

        /// <summary>
        /// These fields hold references typed with three control classes from CrmDemo.Controls:
        /// FieldValueEditableControl2, FieldValueLabelControl and FieldValueEditableControl. They
        /// are only declared here, so each one is null until an instance is assigned, and any
        /// member access before then throws NullReferenceException.
        /// </summary>
        private FieldValueEditableControl2 fvh_Stage;
        private FieldValueLabelControl fvh_ProbabilityPercentage;
        private FieldValueLabelControl fvh_ExpectedRevenue;
        /// <summary>
        /// This field, fv_ProbabilityPercentage and fv_ExpectedRevenue are label controls, separate
        /// from the three fvh_ fields above them; replacing the object in one field does not change
        /// the other.
        /// </summary>
        private FieldValueLabelControl fv_Stage;
        private FieldValueLabelControl fv_ProbabilityPercentage;
        private FieldValueLabelControl fv_ExpectedRevenue;
        private FieldValueEditableControl fv_Amount;
        /// <summary>
        /// This field and the next have no access modifier, so they get the C# default for class
        /// members and are private, exactly like the fields marked private around them.
        /// </summary>
        FieldValueLabelControl fvh_NoOfComments;
        FieldValueLabelControl fv_NoOfComments;

        /// <summary>
        /// A bool that starts as false. A later true/false comparison made before it is set
        /// therefore treats the earlier state as false.
        /// </summary>
        private bool previousSendEmailNotification;

        /// <summary>
        /// None of these seven fields has an access modifier, so all are private. Five are
        /// FieldValueEditableControl and two, fv_StartDateTime and fv_EndDateTime, are
        /// FieldValueLabelControl, so code that assigns them must use the matching control class
        /// for each.
        /// </summary>
        FieldValueEditableControl fv_TaskSubject;
        FieldValueEditableControl fv_TaskDueDate;
        FieldValueEditableControl fv_Subject;
        FieldValueLabelControl fv_StartDateTime;
        FieldValueLabelControl fv_EndDateTime;
        FieldValueEditableControl fv_Venue;
        FieldValueEditableControl fv_Description;


        /// <summary>
        /// Starts at 0. As an index into a zero-based collection, 0 addresses the first element.
        /// </summary>
        private int currentlySavedIndex;
        /// <summary>
        /// An int that starts at 0 until an attachment id is stored.
        /// </summary>
        private int currentAttachmentId;

        int X;
        int Y;

        /// <summary>
        /// The field has the same name as its type. C# resolves frmPIN.Member by checking whether
        /// the member is an instance member (used through the field) or a static member (used
        /// through the type), so both uses compile. The field is private by default and null until
        /// a form object is assigned.
        /// </summary>
        frmPIN frmPIN;


        /// <summary>
        /// templateId starts at 0, and templateName and templateType start as null. The three are
        /// set independently, so code that needs a consistent template should not rely on one of
        /// them alone.
        /// </summary>
        private long templateId;
        private string templateName;
        private string templateType;

        /// <summary>
        /// Both DateTime fields start at DateTime.MinValue, midnight on 1 January of year 1, with
        /// Kind Unspecified. While both are unset, a check such as selectionEnd &gt; selectionStart
        /// is false and selectionEnd - selectionStart is TimeSpan.Zero, so an empty selection
        /// cannot be told apart from a zero-length one by those tests alone.
        /// </summary>
        private DateTime selectionStart;
        private DateTime selectionEnd;

        /// <summary>
        /// accountId starts at 0 and accountName starts as null. Nothing links the two, so after
        /// one is assigned the other may still hold its default.
        /// </summary>
        private long accountId;
        private string accountName;
        /// <summary>
        /// From here to the end every field is a Windows Forms component or grid column. Fully
        /// qualified names such as System.Windows.Forms.Button and short names such as Button
        /// further down refer to the same types through the using directives at the top, so the two
        /// spellings are interchangeable.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem customersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerInformationFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leadToolStripMenuItem;
        /// <summary>
        /// A ToolStrip holds ToolStripButton items like the ones declared next. Each item raises
        /// its own Click event, and it toggles its Checked state on click only when CheckOnClick is
        /// true; that property is false by default.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbLeads;
        private System.Windows.Forms.ToolStripButton tsbQuotes;
        private System.Windows.Forms.ToolStripButton tsbAccounts;
        private System.Windows.Forms.ToolStripButton tsbInvoices;
        /// <summary>
        /// A Panel's Visible setting carries down to its children: hiding the panel hides
        /// everything inside it, and a child's Visible getter then returns false even if the
        /// child's own setting is true.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelLeft;
        private System.Windows.Forms.ToolStripButton tsbActivities;
        /// <summary>
        /// These Button fields are independent controls. A Button raises Click on a mouse click,
        /// and when it is the form's AcceptButton it also raises Click when the user presses Enter.
        /// </summary>
        private System.Windows.Forms.Button btnCampaigns;
        private System.Windows.Forms.Button btnContacts;
        private System.Windows.Forms.Button btnActivity;
        private System.Windows.Forms.Button btnInvoices;
        private System.Windows.Forms.Button btnAccounts;
        private System.Windows.Forms.Button btnQuotes;
        private System.Windows.Forms.Button btnLeads;
        /// <summary>
        /// A DataGridView lets users add rows by default (AllowUserToAddRows is true) and then
        /// shows an extra new row, so three data rows give Rows.Count of 4. Loops over Rows should
        /// skip the row whose IsNewRow is true, because its cell values are null.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridMain;
        private System.Windows.Forms.ToolStripButton tsbContacts;
        private System.Windows.Forms.ToolStripButton tsbCampaigns;
        /// <summary>
        /// A plain Panel does not arrange its children; each child keeps its own Location unless
        /// Dock or Anchor is set on it.
        /// </summary>
        private System.Windows.Forms.Panel panelMain;
        /// <summary>
        /// A FlowLayoutPanel places its children one after another in FlowDirection order,
        /// LeftToRight by default, and wraps to a new line when WrapContents is true, which is also
        /// the default. The order in its Controls collection therefore decides what appears first.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel paginationPanel;
        private System.Windows.Forms.Panel panelFooterFilter;
        private System.Windows.Forms.Panel panelFilterHeader;
        private System.Windows.Forms.Panel panelSearch;
        /// <summary>
        /// TextBox.Text never returns null; an empty box gives an empty string. Search text read
        /// from txtSearch is therefore safe to Trim, but it still has to be tested for empty text.
        /// </summary>
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Like the other buttons, these do nothing until handlers are attached to their Click
        /// events. Setting Enabled to false stops Click from being raised at all.
        /// </summary>
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSendMail;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnOpportunity;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNewCall;
        private System.Windows.Forms.Button btnNewEvent;
        private System.Windows.Forms.Button btnNewTask;
        /// <summary>
        /// A ToolStripMenuItem can hold child items in DropDownItems. Clicking a parent that has
        /// children opens the drop-down, and it still raises the parent's own Click event.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.Button btnVendors;
        private System.Windows.Forms.Button btnProducts;
        private System.Windows.Forms.Button btnPriceBook;
        private System.Windows.Forms.Button btnSalesOrder;
        private System.Windows.Forms.Button btnPurchaseOrder;
        private System.Windows.Forms.Button btnSolution;
        private System.Windows.Forms.Button btnCase;
        private System.Windows.Forms.ToolStripButton tsbOpportunities;
        /// <summary>
        /// In a FlowLayoutPanel, a child whose Visible is false takes up no space, so the children
        /// after it move up or left to close the gap. Showing or hiding sections inside such a
        /// panel changes the positions of all the sections that follow it.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpViewMain;
        private System.Windows.Forms.Panel panelActionBar;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnMoreActions;
        private System.Windows.Forms.Button btnClone;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        /// <summary>
        /// A TableLayoutPanel places children in a grid of cells given by column and row, for
        /// example Controls.Add(control, 1, 0) for the second column of the first row. ColumnCount
        /// and RowCount limit the grid, and when a new control needs more room, GrowStyle (AddRows
        /// by default) adds rows.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpHeader;
        private System.Windows.Forms.Button btnFullModule;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lblModule;
        /// <summary>
        /// Like tlpHeader, this and the other TableLayoutPanel fields below keep their own cell
        /// grid. A control added to one of them without a position goes into the next free cell, so
        /// the order of Add calls decides the layout.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpModuleInfo;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TableLayoutPanel tlpAddressInfo;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TableLayoutPanel tlpDescriptionInfo;
        private System.Windows.Forms.Label lblPriceInfo;
        private System.Windows.Forms.Label lblTermsAndConditions;
        private System.Windows.Forms.TableLayoutPanel tlpTermsAndConditions;
        private System.Windows.Forms.Label lblSolutionInfo;
        private System.Windows.Forms.TableLayoutPanel tlpSolutionInfo;
        private System.Windows.Forms.Label lblCommentInfo;
        private System.Windows.Forms.TableLayoutPanel tlpCommentInfo;
        /// <summary>
        /// Declaring a panel next to its label and controls here does not nest them; a control's
        /// Parent, or the Controls collection it was added to, decides which panel shows it.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpNotes;
        private System.Windows.Forms.Label lblNotesForThis;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// The note title and content boxes are TextBox controls. Their Text is never null, and
        /// with Multiline false (the default) a box keeps only a single line of text.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpNoteEdit;
        private System.Windows.Forms.Label lblNoteContent;
        private System.Windows.Forms.TextBox txtNoteContent;
        private System.Windows.Forms.Label lblNoteTitle;
        private System.Windows.Forms.TextBox txtNoteTitle;
        private System.Windows.Forms.Panel panelSaveCancel;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// A LinkLabel reports a click on its link text through LinkClicked, which passes the
        /// clicked link in LinkLabelLinkClickedEventArgs. Handlers written for link labels attach
        /// to that event.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkCancel;
        private System.Windows.Forms.Panel panelAddATitle;
        private System.Windows.Forms.Label lblAddaTitle;
        private System.Windows.Forms.FlowLayoutPanel flpNoteControlViewer;
        private System.Windows.Forms.FlowLayoutPanel flpAttachments;
        private System.Windows.Forms.Label lblAttachments;
        /// <summary>
        /// As with every DataGridView here, reading a cell's Value gives an object that is null for
        /// an empty cell. Convert.ToString(null) returns an empty string, but calling ToString() on
        /// the null value throws.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvAttachments;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.LinkLabel linkBrowse;
        /// <summary>
        /// A grid column object can belong to only one DataGridView at a time. Adding a column that
        /// another grid already holds throws InvalidOperationException, so each grid gets its own
        /// separately declared column fields like these.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        /// <summary>
        /// From here on many blocks repeat one pattern: a FlowLayoutPanel, a heading Label, a
        /// DataGridView, a second FlowLayoutPanel, and usually a no-record Label and one or more
        /// LinkLabels. The pattern is in the declarations only; Parent and Controls decide which
        /// control really sits inside which.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpOpenActivities;
        private System.Windows.Forms.Label lblOpenActivities;
        private System.Windows.Forms.DataGridView dgvOpenActivities;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.LinkLabel linkNewTask;
        private System.Windows.Forms.LinkLabel linkNewEvent;
        private System.Windows.Forms.LinkLabel linkCall;
        private System.Windows.Forms.FlowLayoutPanel flpClosedActivities;
        private System.Windows.Forms.Label lblClosedActivities;
        private System.Windows.Forms.DataGridView dgvClosedActivities;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        /// <summary>
        /// A ContextMenuStrip appears when the user right-clicks a control whose ContextMenuStrip
        /// property points to it, or when Show(control, point) is called. Its items, such as the
        /// two that follow, each raise their own Click event.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuAttachment;
        private System.Windows.Forms.ToolStripMenuItem menuItemDownload;
        private System.Windows.Forms.ToolStripMenuItem menuItemView;
        /// <summary>
        /// These ToolStripButton fields sit alongside the earlier ones as independent items. A
        /// button appears only after it has been added to a ToolStrip's Items collection.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbProducts;
        private System.Windows.Forms.ToolStripButton tsbVendors;
        private System.Windows.Forms.ToolStripButton tsbSalesOrders;
        private System.Windows.Forms.ToolStripButton tsbPurchaseOrders;
        private System.Windows.Forms.ToolStripButton tsbPriceBooks;
        private System.Windows.Forms.ToolStripButton tsbCases;
        private System.Windows.Forms.ToolStripButton tsbSolutions;
        /// <summary>
        /// A single menu item; it has no effect until a handler is attached to its Click event.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem syncEmailToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel flpEmails;
        private System.Windows.Forms.Label lblEmails;
        private System.Windows.Forms.DataGridView dgvEmails;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.LinkLabel linkSendEmail;
        private System.Windows.Forms.FlowLayoutPanel flpCampaigns;
        private System.Windows.Forms.Label lblCampaigns;
        private System.Windows.Forms.DataGridView dgvCampaigns;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.LinkLabel linkAddCampaigns;
        private System.Windows.Forms.FlowLayoutPanel flpOpportunities;
        private System.Windows.Forms.Label lblOpportunities;
        private System.Windows.Forms.DataGridView dgvOpportunities;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.LinkLabel linkNewOpportunity;
        private System.Windows.Forms.FlowLayoutPanel flpContacts;
        private System.Windows.Forms.Label lblContacts;
        private System.Windows.Forms.DataGridView dgvContacts;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.LinkLabel linkNewContact;
        private System.Windows.Forms.FlowLayoutPanel flpQuotes;
        private System.Windows.Forms.Label lblQuotes;
        private System.Windows.Forms.DataGridView dgvQuotes;
        private System.Windows.Forms.FlowLayoutPanel flpSalesOrders;
        private System.Windows.Forms.Label lblSalesOrders;
        private System.Windows.Forms.DataGridView dgvSalesOrders;
        private System.Windows.Forms.FlowLayoutPanel flpInvoices;
        private System.Windows.Forms.Label lblInvoices;
        private System.Windows.Forms.DataGridView dgvInvoices;
        /// <summary>
        /// These no-record labels are separate from their grids. Showing one of them does not
        /// change the grid's Rows, so keeping the label in step with the row count is up to the
        /// code that fills the grid.
        /// </summary>
        private System.Windows.Forms.Label lblNoRecordAttachments;
        private System.Windows.Forms.Label lblNoRecordOpportunities;
        private System.Windows.Forms.Label lblNoRecordContacts;
        private System.Windows.Forms.Label lblNoRecordOpenActivities;
        private System.Windows.Forms.Label lblNoRecordClosedActivities;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.Label lblNoRecordQuotes;
        private System.Windows.Forms.LinkLabel linkNewQuote;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private System.Windows.Forms.Label lblNoRecordSalesOrders;
        private System.Windows.Forms.LinkLabel linkNewSalesOrder;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        private System.Windows.Forms.Label lblNoRecordInvoices;
        private System.Windows.Forms.LinkLabel linkNewInvoice;
        private System.Windows.Forms.Label lblNoRecordEmails;
        private System.Windows.Forms.Label lblNoRecordCampaigns;
        private System.Windows.Forms.FlowLayoutPanel flpCases;
        private System.Windows.Forms.Label lblCases;
        private System.Windows.Forms.DataGridView dgvCases;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;
        private System.Windows.Forms.Label lblNoRecordCases;
        private System.Windows.Forms.LinkLabel linkNewCase;
        private System.Windows.Forms.FlowLayoutPanel flpMemberAccounts;
        private System.Windows.Forms.Label lblMemberAccounts;
        private System.Windows.Forms.DataGridView dgvMemberAccounts;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel17;
        private System.Windows.Forms.Label lblNoRecordMemberAccounts;
        private System.Windows.Forms.LinkLabel linkMemberAccount;
        private System.Windows.Forms.FlowLayoutPanel flpPurchaseOrders;
        private System.Windows.Forms.Label lblPurchaseOrders;
        private System.Windows.Forms.DataGridView dgvPurchaseOrders;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        private System.Windows.Forms.Label lblNoRecordPurchaseOrders;
        private System.Windows.Forms.LinkLabel linkNewPurchaseOrder;
        /// <summary>
        /// Another instance of the section pattern. The heading label of this block is named
        /// label13 rather than after its section.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpStageHistory;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DataGridView dgvStageHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn68;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn69;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn70;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn71;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn72;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn73;
        /// <summary>
        /// This column and columnModifiedTime are text-box columns. Their cells show the Value's
        /// text through the column's DefaultCellStyle.Format, so a DateTime value with Format "d"
        /// is shown as a short date in the current culture.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colStageDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnModifiedTime;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel19;
        private System.Windows.Forms.Label lblNoRecordStageHistory;
        private System.Windows.Forms.FlowLayoutPanel flpCompetitors;
        private System.Windows.Forms.Label lblCompetitors;
        private System.Windows.Forms.DataGridView dgvCompetitors;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel20;
        private System.Windows.Forms.Label lblNoRecordCompetitors;
        private System.Windows.Forms.LinkLabel linkNewCompetitor;
        private System.Windows.Forms.FlowLayoutPanel flpContactRoles;
        private System.Windows.Forms.Label lblContactRoles;
        private System.Windows.Forms.DataGridView dgvContactRoles;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel21;
        private System.Windows.Forms.Label lblNoRecordContactRoles;
        private System.Windows.Forms.LinkLabel linkAddContactRole;
        private System.Windows.Forms.FlowLayoutPanel flpCampaignLeads;
        private System.Windows.Forms.Label lblCampaignLeads;
        private System.Windows.Forms.DataGridView dgvCampaignLeads;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel22;
        private System.Windows.Forms.Label lblNoRecordCampaignLeads;
        private System.Windows.Forms.LinkLabel linkNewLead;
        private System.Windows.Forms.LinkLabel linkAddExistingLeads;
        private System.Windows.Forms.FlowLayoutPanel flpCampaignContacts;
        private System.Windows.Forms.Label lblCampaignContacts;
        private System.Windows.Forms.DataGridView dgvCampaignContacts;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel23;
        private System.Windows.Forms.Label lblNoRecordCampaignContacts;
        private System.Windows.Forms.LinkLabel link_NewContact;
        private System.Windows.Forms.LinkLabel linkAddExistingContact;
        private System.Windows.Forms.FlowLayoutPanel flpInvitees;
        private System.Windows.Forms.Label lblInvitees;
        private System.Windows.Forms.DataGridView dgvInvitees;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel24;
        private System.Windows.Forms.Label lblNoRecordInvitees;
        private System.Windows.Forms.LinkLabel linkAddInvitee;
        private System.Windows.Forms.DataGridViewLinkColumn c1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn c2;
        /// <summary>
        /// Like the other FlowLayoutPanel fields, this lays out whatever has been added to its
        /// Controls collection; an empty panel with AutoSize true shrinks to its padding.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpProductDetails;
        private System.Windows.Forms.FlowLayoutPanel flpSolutions;
        private System.Windows.Forms.TableLayoutPanel tlpPriceInfo;
        private System.Windows.Forms.Label lblProductDetails;
        private System.Windows.Forms.Label lblStockInfo;
        private System.Windows.Forms.TableLayoutPanel tlpStockInfo;
        /// <summary>
        /// A FlowLayoutPanel with no declared companions of its own here. Its size and contents
        /// come entirely from what is later added to or set on it.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpPlaceHolder;
        private System.Windows.Forms.Label lblSolutions;
        private System.Windows.Forms.DataGridView dgvSolutions;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label lblNoRecordSolutions;
        private System.Windows.Forms.LinkLabel linkNewSolution;
        private System.Windows.Forms.FlowLayoutPanel flpLeads;
        private System.Windows.Forms.Label lblLeads;
        private System.Windows.Forms.DataGridView dgvLeads;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel25;
        private System.Windows.Forms.Label lblNoRecordLeads;
        private System.Windows.Forms.LinkLabel linkNewLead2;
        private System.Windows.Forms.FlowLayoutPanel flpAccounts;
        private System.Windows.Forms.Label lblAccounts;
        private System.Windows.Forms.DataGridView dgvAccounts;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel27;
        private System.Windows.Forms.Label lblNoRecordAccounts;
        private System.Windows.Forms.LinkLabel linkNewAccount;
        private System.Windows.Forms.FlowLayoutPanel flpProducts;
        private System.Windows.Forms.Label lblProducts;
        private System.Windows.Forms.DataGridView dgvProducts;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblNoRecordProducts;
        private System.Windows.Forms.LinkLabel linkAddProducts;
        /// <summary>
        /// A Panel grouping the total-related text boxes and labels that follow. Hiding it hides
        /// all of them together.
        /// </summary>
        private System.Windows.Forms.Panel pnlTotals;
        /// <summary>
        /// To read a number from one of these boxes, use decimal.TryParse: for empty text it
        /// returns false and leaves the out value at 0, while decimal.Parse would throw
        /// FormatException. Both follow the current culture, so "1,234.50" reads as 1234.50 with an
        /// en-US culture.
        /// </summary>
        private System.Windows.Forms.TextBox txtGrandTotal;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.TextBox txtAdjustment;
        private System.Windows.Forms.Label lblAdjustment;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.TextBox txtSubTotal;
        private System.Windows.Forms.Label lblSubTotal;
        /// <summary>
        /// The attachment grid's columns mix link columns (colDel, colFileName, colAttachedBy) with
        /// text columns (colAttachmentId, colSize, colModifiedTime). Clicking the text in a link
        /// cell raises the grid's CellContentClick, whose ColumnIndex tells the handler which of
        /// these columns was hit.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn colDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttachmentId;
        private System.Windows.Forms.DataGridViewLinkColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModifiedTime;
        private System.Windows.Forms.DataGridViewLinkColumn colAttachedBy;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn34;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn35;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn74;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn36;
        /// <summary>
        /// Whatever its name suggests, this field holds a DataGridViewLinkColumn, so its cells show
        /// link text and raise CellContentClick when that text is clicked.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewTextBoxColumn75;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn76;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn77;

        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn12;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;

        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn15;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;

        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn46;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn47;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn104;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn48;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn105;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn106;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn107;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn108;

        /// <summary>
        /// A text-box column whose cells hold any object and display it as text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colPh;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn49;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn50;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn109;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn51;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn110;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn111;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn112;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn113;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn114;


        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        /// <summary>
        /// Whatever its name suggests, this field holds a DataGridViewTextBoxColumn, so its cells
        /// show plain text that the user can edit unless ReadOnly is set, and clicking them raises
        /// no link click.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewLinkColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colManufacturer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSupportStartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSupportExpiryDate;
        /// <summary>
        /// colEdit and colClose are link columns. If UseColumnTextForLinkValue is true, every cell
        /// shows the column's Text instead of its own Value, which suits an action column that
        /// shows the same label on every row.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn colEdit;
        private System.Windows.Forms.DataGridViewLinkColumn colClose;
        /// <summary>
        /// colId and colModuleId are text columns whose Value is an object. Convert.ToInt64 on a
        /// null value returns 0, while unboxing null with a cast to long throws, so the conversion
        /// method is the one that tolerates an empty cell.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModule;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModuleId;
        private System.Windows.Forms.DataGridViewLinkColumn colSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn colActivityType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOwnerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModifiedTim;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn4;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn18;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn42;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn91;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn97;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn98;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn31;

        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn32;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn60;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn33;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn63;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn64;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn65;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn66;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn67;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn8;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCampaignId;
        /// <summary>
        /// This field holds a link column and dataGridViewLinkColumn11 on the next line holds a
        /// text-box column; the declared types, not the names, decide how their cells behave.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewLinkColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        /// <summary>
        /// A text-box column with a generic name; its header text comes from its HeaderText
        /// property, not from the field name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn29;
        private System.Windows.Forms.DataGridViewLinkColumn columnDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn61;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn62;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccountType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndustry;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnnualRevenuw;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn27;
        private System.Windows.Forms.DataGridViewLinkColumn colSec;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn56;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn58;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn59;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatuss;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPriority;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        /// <summary>
        /// A second products section with its own FlowLayoutPanel, grid and link, separate from
        /// flpProducts. Its grid takes separate column fields, since grid columns cannot be shared.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpProducts2;
        private System.Windows.Forms.Label lblProducts2;
        private System.Windows.Forms.DataGridView dgvProducts2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel26;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkNewProduct;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn52;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn115;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn53;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn116;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn117;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn118;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn119;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn120;
        /// <summary>
        /// A Button that raises Click when pressed. If it is the form's AcceptButton, pressing
        /// Enter in a text box on the form also clicks it.
        /// </summary>
        private System.Windows.Forms.Button btnGo;

        /// <summary>
        /// The pagination controls follow: a range label, next and previous buttons, a total-count
        /// link and a records-per-page combo box. They are separate controls, so enabling or
        /// disabling the buttons has to be done on each.
        /// </summary>
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Button btnNavigateNext;
        private System.Windows.Forms.Button btnNavigatePrevious;
        private System.Windows.Forms.LinkLabel linkTotalCount;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 and SelectedItem null while nothing is selected. A
        /// page size read from it should handle that case before converting SelectedItem to a
        /// number, because converting null to an int with Convert gives 0.
        /// </summary>
        private System.Windows.Forms.ComboBox cboRecordsPerPage;
        private System.Windows.Forms.ToolStripMenuItem administratorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opportunitiesToolStripMenuItem;
        /// <summary>
        /// Another ContextMenuStrip with its own items. Items that appear as submenus belong to a
        /// parent item's DropDownItems collection rather than directly to the strip.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuMoreActions;
        private System.Windows.Forms.ToolStripMenuItem menuExportToPDF;
        private System.Windows.Forms.ToolStripMenuItem menuSendEmail;
        /// <summary>
        /// submenuToContact and submenuToVendor are ordinary ToolStripMenuItem objects; nesting
        /// them under an item such as menuSendEmail happens through that item's DropDownItems.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem submenuToContact;
        private System.Windows.Forms.ToolStripMenuItem submenuToVendor;
        /// <summary>
        /// A menu item; closing the form or the application happens only in whatever handler is
        /// attached to its Click event.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutRapidCRMToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel18;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vendorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem casesToolStripMenuItem;
        /// <summary>
        /// Another independent Button; it does nothing until a Click handler is attached.
        /// </summary>
        private System.Windows.Forms.Button btnGridView;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn43;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn44;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn45;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn100;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn101;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn102;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn103;
        private System.Windows.Forms.Label lblRecurringRange;
        /// <summary>
        /// A long run of report menu items follows. Each is a separate ToolStripMenuItem with its
        /// own Click event, so a shared handler has to tell them apart through its sender argument.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem leadByIndustryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leadBySourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leadByOwnershipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leadByStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem todaysLeadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountsByIndustryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactMailingListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lostOpportunitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openOpportunitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pipelineByProbabilityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pipelineByStageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opportunitiesByTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opportunitiesClosingByThisMonthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem todaysCallsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tasksAndEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem casesByOriginToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem casesByPriorityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem casesByStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productsByCasesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productsByCategoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productsBySupportTerminationDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem amountByVendorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vendorsVsPurchasesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quotesByAccountsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quotesByStageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesOrderByAccountsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesOrderByStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesOrderByOwnerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactsVsPurchasesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseOrdersByStatusToolStripMenuItem;
        /// <summary>
        /// A Button; setting Visible to false removes it from view and also from its parent's flow
        /// layout if that parent is a FlowLayoutPanel.
        /// </summary>
        private System.Windows.Forms.Button btnRecordPayment;
        /// <summary>
        /// Only the selected TabPage of a TabControl is shown at a time, but the controls on the
        /// other pages still exist and can be read or changed while hidden. SelectedIndex is -1
        /// only when the control has no pages.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabOverview;
        private System.Windows.Forms.TabPage tabTransactions;
        private System.Windows.Forms.TabPage tabRecentInvoiceActivities;
        private System.Windows.Forms.FlowLayoutPanel flpPaymentReceived;
        private System.Windows.Forms.Label lblPaymentReceived;
        private System.Windows.Forms.DataGridView dgvPaymentReceived;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.Label lblNoRecordPaymentReceived;
        /// <summary>
        /// A Panel grouping the receivables and unused-credits labels. Each value label's Text is a
        /// string, so a number shown there must be formatted, for example amount.ToString("N2")
        /// turns 1234.5 into "1,234.50" under an en-US culture.
        /// </summary>
        private System.Windows.Forms.Panel pnlReceivableCredits;
        private System.Windows.Forms.Label lblReceivablesValue;
        private System.Windows.Forms.Label lblUnusedCreditsValue;
        private System.Windows.Forms.Label lblReceivables;
        private System.Windows.Forms.Label lblUnusedCredits;
        private System.Windows.Forms.DataGridView dgvTransactions;
        private System.Windows.Forms.DataGridView dgvRecentInvoiceActivities;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn129;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn133;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn134;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn127;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn128;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn131;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn132;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStatus;
        /// <summary>
        /// A menu item whose effect comes only from a handler on its Click event.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem applyCreditsToolStripMenuItem;
        /// <summary>
        /// A Panel with two credits-available value labels and a link label. The two value labels
        /// are separate, so updating one leaves the other showing its previous text.
        /// </summary>
        private System.Windows.Forms.Panel pnlCreditsAvailable;
        private System.Windows.Forms.Label lblCreditsAvailableValue;
        private System.Windows.Forms.Label lblCreditsAvailable;
        private System.Windows.Forms.Label lblCreditsAvailableValue2;
        private System.Windows.Forms.LinkLabel linkClickHere;
        private System.Windows.Forms.FlowLayoutPanel flpReceivablesCreditsInvoiceActivities;
        private System.Windows.Forms.FlowLayoutPanel flpInvoiceActivities;
        /// <summary>
        /// A Button followed by a Label. A Label shows its Text as read-only output and does not
        /// take keyboard focus.
        /// </summary>
        private System.Windows.Forms.Button btnAddComments;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ToolStripMenuItem convertToSalesOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToInvoiceToolStripMenuItem;
        /// <summary>
        /// A menu item; like the others, it acts only through a handler on its Click event.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem templateManagerToolStripMenuItem;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Panel pnlRun;
        private System.Windows.Forms.Button btnAttachTemplate;
        /// <summary>
        /// A grid followed by its own five text-box columns. Their order in the grid's Columns
        /// collection sets each column's Index, which is what cell lookups by number use.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvCampaignStats;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRunDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDelivered;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBounces;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnsent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalEmails;
        /// <summary>
        /// Assigning a new Image to a PictureBox does not dispose the previous one, so repeated
        /// assignments need the old image disposed explicitly. An image loaded with Image.FromFile
        /// keeps its file locked until that image is disposed.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxTemplate;
        private System.Windows.Forms.LinkLabel linkTemplateName;
        /// <summary>
        /// A Button and a ContextMenuStrip declared together. The menu is shown only where it is
        /// assigned to a control's ContextMenuStrip or opened with Show.
        /// </summary>
        private Button btnOrganize;
        private ContextMenuStrip contextMenuOrganize;
        private ToolStripMenuItem organizeViewToolStripMenuItem;
        private Label lblProgressPercentage;
        /// <summary>
        /// A ProgressBar's Value has to stay between Minimum and Maximum, 0 and 100 by default;
        /// setting 101 or -1 throws ArgumentOutOfRangeException. A percentage computed from counts,
        /// such as 7 of 20 giving 35, fits the default range directly.
        /// </summary>
        private ProgressBar progressBar1;
        private DataGridViewLinkColumn dataGridViewLinkColumn54;
        private DataGridViewLinkColumn dataGridViewLinkColumn55;
        /// <summary>
        /// A link column whose cell clicks arrive through the grid's CellContentClick event, like
        /// the other link columns.
        /// </summary>
        private DataGridViewLinkColumn colPrint;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn99;
        private DataGridViewTextBoxColumn colInvoiceNumber;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn121;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn122;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn123;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn124;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn125;
        /// <summary>
        /// A Button; it is independent of tsbCalendar, so enabling one does not enable the other.
        /// </summary>
        private Button btnCalendar;
        private DataGridViewLinkColumn dataGridViewLinkColumn24;
        private DataGridViewLinkColumn dataGridViewLinkColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private DataGridViewLinkColumn dataGridViewLinkColumn26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn52;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn53;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn54;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn55;
        private DataGridViewTextBoxColumn colTotalPaymentsMade;
        private DataGridViewLinkColumn dataGridViewLinkColumn21;
        private DataGridViewLinkColumn dataGridViewLinkColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private DataGridViewLinkColumn dataGridViewLinkColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn49;
        private DataGridViewTextBoxColumn colGrandTotal;
        /// <summary>
        /// These read-only-looking totals are ordinary TextBox controls. The user can type into
        /// them unless ReadOnly is set, and their Text stays a string that has to be parsed to be
        /// used as a number.
        /// </summary>
        private TextBox txtBalanceDue;
        private Label lblBalanceDue;
        private TextBox txtTotalPaymentsMade;
        private Label lblTotalPaymentsMade;
        private TextBox txtLastPaymentMade;
        private Label lblLastPaymentMade;

        /// <summary>
        /// A Button that acts only through handlers on its Click event.
        /// </summary>
        private Button btnIssueCredits;
        private System.Windows.Forms.ToolStripMenuItem reportAnIssueBugToolStripMenuItem;
        /// <summary>
        /// A ToolStripButton; unlike a Button it has no Enter-key behaviour, and a click raises its
        /// Click event.
        /// </summary>
        private ToolStripButton tsbCalendar;
        /// <summary>
        /// A TextBox whose Text is never null. An amount read from it needs decimal.TryParse, which
        /// returns false for empty or non-numeric text.
        /// </summary>
        private TextBox txtRefundAmount;
        private Label label4;
        private Label lblRefundItems;
        private FlowLayoutPanel flpRefundItems;
        /// <summary>
        /// Three separate Label fields; each shows only the Text it is given.
        /// </summary>
        private Label lblRefundAmountMinus;
        private Label lblTotalPaymetsMinus;
        private Label lblLastPaymentMinus;


        /// <summary>
        /// A Panel holding the calendar controls that follow. Hiding it hides all of them at once.
        /// </summary>
        private Panel pnlCalendar;
        private Label label1;
        /// <summary>
        /// Calendar resolves to the type from the imported System.Windows.Forms.Calendar namespace,
        /// not to System.Globalization.Calendar, which is not imported here.
        /// </summary>
        private Calendar calendar1;
        private Button btnRight;
        private Button btnLeft;
        /// <summary>
        /// A second ToolStrip with three ToolStripButton items. With CheckOnClick left false, their
        /// Checked state changes only when code sets it.
        /// </summary>
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButtonDay;
        private ToolStripButton toolStripButtonWeek;
        private ToolStripButton toolStripButtonMonth;
        /// <summary>
        /// A MonthView control from the same calendar namespace as calendar1, declared as a
        /// separate field.
        /// </summary>
        private MonthView monthView1;
        /// <summary>
        /// The refund history section follows the usual panel, label, grid and no-record label
        /// pattern, with its own column fields further down.
        /// </summary>
        private FlowLayoutPanel flpRefundHistory;
        private Label lblRefundHistory;
        private DataGridView dgvRefundHistory;
        private FlowLayoutPanel flowLayoutPanel28;
        private Label lblNoRecordRefundHistory;
        /// <summary>
        /// The credit history section repeats the same pattern with its own grid, which needs its
        /// own columns because columns cannot be shared between grids.
        /// </summary>
        private FlowLayoutPanel flpCreditHistory;
        private Label lblCreditHistory;
        private DataGridView dgvCreditHistory;
        private FlowLayoutPanel flowLayoutPanel30;
        private Label lblNoRecordCreditHistory;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn140;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn141;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn142;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn143;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn144;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn145;
        private DataGridViewLinkColumn dataGridViewLinkColumn56;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn126;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn130;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn135;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn136;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn138;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        /// <summary>
        /// A LinkLabel; clicks on its link text arrive through LinkClicked.
        /// </summary>
        private LinkLabel linkIssueRefundAmount;
        private DataGridViewLinkColumn dataGridViewLinkColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewLinkColumn dataGridViewLinkColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewLinkColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        /// <summary>
        /// A Button for the expense area, followed by a menu item and the expense history section.
        /// </summary>
        private Button btnExpense;
        private ToolStripMenuItem expenseCategoryToolStripMenuItem;
        /// <summary>
        /// The expense history section uses the same pattern as the other history sections, with
        /// its no-record label declared at the end of the block.
        /// </summary>
        private FlowLayoutPanel flpExpenseHistory;
        private Label label5;
        private DataGridView dgvExpenseHistory;
        private FlowLayoutPanel flowLayoutPanel29;
        private Label lblNoRecordExpenseHistory;
        private ToolStripButton toolStripButtonExpense;

        /// <summary>
        /// A single menu item that acts only through a handler on its Click event.
        /// </summary>
        private ToolStripMenuItem dashboardsToolStripMenuItem;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn139;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn146;


        /// <summary>
        /// The sales and receivables report menu items follow. Each is its own ToolStripMenuItem,
        /// so they appear nested only after being added to a parent item's DropDownItems.
        /// </summary>
        private ToolStripMenuItem salesToolStripMenuItem;
        private ToolStripMenuItem salesByAccountToolStripMenuItem;
        private ToolStripMenuItem salesByProductToolStripMenuItem;
        private ToolStripMenuItem salesBySalesPersonToolStripMenuItem;
        private ToolStripMenuItem receivablesToolStripMenuItem;
        private ToolStripMenuItem accountBalancesToolStripMenuItem;
        private ToolStripMenuItem invoiceAgingToolStripMenuItem;
        private ToolStripMenuItem invoiceDetailsToolStripMenuItem;
        private ToolStripMenuItem bankChargesToolStripMenuItem;
        private ToolStripMenuItem byDueDateToolStripMenuItem;
        private ToolStripMenuItem byInvoiceDateToolStripMenuItem;
        /// <summary>
        /// paymentsReceivedToolStripMenuItem and paymentsReceivedToolStripMenuItem1 are two
        /// distinct objects, so text, handlers and state set on one do not carry over to the other.
        /// </summary>
        private ToolStripMenuItem paymentsReceivedToolStripMenuItem;
        private ToolStripMenuItem paymentsReceivedToolStripMenuItem1;
        private ToolStripMenuItem timeToGetPaidToolStripMenuItem;
        private ToolStripMenuItem refundHistoryToolStripMenuItem;
        private ToolStripMenuItem creditHistoryToolStripMenuItem;
        private ToolStripMenuItem expensesToolStripMenuItem;
        private ToolStripMenuItem expensesByCategoryToolStripMenuItem;

        private ToolStripMenuItem invoiceByStatusToolStripMenuItem;
        
        /// <summary>
        /// With only System.Windows.Forms imported for timer types, this is the Windows Forms
        /// Timer: Tick is raised on the UI thread, nothing fires until Enabled is true or Start is
        /// called, and Interval is in milliseconds (100 by default). Setting Interval below 1
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private Timer timerAlert;
        /// <summary>
        /// A StatusStrip holding the status labels that follow. A ToolStripStatusLabel with Spring
        /// set to true takes up the strip's leftover width.
        /// </summary>
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tsslUsername;
        /// <summary>
        /// The connection labels are separate items. Showing one does not hide the others, so each
        /// label's Visible has to be set on its own.
        /// </summary>
        private ToolStripStatusLabel tsslConnectionStatus;
        private ToolStripStatusLabel tsslConnected;
        private ToolStripStatusLabel tsslNotConnected;
        /// <summary>
        /// A menu item; any sign-out behaviour comes from the handler attached to its Click event.
        /// </summary>
        private ToolStripMenuItem logoffToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;

        private Label lblCustomFields;
        /// <summary>
        /// A FlowLayoutPanel followed by a second one, flpDashboards. Controls created at run time
        /// appear in them only once added to their Controls collections.
        /// </summary>
        private FlowLayoutPanel flpCustomFields;
        private FlowLayoutPanel flpDashboards;
        /// <summary>
        /// A ComboBox that reports SelectedIndex -1 and SelectedItem null while nothing is
        /// selected, which code reading it should check for before use.
        /// </summary>
        private ComboBox cboDashboards;
        private Label lblDashboards;
        private Button btnSetAsDefault;
        private Button btnAddComponent;



        /// <summary>
        /// A Panel with a PictureBox and a Button. As with any PictureBox, replacing
        /// picReceipt.Image does not dispose the previous image.
        /// </summary>
        private Panel pnlReceipt;
        private PictureBox picReceipt;
        private Button btnAttachReceipt;


        /// <summary>
        /// A second Windows Forms Timer with its own Interval and Tick event, independent of
        /// timerAlert; starting or stopping one leaves the other unchanged.
        /// </summary>
        private Timer timerMessage;
        /// <summary>
        /// The only public field here, so code outside the form can reach it. Its DoWork runs on a
        /// thread-pool thread, and controls must not be touched there; progress and completion
        /// events are raised on the UI thread when RunWorkerAsync is called from it.
        /// </summary>
        public System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// A Label whose Text is replaced each time it is set; it keeps no history of earlier
        /// messages.
        /// </summary>
        private Label lblCommonMessage;

        /// <summary>
        /// A FlowLayoutPanel followed by four PictureBox slots and a timer. The slots are separate
        /// controls, each holding its own Image.
        /// </summary>
        private FlowLayoutPanel flpAds;
        private PictureBox picSlot1;
        private PictureBox picSlot2;
        private PictureBox picSlot3;
        private PictureBox picSlot4;
        /// <summary>
        /// A Windows Forms Timer whose Tick runs on the UI thread, so a handler can change the
        /// picture slots directly without marshalling.
        /// </summary>
        private Timer timerAds;
        /// <summary>
        /// A Button, followed by the import and export menu items.
        /// </summary>
        private Button btnExport;
        /// <summary>
        /// importDataToolStripMenuItem and importDataToolStripMenuItem1 are two distinct menu
        /// items, so a handler attached to one does not fire for the other.
        /// </summary>
        private ToolStripMenuItem importDataToolStripMenuItem;
        private ToolStripMenuItem importDataToolStripMenuItem1;
        private ToolStripMenuItem importTemplatesToolStripMenuItem;
        private ToolStripMenuItem exportDataToolStripMenuItem;

        private DataGridViewLinkColumn dataGridViewLinkColumn38;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn78;
        /// <summary>
        /// colContactId and colAccountId are text-box columns whose cells hold object values.
        /// Reading them through Convert.ToInt64 gives 0 for an empty cell instead of throwing.
        /// </summary>
        private DataGridViewTextBoxColumn colContactId;
        private DataGridViewTextBoxColumn colAccountId;

        private DataGridViewLinkColumn dataGridViewLinkColumn39;

        private DataGridViewLinkColumn Column2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn79;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn80;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn81;
        /// <summary>
        /// colEditLead and colRemoveLead are link columns. A CellContentClick handler can tell
        /// which one was clicked by comparing e.ColumnIndex with each column's Index.
        /// </summary>
        private DataGridViewLinkColumn colEditLead;
        private DataGridViewLinkColumn colRemoveLead;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn82;
        private DataGridViewTextBoxColumn colLeadId;
        private DataGridViewLinkColumn dataGridViewTextBoxColumn83;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn84;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn85;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn86;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn87;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn88;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn89;

        private DataGridViewLinkColumn dataGridViewLinkColumn37;

        private DataGridViewLinkColumn dataGridViewLinkColumn40;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn90;
        /// <summary>
        /// A separate id column from colContactId; it belongs to a different grid, since a column
        /// object cannot sit in two grids at once.
        /// </summary>
        private DataGridViewTextBoxColumn colContactId2;
        private DataGridViewLinkColumn dataGridViewLinkColumn41;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn92;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn93;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn94;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn95;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn96;
        /// <summary>
        /// Three more report menu items, each with its own Click event.
        /// </summary>
        private ToolStripMenuItem convertedLeadsToolStripMenuItem;
        private ToolStripMenuItem leadsByEmailOptOutToolStripMenuItem;
        private ToolStripMenuItem contactsByEmailOptOutToolStripMenuItem;
        /// <summary>
        /// A ContextMenuStrip with one item. It appears only when assigned to a control's
        /// ContextMenuStrip property or opened with Show.
        /// </summary>
        private ContextMenuStrip contextMenuCalendar;
        private ToolStripMenuItem editItemsTextToolStripMenuItem;
        /// <summary>
        /// The last declared field, a menu item that acts only through a handler on its Click
        /// event.
        /// </summary>
        private ToolStripMenuItem zReportToolStripMenuItem;


    }
}
