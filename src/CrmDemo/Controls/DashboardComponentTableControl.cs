using System;
using System.Data;
using System.Windows.Forms;

namespace CrmDemo.Controls
{
    /// <summary>
    /// One table component of a dashboard: its name, Edit and Del links, and a read-only grid of
    /// the rows of its source report's query. The link events pass the component's dashboard id.
    /// </summary>
    public partial class DashboardComponentTableControl : UserControl
    {
        private long dashboardId;

        internal delegate void EditLink_ClickedHandler(long dashboardId);
        internal event EditLink_ClickedHandler EditLink_Clicked;

        internal delegate void DelLink_ClickedHandler(long dashboardId);
        internal event DelLink_ClickedHandler DelLink_Clicked;

        public DashboardComponentTableControl()
        {
            InitializeComponent();
        }

        public void setComponentLabel(string label)
        {
            lblComponent.Text = label;
        }

        public void enableDel()
        {
            linkDel.Visible = true;
        }

        public void disableDel()
        {
            linkDel.Visible = false;
        }

        public void setDashboardId(long dashboardId)
        {
            this.dashboardId = dashboardId;
        }

        /// <summary>
        /// Shows the first table of the filled data set.
        /// </summary>
        public void setGridView(DataSet ds)
        {
            dgvComponent.DataSource = ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        private void linkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EditLink_ClickedHandler handler = EditLink_Clicked;
            if (handler != null)
                handler(dashboardId);
        }

        private void linkDel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DelLink_ClickedHandler handler = DelLink_Clicked;
            if (handler != null)
                handler(dashboardId);
        }
    }
}
