using System.Drawing;
using System.Windows.Forms;

namespace CrmDemo.Controls
{
    /// <summary>
    /// One read-only line item row of a quote, sales order, invoice or purchase order. Its
    /// columns line up under ProductDetailsHeaderControl.
    /// </summary>
    public partial class LineItemControl : UserControl
    {
        internal static readonly int[] COLUMN_WIDTHS = { 25, 135, 80, 40, 70, 70, 125, 70, 65, 120, 50, 70 };

        public LineItemControl(string rowNumber, string productName, string quantityInStock, string quantity,
            string unitPrice, string listPrice, string description, string lineTotal, string discount,
            string totalAfterDiscount, string tax, string netTotal)
        {
            InitializeComponent();
            addColumnLabels(this, COLUMN_WIDTHS, new string[] { rowNumber, productName, quantityInStock, quantity,
                unitPrice, listPrice, description, lineTotal, discount, totalAfterDiscount, tax, netTotal }, false);
        }

        /// <summary>
        /// Adds one label per column, left to right, and sizes the row to the columns' total
        /// width. Long texts end in "..." and show in full as a tool tip.
        /// </summary>
        internal static void addColumnLabels(UserControl row, int[] widths, string[] texts, bool header)
        {
            int x = 0;
            for (int i = 0; i < widths.Length; i++)
            {
                Label label = new Label();
                label.AutoEllipsis = true;
                label.Location = new Point(x + 2, 4);
                label.Size = new Size(widths[i] - 4, 15);
                label.Name = "lblColumn" + i;
                label.TabIndex = i;
                label.Text = texts[i];
                if (header)
                    label.Font = new Font(row.Font, FontStyle.Bold);
                row.Controls.Add(label);
                x += widths[i];
            }
            row.Size = new Size(x, 23);
        }
    }
}
