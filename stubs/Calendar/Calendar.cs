// Stand-in for the third-party calendar control library (namespace System.Windows.Forms.Calendar), which no
// registry serves. A small working control with only the members the program calls: a grid of day cells
// (one row for a day or a week, several for a month) that lists each day's items in their colours.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.Calendar
{
    public class CalendarHighlightRange
    {
        public DayOfWeek DayOfWeek { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
    }

    public class CalendarDay
    {
        public CalendarDay(DateTime date) { Date = date; }
        public DateTime Date { get; private set; }
    }

    public class CalendarItem
    {
        public CalendarItem(Calendar calendar, DateTime startDate, DateTime endDate, string text)
        {
            Calendar = calendar; StartDate = startDate; EndDate = endDate; Text = text;
            BackgroundColor = Color.LightSteelBlue;
        }
        public Calendar Calendar { get; private set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public Color BackgroundColor { get; set; }
        /// <summary>
        /// This stub sets only the background colour, while the library's ApplyColor also derives
        /// the item's border and text colours from the colour it is given.
        /// </summary>
        public void ApplyColor(Color color) { BackgroundColor = color; }
    }

    public class CalendarItemCollection : List<CalendarItem>
    {
        private readonly Calendar owner;
        internal CalendarItemCollection(Calendar owner) { this.owner = owner; }
        public new void Add(CalendarItem item) { base.Add(item); owner.Invalidate(); }
        public new void Clear() { base.Clear(); owner.Invalidate(); }
    }

    public class CalendarItemEventArgs : EventArgs
    {
        public CalendarItemEventArgs(CalendarItem item) { Item = item; }
        public CalendarItem Item { get; private set; }
    }

    public class CalendarItemCancelEventArgs : CancelEventArgs
    {
        public CalendarItemCancelEventArgs(CalendarItem item) { Item = item; }
        public CalendarItem Item { get; private set; }
    }

    public class CalendarDayEventArgs : EventArgs
    {
        public CalendarDayEventArgs(CalendarDay day) { CalendarDay = day; }
        public CalendarDay CalendarDay { get; private set; }
    }

    public class CalendarLoadEventArgs : EventArgs
    {
        public CalendarLoadEventArgs(Calendar calendar, DateTime dateStart, DateTime dateEnd)
        { Calendar = calendar; DateStart = dateStart; DateEnd = dateEnd; }
        public Calendar Calendar { get; private set; }
        public DateTime DateStart { get; private set; }
        public DateTime DateEnd { get; private set; }
    }

    public class Calendar : Control
    {
        public delegate void CalendarLoadEventHandler(object sender, CalendarLoadEventArgs e);
        public delegate void CalendarDayEventHandler(object sender, CalendarDayEventArgs e);
        public delegate void CalendarItemEventHandler(object sender, CalendarItemEventArgs e);
        public delegate void CalendarItemCancelEventHandler(object sender, CalendarItemCancelEventArgs e);

        public event CalendarLoadEventHandler LoadItems;
        public event CalendarDayEventHandler DayHeaderClick;
        public event CalendarItemEventHandler ItemDoubleClick;
        public event CalendarItemEventHandler ItemMouseHover;
        public event CalendarItemCancelEventHandler ItemTextEditing;
        public event CalendarItemCancelEventHandler ItemTextEdited;

        private const int HeaderHeight = 20;
        private const int ItemHeight = 18;
        private readonly TextBox editBox = new TextBox();
        private CalendarItem hoverItem, editItem;

        public Calendar()
        {
            Items = new CalendarItemCollection(this);
            HighlightRanges = new CalendarHighlightRange[0];
            ViewStart = ViewEnd = DateTime.Today;
            DoubleBuffered = true;
            BackColor = Color.White;
            editBox.Visible = false;
            editBox.KeyDown += editBox_KeyDown;
            Controls.Add(editBox);
        }

        public CalendarHighlightRange[] HighlightRanges { get; set; }
        public CalendarItemCollection Items { get; private set; }
        public DateTime ViewStart { get; private set; }
        public DateTime ViewEnd { get; private set; }

        /// <summary>Shows the days from dateStart to dateEnd and asks the host for their items.</summary>
        public void SetViewRange(DateTime dateStart, DateTime dateEnd)
        {
            ViewStart = dateStart.Date;
            ViewEnd = dateEnd.Date < dateStart.Date ? dateStart.Date : dateEnd.Date;
            Items.Clear();
            if (LoadItems != null) LoadItems(this, new CalendarLoadEventArgs(this, ViewStart, ViewEnd));
            Invalidate();
        }

        public bool ViewIntersects(CalendarItem item)
        {
            return item.StartDate.Date <= ViewEnd && item.EndDate.Date >= ViewStart;
        }

        private int DayCount { get { return (int)(ViewEnd - ViewStart).TotalDays + 1; } }
        private int Columns { get { return Math.Min(7, DayCount); } }
        private int Rows { get { return (DayCount + Columns - 1) / Columns; } }

        private Rectangle CellBounds(int index)
        {
            int w = Math.Max(1, ClientSize.Width / Columns), h = Math.Max(1, ClientSize.Height / Rows);
            return new Rectangle((index % Columns) * w, (index / Columns) * h, w, h);
        }

        private List<CalendarItem> ItemsOn(DateTime day)
        {
            List<CalendarItem> list = Items.FindAll(i => i.StartDate.Date <= day && i.EndDate.Date >= day);
            list.Sort((a, b) => a.StartDate.CompareTo(b.StartDate));
            return list;
        }

        private Rectangle ItemBounds(Rectangle cell, int row)
        {
            return new Rectangle(cell.X + 2, cell.Y + HeaderHeight + 2 + row * (ItemHeight + 2), cell.Width - 4, ItemHeight);
        }

        /// <summary>The item drawn at point p (client coordinates), or null.</summary>
        public CalendarItem ItemAt(System.Drawing.Point p)
        {
            for (int d = 0; d < DayCount; d++)
            {
                Rectangle cell = CellBounds(d);
                if (!cell.Contains(p)) continue;
                List<CalendarItem> list = ItemsOn(ViewStart.AddDays(d));
                for (int r = 0; r < list.Count; r++)
                    if (ItemBounds(cell, r).Contains(p)) return list[r];
            }
            return null;
        }

        /// <summary>
        /// This stub checks only the weekday of each range and ignores StartTime and EndTime, so it
        /// shades a matching day whole, while the library shades just those hours in its day and
        /// week views.
        /// </summary>
        private bool IsHighlighted(DateTime day)
        {
            foreach (CalendarHighlightRange range in HighlightRanges)
                if (range.DayOfWeek == day.DayOfWeek) return true;
            return false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (StringFormat clip = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            {
                for (int d = 0; d < DayCount; d++)
                {
                    DateTime day = ViewStart.AddDays(d);
                    Rectangle cell = CellBounds(d);
                    g.FillRectangle(IsHighlighted(day) ? Brushes.White : Brushes.WhiteSmoke, cell);
                    g.FillRectangle(day == DateTime.Today ? Brushes.LightGoldenrodYellow : Brushes.Gainsboro, cell.X, cell.Y, cell.Width, HeaderHeight);
                    g.DrawRectangle(Pens.Silver, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                    g.DrawString(day.ToString("ddd d MMM"), Font, Brushes.Black, new RectangleF(cell.X + 2, cell.Y + 2, cell.Width - 4, HeaderHeight - 2), clip);
                    List<CalendarItem> list = ItemsOn(day);
                    for (int r = 0; r < list.Count; r++)
                    {
                        Rectangle b = ItemBounds(cell, r);
                        if (b.Bottom > cell.Bottom) break;
                        using (SolidBrush brush = new SolidBrush(list[r].BackgroundColor))
                            g.FillRectangle(brush, b);
                        g.DrawRectangle(list[r] == hoverItem ? Pens.Black : Pens.Gray, b);
                        string text = (list[r].StartDate.TimeOfDay == TimeSpan.Zero ? "" : list[r].StartDate.ToShortTimeString() + " ") + list[r].Text;
                        g.DrawString(text, Font, Brushes.Black, new RectangleF(b.X + 2, b.Y + 2, b.Width - 4, b.Height - 2), clip);
                    }
                }
            }
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Invalidate(); }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int d = 0; d < DayCount; d++)
            {
                Rectangle cell = CellBounds(d);
                if (new Rectangle(cell.X, cell.Y, cell.Width, HeaderHeight).Contains(e.Location) && DayHeaderClick != null)
                    DayHeaderClick(this, new CalendarDayEventArgs(new CalendarDay(ViewStart.AddDays(d))));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            CalendarItem item = ItemAt(e.Location);
            if (item != null && ItemDoubleClick != null) ItemDoubleClick(this, new CalendarItemEventArgs(item));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            CalendarItem item = ItemAt(e.Location);
            if (item == hoverItem) return;
            hoverItem = item;
            Invalidate();
            if (item != null && ItemMouseHover != null) ItemMouseHover(this, new CalendarItemEventArgs(item));
        }

        /// <summary>F2 on the hovered item edits its text in place; Enter ends the edit, Escape drops it.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F2 && hoverItem != null && !editBox.Visible)
            {
                CalendarItemCancelEventArgs args = new CalendarItemCancelEventArgs(hoverItem);
                if (ItemTextEditing != null) ItemTextEditing(this, args);
                if (!args.Cancel) BeginEdit(hoverItem);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BeginEdit(CalendarItem item)
        {
            for (int d = 0; d < DayCount; d++)
            {
                int row = ItemsOn(ViewStart.AddDays(d)).IndexOf(item);
                if (row < 0) continue;
                editItem = item;
                editBox.Bounds = ItemBounds(CellBounds(d), row);
                editBox.Text = item.Text;
                editBox.Visible = true;
                editBox.Focus();
                return;
            }
        }

        private void editBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape) return;
            string old = editItem.Text;
            editBox.Visible = false;
            if (e.KeyCode == Keys.Escape) return;
            editItem.Text = editBox.Text;
            CalendarItemCancelEventArgs args = new CalendarItemCancelEventArgs(editItem);
            if (ItemTextEdited != null) ItemTextEdited(this, args);
            if (args.Cancel) editItem.Text = old;
            Invalidate();
        }
    }

    /// <summary>A month calendar (WinForms' MonthCalendar) with the colour properties the designer sets.</summary>
    public class MonthView : MonthCalendar
    {
        /// <summary>
        /// Only MonthTitleColor and MonthTitleTextColor have any effect, because they map onto
        /// MonthCalendar's title colours; the other colour properties and ItemPadding are stored
        /// but never drawn, while the library's MonthView paints itself with them.
        /// </summary>
        public Color ArrowsColor { get; set; }
        public Color ArrowsSelectedColor { get; set; }
        public Color DayBackgroundColor { get; set; }
        public Color DayGrayedText { get; set; }
        public Color DaySelectedBackgroundColor { get; set; }
        public Color DaySelectedColor { get; set; }
        public Color DaySelectedTextColor { get; set; }
        public Color MonthTitleColor { get { return TitleBackColor; } set { TitleBackColor = value; } }
        public Color MonthTitleColorInactive { get; set; }
        public Color MonthTitleTextColor { get { return TitleForeColor; } set { TitleForeColor = value; } }
        public Color MonthTitleTextColorInactive { get; set; }
        public Color TodayBorderColor { get; set; }
        public Padding ItemPadding { get; set; }

        public event EventHandler SelectionChanged;

        // Mono's MonthCalendar makes each weekday and day row Font.Height high and drops a line that does not
        // fit it; at the inherited 8.25pt (DejaVu Sans: 13 px rows, 14 px lines) no day shows. At 8pt it fits.
        public MonthView() { MaxSelectionCount = 42; Font = new Font(Font.FontFamily, 8F); }

        protected override void OnDateChanged(DateRangeEventArgs drevent)
        {
            base.OnDateChanged(drevent);
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }
    }

    public static class CalendarColorTable
    {
        public static Color FromHex(string hex) { return ColorTranslator.FromHtml(hex.StartsWith("#") ? hex : "#" + hex); }
    }
}
