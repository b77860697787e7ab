/*
 * Shows one dashboard at a time as a flow of component panels, each either a table or a chart,
 * filled by running a query chosen from the component's report-source label. On load, the combo
 * box is filled with dashboard names and the saved default dashboard is drawn; choosing another
 * name redraws with that one. The edit, delete and add actions open or change component records
 * and then redraw from dashboardName, so that field must always hold the dashboard on screen.
 * Building a dashboard always empties the panel first, so a redraw does not stack new controls on
 * top of old ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrmDemo;
using CrmDemo.DataModel;
using CrmDemo.Controls;

namespace CrmDemo
{
    public partial class frmDashboards : Form
    {
        /// <summary>
        /// InitializeComponent wires up Load, the combo box change and both button handlers below;
        /// without it none of them fire.
        /// </summary>
        public frmDashboards()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reassigned with a new connection for each component inside loadDashboards(String); the
        /// finally block closes only the one it holds last.
        /// </summary>
        private SqlConnection conn = null;
        /// <summary>
        /// Name of the dashboard currently drawn; the delete, save and add handlers reload or
        /// attach to this name, so it is updated whenever the combo box selection changes.
        /// </summary>
        private String dashboardName = "";

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Combo box items are added before drawing, so the list is complete when the default name
        /// is written into its Text.
        /// </summary>
        private void frmDashboards_Load(object sender, EventArgs e)
        {
            List<string> list = EditTableUtils.getDashboardNameItems();

            foreach (String str in list)
                cboDashboards.Items.Add(str);

            loadDashboards();
        }

        /// <summary>
        /// No-argument overload: draws the dashboard saved as the user's default setting, which
        /// btnSetAsDefault_Click writes.
        /// </summary>
        private void loadDashboards() {
            this.dashboardName = Properties.Settings.Default.DefaultDashboard;
            // Writing the name into the combo box keeps the visible choice in step with
            // dashboardName.
            cboDashboards.Text = this.dashboardName;

            this.clearDashboard();
            this.loadDashboards(this.dashboardName);
        }

        private void clearDashboard() {
            flpDashboards.Controls.Clear();
        }

        /// <summary>
        /// Builds one control per component row returned for dbname, in the order the rows come
        /// back, and adds each to flpDashboards. The lookup runs before the try block, so an
        /// exception from it is not caught here.
        /// </summary>
        private void loadDashboards(String dbname)
        {
            long dashboardId;
            String dashboardName = "";
            String componentName = "";
            String componentType = "";
            String sourceReport = "";
            Boolean isDeletable;

            List<Dashboard> components = EditTableUtils.getDashboardsByDashboardName(dbname);

            // Clear all controls
            flpDashboards.Controls.Clear();
            try
            {
                int count = components.Count;
                foreach (Dashboard component in components)
                {
                    dashboardId = component.getDashboardId();
                    dashboardName = component.getDashboardName();
                    componentName = component.getComponentName();
                    componentType = component.getComponentType();
                    sourceReport = component.getSourceReport();
                    isDeletable = component.isDeletable();

                    //for component type = "Table"
                    if (componentType.Equals("Table"))
                    {
                        // Only the exact, case-sensitive type "Table" reaches this grid branch;
                        // every other type goes to the chart branch. A null type throws on the
                        // Equals call and is caught below, which ends the loop.
                        DashboardComponentTableControl obj = new DashboardComponentTableControl();
                        obj.setComponentLabel(componentName);
                        // The component's stored deletable flag decides whether its delete link is
                        // enabled.
                        if (isDeletable)
                            obj.enableDel();
                        else
                            obj.disableDel();
                        // Query with the right query by Report Source
                        String query = this.getQueryByReportSource(sourceReport);

                        // The connection is left closed here because SqlDataAdapter.Fill opens a
                        // closed connection itself and closes it again afterwards.
                        conn = CrmDatabase.GetConnection();
                        SqlDataAdapter da = new SqlDataAdapter(query, conn);
                        SqlCommandBuilder cmdBd = new SqlCommandBuilder(da);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        // The whole filled DataSet is handed to the control for display.
                        obj.setGridView(ds);
                        // The component's row id is stored on the control so its edit and delete
                        // links can pass it back to the handlers below.
                        obj.setDashboardId(dashboardId);
                        // Both links report back to this form, which either opens the editor or
                        // deletes the row, and then redraws.
                        obj.EditLink_Clicked += new DashboardComponentTableControl.EditLink_ClickedHandler(HandleComponentTableEditClicked);
                        obj.DelLink_Clicked += new DashboardComponentTableControl.DelLink_ClickedHandler(HandleComponentTableDelClicked);
                        flpDashboards.Controls.Add(obj);
                    }
                    else { // Create Chart 
                        // Chart branch: used for every component type other than "Table".
                        DashboardComponentChartControl obj = new DashboardComponentChartControl();
                        obj.setComponentLabel(componentName);
                        if (isDeletable)
                            obj.enableDel();
                        else
                            obj.disableDel();
                        // Query with the right query by Report Source
                        String query = this.getQueryByReportSource(sourceReport);

                        conn = CrmDatabase.GetConnection();
                        // ExecuteReader needs an open connection, so this branch opens it
                        // explicitly, unlike the table branch.
                        conn.Open();
                        SqlCommand cmd = new SqlCommand(query, conn);
                        cmd.CommandType = CommandType.Text;
                        SqlDataReader reader = cmd.ExecuteReader();
                        // setChart reads from the live reader, so it must finish before the reader
                        // and connection are closed on the next lines; it also receives the
                        // dashboard name, component type and source label.
                        obj.setChart(reader, dashboardName, componentType, sourceReport);
                        reader.Close();
                        conn.Close();
                        obj.setDashboardId(dashboardId);
                        obj.EditLink_Clicked += new DashboardComponentChartControl.EditLink_ClickedHandler(HandleComponentChartEditClicked);
                        obj.DelLink_Clicked += new DashboardComponentChartControl.DelLink_ClickedHandler(HandleComponentChartDelClicked);
                        flpDashboards.Controls.Add(obj);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the loop: components already added stay on screen, later ones
                // are not drawn, and only the exception text is shown to the user.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the connection held last; after the table branch or a successful chart it
                // is already closed, and Close accepts that.
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Opens the component editor modally for an existing record, marked not new, and redraws
        /// the current dashboard when the editor reports a save.
        /// </summary>
        private void HandleComponentTableEditClicked(Int64 dashboardId)
        {
            frmComponent fm = new frmComponent();
            fm.setDashboardId(dashboardId);
            fm.setIsNew(false);
            fm.SaveClicked += new frmComponent.SaveClickHandler(HandleComponentSaveClicked);
            fm.ShowDialog();
        }

        /// <summary>
        /// Deletes the component record by id and then redraws, so the control that raised the
        /// click is cleared along with the rest.
        /// </summary>
        private void HandleComponentTableDelClicked(Int64 dashboardId)
        {
            EditTableUtils.deleteDashboard(dashboardId);
            this.loadDashboards(this.dashboardName);
        }

        /// <summary>
        /// Same flow as the table edit handler; chart and table controls declare separate delegate
        /// types, so each needs its own method.
        /// </summary>
        private void HandleComponentChartEditClicked(Int64 dashboardId)
        {
            frmComponent fm = new frmComponent();
            fm.setDashboardId(dashboardId);
            fm.setIsNew(false);
            fm.SaveClicked += new frmComponent.SaveClickHandler(HandleComponentSaveClicked);
            fm.ShowDialog();
        }

        /// <summary>
        /// Same flow as the table delete handler, bound to the chart control's delegate type.
        /// </summary>
        private void HandleComponentChartDelClicked(Int64 dashboardId)
        {
            EditTableUtils.deleteDashboard(dashboardId);
            this.loadDashboards(this.dashboardName);
        }

        /// <summary>
        /// Maps a report-source label to its SQL text by exact, case-sensitive match; an unknown
        /// label, or null, returns an empty string.
        /// </summary>
        private String getQueryByReportSource(String reportSource)
        {
            String query = "";
            switch (reportSource) {
                case "Leads By Industry":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_INDUSTRY_QUERY;
                    break;
                case "Leads By Source":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Leads By Ownership":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_OWNERSHIP_QUERY;
                    break;
                case "Leads By Status":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_STATUS_QUERY;
                    break;
                case "Accounts By Industry":
                    query = DashboardQueries.DASHBOARD_ACCOUNT_BY_INDUSTRY_QUERY;
                    break;
                case "Pipeline By Probability":
                    query = DashboardQueries.DASHBOARD_PIPILINE_BY_PROBABILITY_QUERY;
                    break;
                case "Pipeline By Stage":
                    query = DashboardQueries.DASHBOARD_PIPILINE_BY_STAGE_QUERY;
                    break;
                case "Opportunities By Type":
                    query = DashboardQueries.DASHBOARD_OPPORTUNITIES_BY_TYPE_QUERY;
                    break;
                case "Quotes By Accounts":
                    query = DashboardQueries.DASHBOARD_QUOTES_BY_ACCOUNTS_QUERY;
                    break;
                case "Quotes By Stage":
                    query = DashboardQueries.DASHBOARD_QUOTES_BY_STAGE_QUERY;
                    break;
                case "Sales Orders By Accounts":
                    query = DashboardQueries.DASHBOARD_SALESORDERS_BY_ACCOUNTS_QUERY;
                    break;
                case "Sales Orders By Status":
                    query = DashboardQueries.DASHBOARD_SALESORDERS_BY_STATUS_QUERY;
                    break;
                case "Sales Orders By Owner":
                    query = DashboardQueries.DASHBOARD_SALESORDERS_BY_OWNER_QUERY;
                    break;
                case "Contacts Vs Purchases":
                    query = DashboardQueries.DASHBOARD_CONTACTS_VS_PURCHASES_QUERY;
                    break;
                case "Purchase Orders By Status":
                    query = DashboardQueries.DASHBOARD_PURCHASEORDERS_BY_STATUS_QUERY;
                    break;
                case "Products By Cases":
                    query = DashboardQueries.DASHBOARD_PRODUCTS_BY_CASE_QUERY;
                    break;
                case "Products By Category":
                    query = DashboardQueries.DASHBOARD_PRODUCTS_BY_CATEGORY_QUERY;
                    break;
                case "Amount By Vendor":
                    query = DashboardQueries.DASHBOARD_AMOUNT_BY_VENDOR;
                    break;
                case "Vendors Vs Purchases":
                    query = DashboardQueries.DASHBOARD_VENDORS_VS_PURCHASES_QUERY;
                    break;
                case "Cases By Origin":
                    query = DashboardQueries.DASHBOARD_CASES_BY_ORIGIN_QUERY;
                    break;
                case "Cases By Priority":
                    query = DashboardQueries.DASHBOARD_CASES_BY_PRIORITY_QUERY;
                    break;
                case "Cases By Status":
                    query = DashboardQueries.DASHBOARD_CASES_BY_STATUS_QUERY;
                    break;
                case "Sales By Account":
                    query = DashboardQueries.DASHBOARD_SALESORDERS_BY_OWNER_QUERY;
                    break;
                case "Sales By Product":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Sales By Sales Person":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Account Balances":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Invoice Aging":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Invoice Details By Due Date":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Invoice Details By Invoice Date":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Bank Charges":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Invoice By Status":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Payments Received":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Time To Get Paid":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Refund History":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Credit History":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Expenses By Category":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
            }
            return query;
        }

        private void cboDashboards_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the editor for a new component on the dashboard now shown, with an empty component
        /// type; a save redraws that dashboard.
        /// </summary>
        private void btnAddComponent_Click(object sender, EventArgs e)
        {
            frmComponent fm = new frmComponent();
            fm.setComponentType("");
            fm.setDashboardName(this.dashboardName);
            fm.SaveClicked += new frmComponent.SaveClickHandler(HandleComponentSaveClicked);
            fm.ShowDialog();
        }

        /// <summary>
        /// Save callback shared by every editor opened from this form; it redraws whichever
        /// dashboard dashboardName holds at the moment of the save.
        /// </summary>
        private void HandleComponentSaveClicked()
        {
            this.loadDashboards(this.dashboardName);
        }

        /// <summary>
        /// This is the handler the designer attaches to the combo box; it takes the name from Text
        /// and redraws.
        /// </summary>
        private void cboDashboards_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            this.dashboardName = cboDashboards.Text;
            this.clearDashboard();
            this.loadDashboards(this.dashboardName);
        }

        /// <summary>
        /// Stores the combo box text as the default dashboard and persists the user settings, so
        /// the next Load of this form draws that dashboard.
        /// </summary>
        private void btnSetAsDefault_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.DefaultDashboard = cboDashboards.Text;
            Properties.Settings.Default.Save();
        }
    }
}
