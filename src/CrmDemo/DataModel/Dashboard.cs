/*
 * Plain holder for one dashboard component row, read and written only through get/set pairs that
 * store and return values unchanged, with no checks.
 */
using System;

namespace CrmDemo.DataModel
{
    /// <summary>
    /// One component of a dashboard: its name, type (Table or a chart) and source report.
    /// </summary>
    class Dashboard
    {
        /// <summary>
        /// Zero until setDashboardId is called.
        /// </summary>
        private long dashboardId;
        private String dashboardName;
        private String componentName;
        /// <summary>
        /// Any string is accepted; nothing here limits it to Table or a chart type.
        /// </summary>
        private String componentType;
        /// <summary>
        /// Kept as text; this class does not check that it names an existing report.
        /// </summary>
        private String sourceReport;
        /// <summary>
        /// A bool field, so it is false on a new instance until setDeletable is called.
        /// </summary>
        private bool deletable;

        public long getDashboardId()
        {
            return dashboardId;
        }

        public void setDashboardId(long dashboardId)
        {
            this.dashboardId = dashboardId;
        }

        public String getDashboardName()
        {
            return dashboardName;
        }

        public void setDashboardName(String dashboardName)
        {
            this.dashboardName = dashboardName;
        }

        public String getComponentName()
        {
            return componentName;
        }

        public void setComponentName(String componentName)
        {
            this.componentName = componentName;
        }

        public String getComponentType()
        {
            return componentType;
        }

        public void setComponentType(String componentType)
        {
            this.componentType = componentType;
        }

        public String getSourceReport()
        {
            return sourceReport;
        }

        public void setSourceReport(String sourceReport)
        {
            this.sourceReport = sourceReport;
        }

        public bool isDeletable()
        {
            return deletable;
        }

        public void setDeletable(bool deletable)
        {
            this.deletable = deletable;
        }
    }
}
