using System.Windows.Forms;

namespace CrmDemo.Controls
{
    /// <summary>
    /// One read-only refund line of an invoice, with whether its refund has been issued. Its
    /// columns line up under RefundItemsHeaderControl.
    /// </summary>
    public partial class RefundLineItemControl2 : UserControl
    {
        internal static readonly int[] COLUMN_WIDTHS = { 25, 200, 100, 90, 90, 80, 90, 110 };

        public RefundLineItemControl2(string rowNumber, string productName, string quantityToRefund, string unitPrice,
            string listPrice, string tax, string lineTotal, bool isRefundIssued)
        {
            InitializeComponent();
            LineItemControl.addColumnLabels(this, COLUMN_WIDTHS, new string[] { rowNumber, productName, quantityToRefund,
                unitPrice, listPrice, tax, lineTotal, isRefundIssued ? "Refund Issued" : "Pending" }, false);
        }
    }
}
