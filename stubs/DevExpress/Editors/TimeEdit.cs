// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A time editor over an up-down DateTimePicker that shows the time in the mask's pattern
    /// (HH:mm:ss when none). EditValue is a DateTime.
    /// </summary>
    public class TimeEdit : ButtonEdit
    {
        private readonly DateTimePicker picker;
        private bool settingPicker;

        public TimeEdit()
        {
            picker = new DateTimePicker();
            picker.Format = DateTimePickerFormat.Custom;
            picker.ShowUpDown = true;
            picker.ValueChanged += OnPickerValueChanged;
            MaskBox.Visible = false;
            SetInnerControl(picker);
            picker.BringToFront();
            InitEditValue(DateTime.Today);
        }

        public override string EditorTypeName { get { return "TimeEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        [Browsable(false)]
        public DateTime Time
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        private string Pattern { get { return Properties.Mask.EditMask.Length > 0 ? Properties.Mask.EditMask : "HH:mm:ss"; } }

        protected override IEnumerable<EditorButton> GetShownButtons() { return new EditorButton[0]; }

        protected override object ParseEditValue(string text)
        {
            DateTime d;
            if (DateTime.TryParseExact(text, Pattern, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out d)) return DateTime.Today + d.TimeOfDay;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out d)) return DateTime.Today + d.TimeOfDay;
            return EditValue;
        }

        public override string GetDisplayText(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString(Pattern, CultureInfo.CurrentCulture) : base.GetDisplayText(value);
        }

        private void OnPickerValueChanged(object sender, EventArgs e)
        {
            if (settingPicker) return;
            if (!SetEditValue(picker.Value, true)) UpdateDisplayText();
        }

        protected override void UpdateDisplayText()
        {
            base.UpdateDisplayText();
            if (picker == null) return;
            settingPicker = true;
            try
            {
                picker.CustomFormat = Pattern;
                if (EditValue is DateTime)
                {
                    DateTime d = (DateTime)EditValue;
                    // The picker shows the time of a value whatever its date (the time editors keep 1/1/0001).
                    picker.Value = d >= picker.MinDate && d <= picker.MaxDate ? d : DateTime.Today + d.TimeOfDay;
                }
            }
            finally { settingPicker = false; }
        }
    }

    /// <summary>A bar that resizes the docked control before it (WinForms' Splitter).</summary>
    public class SplitterControl : Splitter
    {
    }
}
