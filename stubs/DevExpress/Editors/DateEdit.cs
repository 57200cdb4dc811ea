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
    /// A date editor over a DateTimePicker that shows the date in the mask's pattern (or the display
    /// format). EditValue is a DateTime, or null (shown blank) when AllowNullInput lets it.
    /// </summary>
    public class DateEdit : PopupBaseEdit
    {
        private readonly DateTimePicker picker;
        private bool settingPicker;

        public DateEdit()
        {
            picker = new DateTimePicker();
            picker.Format = DateTimePickerFormat.Custom;
            picker.ValueChanged += OnPickerValueChanged;
            MaskBox.Visible = false;
            SetInnerControl(picker);
            picker.BringToFront();
            UpdateDisplayText();
        }

        public override string EditorTypeName { get { return "DateEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        /// <summary>Custom-draws the calendar's days; the DateTimePicker's calendar draws itself, so it is never raised.</summary>
        public event CustomDrawDayNumberCellEventHandler DrawItem;

        /// <summary>The date of EditValue (DateTime.MinValue when none); setting it sets EditValue.</summary>
        [Browsable(false)]
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override IEnumerable<EditorButton> GetShownButtons() { return new EditorButton[0]; }

        protected override Control CreatePopupControl() { return null; }

        public override void ShowPopup()
        {
            if (picker != null && CanShowPopup) { picker.Focus(); SendKeys.Send("%{DOWN}"); }
        }

        protected override object ParseEditValue(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            DateTime d;
            if (DateTime.TryParseExact(text, Properties.GetDatePattern(), CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return EditValue;
        }

        private void OnPickerValueChanged(object sender, EventArgs e)
        {
            if (settingPicker) return;
            DateTime old = EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue;
            DateTime v = picker.Value;
            // A pattern without a time keeps the time of the old value.
            if (!Properties.GetDatePattern().Contains("H") && !Properties.GetDatePattern().Contains("h") && old != DateTime.MinValue)
                v = v.Date + old.TimeOfDay;
            if (!SetEditValue(v, true)) UpdateDisplayText();
        }

        protected override void UpdateDisplayText()
        {
            base.UpdateDisplayText();
            if (picker == null) return;
            settingPicker = true;
            try
            {
                string pattern = Properties.GetDatePattern();
                object v = EditValue;
                if (v is DateTime)
                {
                    DateTime d = (DateTime)v;
                    if (d < picker.MinDate) d = picker.MinDate;
                    if (d > picker.MaxDate) d = picker.MaxDate;
                    picker.CustomFormat = pattern;
                    picker.Value = d;
                }
                else
                {
                    // A blank custom format shows no date while EditValue is null.
                    picker.CustomFormat = " ";
                }
            }
            finally { settingPicker = false; }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (picker == null) return;
            picker.Enabled = !Properties.ReadOnly;
            if (Properties.MinValue != DateTime.MinValue) picker.MinDate = Properties.MinValue;
            if (Properties.MaxValue != DateTime.MinValue && Properties.MaxValue > picker.MinDate) picker.MaxDate = Properties.MaxValue;
            UpdateDisplayText();
        }

        /// <summary>Delete clears the date when AllowNullInput lets it.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if ((e.KeyCode == Keys.Delete || (e.KeyCode == Keys.D0 && e.Control)) && Properties.AllowNullInput != DefaultBoolean.False && !Properties.ReadOnly)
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
