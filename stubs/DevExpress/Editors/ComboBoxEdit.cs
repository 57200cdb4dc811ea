// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A text editor whose dropdown lists Properties.Items; choosing an item makes it EditValue.
    /// SelectedIndex and SelectedItem follow EditValue.
    /// </summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public override string EditorTypeName { get { return "ComboBoxEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public event EventHandler SelectedIndexChanged
        {
            add { Properties.SelectedIndexChanged += value; }
            remove { Properties.SelectedIndexChanged -= value; }
        }

        public event EventHandler SelectedValueChanged
        {
            add { Properties.SelectedValueChanged += value; }
            remove { Properties.SelectedValueChanged -= value; }
        }

        /// <summary>The position of EditValue among the items, or -1; setting it chooses that item.</summary>
        [Browsable(false)]
        public int SelectedIndex
        {
            get { return IndexOfValue(EditValue); }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) throw new ArgumentOutOfRangeException("value");
                EditValue = value < 0 ? null : Properties.Items[value];
            }
        }

        [Browsable(false)]
        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set { EditValue = value; }
        }

        private int IndexOfValue(object value)
        {
            if (value == null) return -1;
            int i = Properties.Items.IndexOf(value);
            if (i >= 0) return i;
            string text = Convert.ToString(value);
            for (int k = 0; k < Properties.Items.Count; k++)
                if (Convert.ToString(Properties.Items[k]) == text) return k;
            return -1;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>With a text editor that can't be typed in, the value is the item the text names.</summary>
        protected override object ParseEditValue(string text)
        {
            int i = IndexOfValue(text);
            if (i >= 0) return Properties.Items[i];
            return base.ParseEditValue(text);
        }

        protected override Control CreatePopupControl()
        {
            ListBox list = new ListBox();
            list.BorderStyle = System.Windows.Forms.BorderStyle.None;
            list.IntegralHeight = false;
            list.MouseClick += delegate (object s, MouseEventArgs e)
            {
                if (list.IndexFromPoint(e.Location) >= 0) OnPopupItemChosen();
            };
            return list;
        }

        protected override void UpdatePopupControl(Control popup)
        {
            ListBox list = (ListBox)popup;
            list.BeginUpdate();
            list.Items.Clear();
            foreach (object o in Properties.Items) list.Items.Add(o);
            list.EndUpdate();
            list.Font = Font;
            list.SelectedIndex = SelectedIndex;
        }

        protected override Size CalcPopupSize(Control popup)
        {
            ListBox list = (ListBox)popup;
            int rows = Math.Max(1, Math.Min(Properties.DropDownRows > 0 ? Properties.DropDownRows : 7, Math.Max(1, Properties.Items.Count)));
            Size s = new Size(Width, rows * list.ItemHeight + 4);
            Size min = Properties.PopupFormMinSize;
            return new Size(Math.Max(s.Width, min.Width), Math.Max(s.Height, min.Height));
        }

        protected override object GetPopupValue(Control popup)
        {
            ListBox list = (ListBox)popup;
            return list.SelectedIndex >= 0 ? list.SelectedItem : EditValue;
        }

        protected override bool ProcessPopupKey(Control popup, KeyEventArgs e)
        {
            ListBox list = (ListBox)popup;
            if (list.Items.Count == 0) return false;
            int i = list.SelectedIndex;
            int page = Math.Max(1, list.ClientSize.Height / Math.Max(1, list.ItemHeight));
            switch (e.KeyCode)
            {
                case Keys.Up: i = Math.Max(0, i - 1); break;
                case Keys.Down: i = Math.Min(list.Items.Count - 1, i + 1); break;
                case Keys.PageUp: i = Math.Max(0, i - page); break;
                case Keys.PageDown: i = Math.Min(list.Items.Count - 1, i + page); break;
                default: return false;
            }
            list.SelectedIndex = i;
            return true;
        }

        /// <summary>Up and Down choose the previous or next item while the dropdown is closed.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || IsPopupOpen || e.Alt || Properties.ReadOnly || Properties.Items.Count == 0) return;
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                int i = SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                if (i >= 0 && i < Properties.Items.Count) SelectedIndex = i;
                e.Handled = true;
            }
        }
    }
}
