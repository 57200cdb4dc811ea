// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A date editor: its text box shows the date in the mask's pattern (or the display format, else the current
    /// culture's short date) and takes a typed date, read in that pattern or else in the current culture; its dropdown
    /// is a month calendar. EditValue is a DateTime, or null (shown blank) when AllowNullInput lets it.
    /// </summary>
    public class DateEdit : PopupBaseEdit
    {
        public DateEdit()
        {
            UpdateDisplayText();
        }

        public override string EditorTypeName { get { return "DateEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        /// <summary>Custom-draws a day of the calendar; a handler that sets Handled draws the day's number too.</summary>
        public event CustomDrawDayNumberCellEventHandler DrawItem;

        /// <summary>A date given as text is read as typed text is: in the shown pattern, else in the current culture.</summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                string text = value as string;
                base.EditValue = text != null ? ParseEditValue(text) : value;
            }
        }

        /// <summary>The date of EditValue (DateTime.MinValue when none); setting it sets EditValue.</summary>
        [Browsable(false)]
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override object ParseEditValue(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return Properties.AllowNullInput != DefaultBoolean.False ? null : EditValue;
            DateTime d;
            if (!DateTime.TryParseExact(text.Trim(), Properties.GetDatePattern(), CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                && !DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return EditValue;
            // A pattern without a time keeps the time of the old value.
            if (!HasTime && EditValue is DateTime) d = d.Date + ((DateTime)EditValue).TimeOfDay;
            return d;
        }

        private bool HasTime
        {
            get { string pattern = Properties.GetDatePattern(); return pattern.Contains("H") || pattern.Contains("h"); }
        }

        protected override Control CreatePopupControl()
        {
            MonthView calendar = new MonthView(this);
            calendar.DateChosen += delegate { OnPopupItemChosen(); };
            return calendar;
        }

        protected override void UpdatePopupControl(Control popup)
        {
            ((MonthView)popup).Show(EditValue is DateTime ? ((DateTime)EditValue).Date : DateTime.Today);
        }

        protected override Size CalcPopupSize(Control popup)
        {
            return ((MonthView)popup).PreferredSize;
        }

        protected override object GetPopupValue(Control popup)
        {
            DateTime d = ((MonthView)popup).Selected;
            return EditValue is DateTime && !HasTime ? d + ((DateTime)EditValue).TimeOfDay : d;
        }

        /// <summary>Up and Down move the calendar's day a week, Page Up and Page Down a month.</summary>
        protected override bool ProcessPopupKey(Control popup, KeyEventArgs e)
        {
            MonthView calendar = (MonthView)popup;
            int days = e.KeyCode == Keys.Up ? -7 : e.KeyCode == Keys.Down ? 7 : 0;
            calendar.Show(days != 0 ? calendar.Selected.AddDays(days) : calendar.Selected.AddMonths(e.KeyCode == Keys.PageUp ? -1 : 1));
            return true;
        }

        /// <summary>
        /// The dropdown: a month of days under its title, with buttons to the month before and after; the editor's
        /// DrawItem draws a day first. A click on a day chooses it.
        /// </summary>
        private sealed class MonthView : Control
        {
            private const int CellWidth = 28, CellHeight = 20, TitleHeight = 22;
            private readonly DateEdit owner;
            private DateTime month;

            public MonthView(DateEdit Owner)
            {
                owner = Owner;
                DoubleBuffered = true;
                BackColor = SystemColors.Window;
                ForeColor = SystemColors.WindowText;
            }

            public event EventHandler DateChosen;

            public DateTime Selected { get; private set; }

            public new Size PreferredSize { get { return new Size(7 * CellWidth + 2, TitleHeight + 7 * CellHeight + 2); } }

            /// <summary>Selects a day within the editor's MinValue and MaxValue, and shows its month.</summary>
            public void Show(DateTime Day)
            {
                RepositoryItemDateEdit p = owner.Properties;
                if (p.MinValue != DateTime.MinValue && Day < p.MinValue.Date) Day = p.MinValue.Date;
                if (p.MaxValue != DateTime.MinValue && Day > p.MaxValue.Date) Day = p.MaxValue.Date;
                Selected = Day.Date;
                month = new DateTime(Day.Year, Day.Month, 1);
                Invalidate();
            }

            /// <summary>The first day of the grid: the week's first day on or before the month's first.</summary>
            private DateTime FirstShown
            {
                get
                {
                    int back = ((int)month.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
                    return month.AddDays(-back);
                }
            }

            private Rectangle CellBounds(int index)
            {
                return new Rectangle(1 + index % 7 * CellWidth, TitleHeight + (1 + index / 7) * CellHeight, CellWidth, CellHeight);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
                Graphics g = e.Graphics;
                Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
                g.FillRectangle(SystemBrushes.Highlight, title);
                TextRenderer.DrawText(g, month.ToString("MMMM yyyy", format), Font, title, SystemColors.HighlightText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(g, "<", Font, new Rectangle(0, 0, CellWidth, TitleHeight), SystemColors.HighlightText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(g, ">", Font, new Rectangle(Width - CellWidth, 0, CellWidth, TitleHeight), SystemColors.HighlightText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                for (int i = 0; i < 7; i++)
                {
                    string name = format.ShortestDayNames[((int)format.FirstDayOfWeek + i) % 7];
                    TextRenderer.DrawText(g, name, Font, new Rectangle(1 + i * CellWidth, TitleHeight, CellWidth, CellHeight), SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                using (DevExpress.Utils.Drawing.GraphicsCache cache = new DevExpress.Utils.Drawing.GraphicsCache(g))
                {
                    DateTime first = FirstShown;
                    for (int i = 0; i < 42; i++)
                    {
                        DateTime day = first.AddDays(i);
                        Rectangle cell = CellBounds(i);
                        bool selected = day == Selected;
                        if (selected) g.FillRectangle(SystemBrushes.Highlight, cell);
                        CustomDrawDayNumberCellEventArgs args = new CustomDrawDayNumberCellEventArgs(cache, cell, day, selected);
                        CustomDrawDayNumberCellEventHandler handler = owner.DrawItem;
                        if (handler != null) handler(owner, args);
                        if (args.Handled) continue;
                        Color color = selected ? SystemColors.HighlightText : day.Month != month.Month ? SystemColors.GrayText : ForeColor;
                        TextRenderer.DrawText(g, day.Day.ToString(format), Font, cell, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        if (day == DateTime.Today) g.DrawRectangle(Pens.Red, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                    }
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (e.Y < TitleHeight)
                {
                    if (e.X < CellWidth) Show(Selected.AddMonths(-1));
                    else if (e.X > Width - CellWidth) Show(Selected.AddMonths(1));
                    return;
                }
                int column = (e.X - 1) / CellWidth, row = (e.Y - TitleHeight) / CellHeight - 1;
                if (row < 0 || column < 0 || column > 6 || row > 5) return;
                Show(FirstShown.AddDays(row * 7 + column));
                EventHandler chosen = DateChosen;
                if (chosen != null) chosen(this, EventArgs.Empty);
            }
        }

        /// <summary>Ctrl+Delete or Ctrl+0 clears the date when AllowNullInput lets it.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.D0) && e.Control && Properties.AllowNullInput != DefaultBoolean.False && !Properties.ReadOnly)
            {
                EditValue = null;
                e.Handled = true;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Calendar
{
    /// <summary>A day cell of the calendar being drawn.</summary>
    public class CustomDrawDayNumberCellEventArgs : EventArgs
    {
        public CustomDrawDayNumberCellEventArgs(DevExpress.Utils.Drawing.GraphicsCache cache, Rectangle bounds, DateTime date, bool highlighted)
        {
            Cache = cache; Bounds = bounds; Date = date; Highlighted = highlighted;
        }

        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public DateTime Date { get; private set; }
        public bool Highlighted { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawDayNumberCellEventHandler(object sender, CustomDrawDayNumberCellEventArgs e);
}
