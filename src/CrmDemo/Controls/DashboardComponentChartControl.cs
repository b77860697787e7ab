/*
 * setChart copies the report rows into the parallel labels and values lists, sets the pie flag and
 * the caption, then invalidates the picture box. pbChart_Paint reads that shared state on every
 * repaint and hands off to drawPie or drawBars. Until setChart runs, the lists are empty and the
 * box shows "No data". The Edit and Del links raise events carrying dashboardId, which stays 0
 * until setDashboardId is called.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CrmDemo.Controls
{
    /// <summary>
    /// One chart component of a dashboard: its name, Edit and Del links, and a chart of the
    /// (label, value) rows of its source report's query, drawn with GDI+: a pie when the
    /// component type names a pie, bars otherwise. The link events pass the dashboard id.
    /// </summary>
    public partial class DashboardComponentChartControl : UserControl
    {
        /// <summary>
        /// Colors are picked by item index modulo the array length, so the eleventh item reuses the
        /// first color.
        /// </summary>
        private static readonly Color[] PALETTE = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen,
            Color.IndianRed, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.SlateGray, Color.OliveDrab, Color.Sienna };
        private long dashboardId;
        /// <summary>
        /// labels and values are always filled together, so they keep equal length and index i of
        /// one matches index i of the other. The drawing methods rely on this.
        /// </summary>
        private List<string> labels = new List<string>();
        private List<double> values = new List<double>();
        /// <summary>
        /// Set by setChart and read only while painting; changing them without invalidating pbChart
        /// leaves the old chart on screen.
        /// </summary>
        private bool pie = false;
        private string title = "";

        internal delegate void EditLink_ClickedHandler(long dashboardId);
        internal event EditLink_ClickedHandler EditLink_Clicked;

        internal delegate void DelLink_ClickedHandler(long dashboardId);
        internal event DelLink_ClickedHandler DelLink_Clicked;

        public DashboardComponentChartControl()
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
        /// Reads every row now (column 0 = label, column 1 = value; NULL gives "" and 0) and
        /// closes the reader, since the caller closes the connection right after. The source
        /// report is shown as the chart's caption; the dashboard name is not drawn.
        /// </summary>
        public void setChart(SqlDataReader reader, string dashboardName, string componentType, string sourceReport)
        {
            labels.Clear();
            values.Clear();
            try
            {
                while (reader.Read())
                {
                    labels.Add(reader.IsDBNull(0) ? "" : Convert.ToString(reader.GetValue(0)));
                    values.Add(reader.FieldCount < 2 || reader.IsDBNull(1) ? 0 : Convert.ToDouble(reader.GetValue(1)));
                }
            }
            finally
            {
                reader.Close();
            }
            // This is a case-insensitive substring test, so any type containing "pie" gives a pie.
            // A null type gives bars.
            pie = componentType != null && componentType.IndexOf("Pie", StringComparison.OrdinalIgnoreCase) >= 0;
            title = sourceReport == null ? "" : sourceReport;
            pbChart.Invalidate();
        }

        private void pbChart_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle area = pbChart.ClientRectangle;
            // The smaller font is built from the control's font family and disposed after each
            // paint. The caption is drawn in the control's own Font.
            using (Font font = new Font(Font.FontFamily, 7.5F))
            using (StringFormat center = new StringFormat())
            {
                center.Alignment = StringAlignment.Center;
                center.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(title, Font, Brushes.DimGray, new RectangleF(0, 4, area.Width, 16), center);
                // total adds only positive values, and max starts at 0. For values 5, -3 and 10,
                // total is 15 and max is 10. Because total > 0 implies max > 0, drawBars never
                // divides by zero.
                double total = 0, max = 0;
                foreach (double v in values)
                {
                    total += Math.Max(0, v);
                    max = Math.Max(max, v);
                }
                if (total <= 0)
                    g.DrawString("No data", font, Brushes.Gray, new RectangleF(0, area.Height / 2 - 8, area.Width, 16), center);
                else if (pie)
                    drawPie(g, area, font, total);
                else
                    drawBars(g, area, font, center, max);
            }
        }

        private void drawBars(Graphics g, Rectangle area, Font font, StringFormat center, double max)
        {
            // The 50 px left margin holds the axis numbers and the 40 px bottom margin holds the
            // category labels.
            int left = 50, top = 36, right = area.Width - 10, bottom = area.Height - 40;
            g.DrawLine(Pens.Gray, left, top, left, bottom);
            g.DrawLine(Pens.Gray, left, bottom, right, bottom);
            using (StringFormat alignRight = new StringFormat())
            {
                alignRight.Alignment = StringAlignment.Far;
                g.DrawString(max.ToString("#,##0.##"), font, Brushes.Gray, new RectangleF(0, top - 6, left - 4, 14), alignRight);
                g.DrawString("0", font, Brushes.Gray, new RectangleF(0, bottom - 7, left - 4, 14), alignRight);
            }
            // Each item gets an equal slot and its bar fills 60% of it, centred. At a width of 461
            // with 4 items, right is 451, the slot is 401/4 = 100.25 and the bar is 60.15, inset
            // 20.05 on each side.
            float slot = (right - left) / (float)values.Count;
            float barWidth = slot * 0.6F;
            for (int i = 0; i < values.Count; i++)
            {
                // A negative value gets a zero-height bar, but the label above it still prints the
                // negative number.
                float height = (float)(Math.Max(0, values[i]) / max * (bottom - top));
                float x = left + i * slot;
                using (Brush brush = new SolidBrush(PALETTE[i % PALETTE.Length]))
                    g.FillRectangle(brush, x + (slot - barWidth) / 2, bottom - height, barWidth, height);
                g.DrawString(values[i].ToString("#,##0.##"), font, Brushes.Black, new RectangleF(x, bottom - height - 14, slot, 14), center);
                g.DrawString(labels[i], font, Brushes.Black, new RectangleF(x, bottom + 3, slot, 34), center);
            }
        }

        private void drawPie(Graphics g, Rectangle area, Font font, double total)
        {
            // The diameter fits the height and half the width, with a floor of 10. For a 461x344
            // box, that is min(304, 210) = 210.
            int diameter = Math.Max(10, Math.Min(area.Height - 40, area.Width / 2 - 20));
            Rectangle circle = new Rectangle(10, 28, diameter, diameter);
            // GDI+ measures angles clockwise from 3 o'clock, so -90 starts the first slice at 12
            // o'clock.
            float start = -90;
            int legendX = circle.Right + 15;
            using (StringFormat trim = new StringFormat(StringFormatFlags.NoWrap))
            {
                trim.Trimming = StringTrimming.EllipsisCharacter;
                for (int i = 0; i < values.Count; i++)
                {
                    // A slice's sweep is its share of 360 degrees. With a total of 15, a value of
                    // 5 sweeps 120 degrees. Negative values sweep 0 but still get a legend row.
                    float sweep = (float)(Math.Max(0, values[i]) / total * 360);
                    // Legend rows are 18 px apart and are not limited to the box height, so rows
                    // past the bottom are not visible.
                    int y = 30 + i * 18;
                    using (Brush brush = new SolidBrush(PALETTE[i % PALETTE.Length]))
                    {
                        g.FillPie(brush, circle, start, sweep);
                        g.FillRectangle(brush, legendX, y + 2, 10, 10);
                    }
                    g.DrawString(labels[i] + " (" + values[i].ToString("#,##0.##") + ")", font, Brushes.Black,
                        new RectangleF(legendX + 14, y, Math.Max(10, area.Width - legendX - 16), 16), trim);
                    start += sweep;
                }
            }
        }

        private void linkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copying the delegate to a local keeps a handler removed between the null test and
            // the call from causing a null reference.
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
