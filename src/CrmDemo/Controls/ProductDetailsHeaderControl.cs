using System.Windows.Forms;

namespace CrmDemo.Controls
{
    /// <summary>
    /// Caption row over the LineItemControl rows, with the same column widths.
    /// </summary>
    public partial class ProductDetailsHeaderControl : UserControl
    {
        public ProductDetailsHeaderControl()
        {
            InitializeComponent();
            LineItemControl.addColumnLabels(this, LineItemControl.COLUMN_WIDTHS, new string[] { "#", "Product Name",
                "Qty In Stock", "Qty", "Unit Price", "List Price", "Description", "Total", "Discount",
                "Total After Discount", "Tax", "Net Total" }, true);
        }
    }
}
