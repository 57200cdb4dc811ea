// Stand-in for Dapfor (Dapfor.Net.Filters): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dapfor.Net.Ui;

namespace Dapfor.Net.Filters
{
    /// <summary>A column filter: the user sets it through the column caption's filter button.</summary>
    public interface IFilter
    {
        /// <summary>True when the filter hides some rows.</summary>
        bool IsActive { get; }

        /// <summary>True when the row of this cell is to be hidden.</summary>
        bool IsFiltered(Cell cell);

        /// <summary>Lets every row through again.</summary>
        void Clear();

        /// <summary>Shows the filter's editor under the caption of the column.</summary>
        void Show(Column column, Control owner, Rectangle captionBounds);

        event EventHandler Changed;
    }

    /// <summary>A check box per value of the column; rows whose value is unchecked are hidden.</summary>
    public class ValueEqualityCheckBoxFilter : IFilter
    {
        readonly HashSet<string> _hidden = new HashSet<string>();

        public event EventHandler Changed;

        public bool IsActive { get { return _hidden.Count > 0; } }

        public virtual bool IsFiltered(Cell cell)
        {
            return _hidden.Count > 0 && _hidden.Contains(FilterText.Of(cell));
        }

        public void Clear()
        {
            if (_hidden.Count == 0) return;
            _hidden.Clear();
            OnChanged();
        }

        /// <summary>Shows or hides the rows with this value.</summary>
        protected void SetChecked(string value, bool isChecked)
        {
            if (isChecked ? _hidden.Remove(value) : _hidden.Add(value)) OnChanged();
        }

        protected void OnChanged()
        {
            EventHandler changed = Changed;
            if (changed != null) changed(this, EventArgs.Empty);
        }

        public virtual void Show(Column column, Control owner, Rectangle captionBounds)
        {
            var list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false };
            foreach (string value in FilterText.Values(column))
                list.Items.Add(value, !_hidden.Contains(value));
            list.ItemCheck += (s, e) => SetChecked((string)list.Items[e.Index], e.NewValue == CheckState.Checked);
            FilterText.Drop(list, owner, captionBounds);
        }
    }

    /// <summary>A list of the column's values: only rows with the chosen one stay, "(All)" shows every row.</summary>
    public class ValueEqualityDropdownFilter : IFilter
    {
        const string All = "(All)";
        string _selected;

        public event EventHandler Changed;

        public bool IsActive { get { return _selected != null; } }

        public bool IsFiltered(Cell cell)
        {
            return _selected != null && FilterText.Of(cell) != _selected;
        }

        public void Clear()
        {
            Select(null);
        }

        void Select(string value)
        {
            if (_selected == value) return;
            _selected = value;
            EventHandler changed = Changed;
            if (changed != null) changed(this, EventArgs.Empty);
        }

        public void Show(Column column, Control owner, Rectangle captionBounds)
        {
            var list = new ListBox { BorderStyle = BorderStyle.None, IntegralHeight = false };
            list.Items.Add(All);
            foreach (string value in FilterText.Values(column)) list.Items.Add(value);
            list.SelectedItem = _selected ?? All;
            ToolStripDropDown drop = FilterText.Drop(list, owner, captionBounds);
            list.Click += (s, e) =>
            {
                string chosen = list.SelectedItem as string;
                Select(chosen == All ? null : chosen);
                drop.Close();
            };
        }
    }

    /// <summary>Keeps the rows whose numeric value compares with the typed number as chosen.</summary>
    public class NumericComparingFilter : IFilter
    {
        static readonly string[] Operators = { "=", "<>", "<", "<=", ">", ">=" };
        string _operator = "=";
        decimal? _operand;

        public event EventHandler Changed;

        public bool IsActive { get { return _operand.HasValue; } }

        public bool IsFiltered(Cell cell)
        {
            if (!_operand.HasValue) return false;
            decimal value;
            try
            {
                if (cell == null || cell.Value == null) return true;
                value = Convert.ToDecimal(cell.Value, CultureInfo.CurrentCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return true;
            }
            int c = value.CompareTo(_operand.Value);
            switch (_operator)
            {
                case "<>": return c == 0;
                case "<": return c >= 0;
                case "<=": return c > 0;
                case ">": return c <= 0;
                case ">=": return c < 0;
                default: return c != 0;
            }
        }

        public void Clear()
        {
            Set(_operator, null);
        }

        void Set(string op, decimal? operand)
        {
            if (op == _operator && operand == _operand) return;
            _operator = op;
            _operand = operand;
            EventHandler changed = Changed;
            if (changed != null) changed(this, EventArgs.Empty);
        }

        public void Show(Column column, Control owner, Rectangle captionBounds)
        {
            var panel = new Panel { Size = new Size(160, 26) };
            var ops = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Bounds = new Rectangle(2, 2, 48, 22) };
            ops.Items.AddRange(Operators);
            ops.SelectedItem = _operator;
            var text = new TextBox { Bounds = new Rectangle(54, 2, 104, 22), Text = _operand.HasValue ? _operand.Value.ToString(CultureInfo.CurrentCulture) : string.Empty };
            EventHandler apply = (s, e) =>
            {
                decimal operand;
                Set((string)ops.SelectedItem, decimal.TryParse(text.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out operand) ? operand : (decimal?)null);
            };
            ops.SelectedIndexChanged += apply;
            text.TextChanged += apply;
            panel.Controls.Add(ops);
            panel.Controls.Add(text);
            FilterText.Drop(panel, owner, captionBounds);
        }
    }

    /// <summary>Keeps the rows whose text contains the typed text, ignoring case.</summary>
    public class StringFilter : IFilter
    {
        string _text;

        public event EventHandler Changed;

        public bool IsActive { get { return !string.IsNullOrEmpty(_text); } }

        public bool IsFiltered(Cell cell)
        {
            return IsActive && FilterText.Of(cell).IndexOf(_text, StringComparison.CurrentCultureIgnoreCase) < 0;
        }

        public void Clear()
        {
            Set(null);
        }

        void Set(string text)
        {
            if (string.IsNullOrEmpty(text)) text = null;
            if (text == _text) return;
            _text = text;
            EventHandler changed = Changed;
            if (changed != null) changed(this, EventArgs.Empty);
        }

        public void Show(Column column, Control owner, Rectangle captionBounds)
        {
            var box = new TextBox { Width = Math.Max(120, captionBounds.Width), Text = _text ?? string.Empty };
            box.TextChanged += (s, e) => Set(box.Text);
            FilterText.Drop(box, owner, captionBounds);
        }
    }

    /// <summary>What the filters compare: the text that a cell shows.</summary>
    internal static class FilterText
    {
        public static string Of(Cell cell)
        {
            return cell != null ? cell.Text ?? string.Empty : string.Empty;
        }

        public static List<string> Values(Column column)
        {
            var seen = new HashSet<string>();
            var values = new List<string>();
            foreach (Cell cell in column.Grid.CellsOf(column))
            {
                string text = Of(cell);
                if (seen.Add(text)) values.Add(text);
            }
            values.Sort(StringComparer.CurrentCulture);
            return values;
        }

        public static ToolStripDropDown Drop(Control control, Control owner, Rectangle captionBounds)
        {
            if (control.Height < 26) control.Height = 26;
            if (control is ListBox) control.Size = new Size(Math.Max(140, captionBounds.Width), 200);
            var host = new ToolStripControlHost(control) { AutoSize = false, Size = control.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(host);
            drop.Closed += (s, e) => drop.Dispose();
            drop.Show(owner, new Point(captionBounds.Left, captionBounds.Bottom));
            control.Focus();
            return drop;
        }
    }
}
