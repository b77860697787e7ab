namespace CrmDemo
{
    /// <summary>
    /// Column positions of the detail-view grids, compared with DataGridViewCellEventArgs.ColumnIndex.
    /// </summary>
    public class ConstantUtil
    {
        /// <summary>
        /// Open/closed activity grids: Edit and Close links, hidden id, module and module id, then
        /// Subject; Owner Name is column 11.
        /// </summary>
        public enum ActivityTable
        {
            Open = 0,
            Close = 1,
            Subject = 5,
            OwnerName = 11
        }

        /// <summary>
        /// Products grid: Remove link, hidden id, then the product name link.
        /// </summary>
        public enum ProductTab
        {
            Remove = 0,
            Model = 2
        }

        /// <summary>
        /// Imported under the name Action by frmCRM.RelatedListsAndActivities.cs; it has no members.
        /// </summary>
        public enum Action
        {
        }
    }
}
