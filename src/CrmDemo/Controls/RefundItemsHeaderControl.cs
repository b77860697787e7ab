using System.Windows.Forms;

namespace CrmDemo.Controls
{
    /// <summary>
    /// Caption row over the RefundLineItemControl2 rows, with the same column widths.
    /// </summary>
    public partial class RefundItemsHeaderControl : UserControl
    {
        public RefundItemsHeaderControl()
        {
            InitializeComponent();
            LineItemControl.addColumnLabels(this, RefundLineItemControl2.COLUMN_WIDTHS, new string[] { "#", "Product Name",
                "Qty To Refund", "Unit Price", "List Price", "Tax", "Line Total", "Status" }, true);
        }
    }
}
