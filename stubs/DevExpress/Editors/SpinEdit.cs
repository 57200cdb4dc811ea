// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A numeric editor: EditValue is a decimal. The up and down buttons, the Up and Down keys and the
    /// mouse wheel step it by Properties.Increment within MinValue..MaxValue, after the Spin event,
    /// which may handle the step itself.
    /// </summary>
    public class SpinEdit : ButtonEdit
    {
        private readonly EditorButton upButton = new EditorButton(ButtonPredefines.SpinUp);
        private readonly EditorButton downButton = new EditorButton(ButtonPredefines.SpinDown);

        public SpinEdit()
        {
            RefreshSideButtons();
            InitEditValue(0m);
        }

        public override string EditorTypeName { get { return "SpinEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        public event SpinEventHandler Spin
        {
            add { Properties.Spin += value; }
            remove { Properties.Spin -= value; }
        }

        /// <summary>EditValue as a number (0 when empty).</summary>
        [Browsable(false)]
        public decimal Value
        {
            get
            {
                object v = EditValue;
                if (v == null) return 0m;
                try { return Convert.ToDecimal(v, CultureInfo.CurrentCulture); }
                catch (FormatException) { return 0m; }
                catch (InvalidCastException) { return 0m; }
            }
            set { EditValue = Properties.CheckRange(value); }
        }

        protected override IEnumerable<EditorButton> GetShownButtons()
        {
            return upButton == null ? new EditorButton[0] : new[] { upButton, downButton };
        }

        protected override object ParseEditValue(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            decimal d;
            NumericMaskManager m = new NumericMaskManager(Properties.Mask.EditMask, Properties.Mask.Culture);
            if (!m.TryParse(text, out d)) return EditValue;
            return Properties.IsFloatValue ? d : decimal.Truncate(d);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || MaskBox.ReadOnly || Properties.Mask.MaskType == MaskType.RegEx) return;
            string text = MaskBox.Text;
            int start = MaskBox.SelectionStart, length = MaskBox.SelectionLength;
            string next = text.Substring(0, start) + e.KeyChar + text.Substring(Math.Min(text.Length, start + length));
            NumericMaskManager m = new NumericMaskManager(Properties.Mask.EditMask, Properties.Mask.Culture);
            if (!m.IsValidEditText(next)) e.Handled = true;
        }

        /// <summary>Steps the value up or down, unless a Spin handler handles it.</summary>
        protected virtual void DoSpin(bool isUp)
        {
            if (Properties.ReadOnly || !Enabled) return;
            SpinEventArgs e = new SpinEventArgs(isUp);
            Properties.RaiseSpin(this, e);
            if (e.Handled) return;
            decimal step = Properties.Increment == 0 ? 1m : Properties.Increment;
            decimal v = Properties.CheckRange(Value + (isUp ? step : -step));
            EditValue = v;
            SelectAll();
        }

        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            if (buttonInfo.Button == upButton) DoSpin(true);
            else if (buttonInfo.Button == downButton) DoSpin(false);
            else base.OnClickButton(buttonInfo);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || e.Alt) return;
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                DoSpin(e.KeyCode == Keys.Up);
                e.Handled = true;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (ContainsFocus && e.Delta != 0) DoSpin(e.Delta > 0);
        }

        /// <summary>Leaving the editor keeps the typed value within the range.</summary>
        protected override void OnEditorLeave()
        {
            object v = EditValue;
            if (v != null)
            {
                decimal d = Value, c = Properties.CheckRange(d);
                if (c != d) EditValue = c;
            }
            base.OnEditorLeave();
        }
    }
}
