// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The base of the lookups. EditValue is the ValueMember of a row of Properties.DataSource and the
    /// text is that row's DisplayMember. Typed text is matched against the rows when it is accepted
    /// (Enter, the dropdown, or leaving the editor); text that matches no row raises ProcessNewValue,
    /// and when a handler sets Handled its DisplayValue becomes the value.
    /// </summary>
    public abstract class LookUpEditBase : PopupBaseEdit
    {
        private bool textDirty;
        private string searchPrefix = string.Empty;
        private DateTime lastSearchKey;

        public override string EditorTypeName { get { return "LookUpEditBase"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        public event ProcessNewValueEventHandler ProcessNewValue
        {
            add { Properties.ProcessNewValue += value; }
            remove { Properties.ProcessNewValue -= value; }
        }

        /// <summary>The data-source row of EditValue (a DataRowView for a table), or null.</summary>
        public virtual object GetSelectedDataRow()
        {
            object v = EditValue;
            if (v == null) return null;
            if (string.IsNullOrEmpty(Properties.ValueMember))
                return Properties.Rows.Contains(v) ? v : null;
            return Properties.GetDataSourceRowByKeyValue(v);
        }

        /// <summary>The position of EditValue's row in the data source; setting it chooses that row.</summary>
        [Browsable(false)]
        public int ItemIndex
        {
            get { return Properties.GetRowIndexByKeyValue(EditValue); }
            set
            {
                IList rows = Properties.Rows;
                EditValue = value >= 0 && value < rows.Count ? Properties.GetRowKey(rows[value]) : null;
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                value = value ?? string.Empty;
                SetMaskBoxText(value);
                object row = Properties.FindRowByDisplayText(value);
                if (row != null) { SetEditValue(Properties.GetRowKey(row), false); textDirty = false; }
                else textDirty = value.Length > 0;
            }
        }

        /// <summary>Typed text stands for the value until it is accepted; shown text for its row's key.</summary>
        protected override object ParseEditValue(string text) { return textDirty ? EditValue : Properties.GetKeyValueByDisplayText(text); }

        protected override void OnTextTyped(string text)
        {
            textDirty = true;
            OnAutoSearchText(text);
        }

        /// <summary>The user typed text: the dropdown shows the rows it matches.</summary>
        protected virtual void OnAutoSearchText(string text)
        {
            if (IsPopupOpen) RefreshPopup();
            else if (text.Length > 0 && CanShowPopup && ContainsFocus) ShowPopup();
        }

        /// <summary>The text being typed, for the dropdown's filter.</summary>
        protected string FilterText { get { return textDirty ? MaskBox.Text : string.Empty; } }

        protected abstract void RefreshPopup();

        /// <summary>Makes the typed text the value: its row, ProcessNewValue's answer, or the old value.</summary>
        public override bool DoValidate()
        {
            if (!textDirty) return true;
            textDirty = false;
            string text = MaskBox.Text;
            if (text.Length == 0) { EditValue = null; UpdateDisplayText(); return true; }
            object row = Properties.FindRowByDisplayText(text);
            if (row == null) row = FindFirstRowStartingWith(text);
            if (row != null) { EditValue = Properties.GetRowKey(row); UpdateDisplayText(); return true; }
            ProcessNewValueEventArgs e = new ProcessNewValueEventArgs(text);
            Properties.RaiseProcessNewValue(this, e);
            if (e.Handled && e.DisplayValue != null)
            {
                object match = Properties.FindRowByDisplayText(Convert.ToString(e.DisplayValue));
                EditValue = match != null ? Properties.GetRowKey(match) : e.DisplayValue;
                if (match == null) SetMaskBoxText(Convert.ToString(e.DisplayValue));
                else UpdateDisplayText();
                return true;
            }
            UpdateDisplayText();
            return true;
        }

        /// <summary>The first row whose search text starts with text (only when exactly one does).</summary>
        protected virtual object FindFirstRowStartingWith(string text)
        {
            object found = null;
            foreach (object row in Properties.Rows)
            {
                if (GetSearchText(row).StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (found != null) return null;
                    found = row;
                }
            }
            return found;
        }

        /// <summary>The text of a row that typing searches.</summary>
        protected virtual string GetSearchText(object row) { return Properties.GetRowDisplayText(row); }

        protected override void UpdateDisplayText()
        {
            textDirty = false;
            base.UpdateDisplayText();
        }

        protected override void OnEditorLeave()
        {
            if (PopupHasFocus) return;
            DoValidate();
            base.OnEditorLeave();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !IsPopupOpen && textDirty) DoValidate();
            base.OnKeyDown(e);
            if (e.Handled || IsPopupOpen || e.Alt || Properties.ReadOnly) return;
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                IList rows = Properties.Rows;
                if (rows.Count == 0) return;
                int i = ItemIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                if (i >= 0 && i < rows.Count) ItemIndex = i;
                e.Handled = true;
            }
        }

        /// <summary>With a text box that can't be typed in, a key chooses the first row its prefix matches.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || TextEditable || char.IsControl(e.KeyChar) || Properties.ReadOnly) return;
            if ((DateTime.Now - lastSearchKey).TotalMilliseconds > 1000) searchPrefix = string.Empty;
            lastSearchKey = DateTime.Now;
            searchPrefix += e.KeyChar;
            foreach (object row in Properties.Rows)
            {
                if (GetSearchText(row).StartsWith(searchPrefix, StringComparison.CurrentCultureIgnoreCase))
                {
                    EditValue = Properties.GetRowKey(row);
                    break;
                }
            }
            e.Handled = true;
        }

        protected override void AcceptPopupValue(object value)
        {
            textDirty = false;
            base.AcceptPopupValue(value);
            UpdateDisplayText();
        }

        /// <summary>Drops the text typed to search the open dropdown: the dropdown shows all rows again and stays open.</summary>
        protected void ProcessPopupAutoSearchValue()
        {
            if (!textDirty) return;
            UpdateDisplayText();
            if (IsPopupOpen) RefreshPopup();
            MaskBox.SelectAll();
        }

        protected override void OnPopupClosed(PopupCloseMode closeMode)
        {
            base.OnPopupClosed(closeMode);
            if (closeMode == PopupCloseMode.Escape || closeMode == PopupCloseMode.Cancel) UpdateDisplayText();
        }
    }

    /// <summary>A lookup whose dropdown lists the rows in Properties.Columns.</summary>
    public class LookUpEdit : LookUpEditBase
    {
        public override string EditorTypeName { get { return "LookUpEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        protected override string GetSearchText(object row)
        {
            int i = Properties.AutoSearchColumnIndex;
            if (i >= 0 && i < Properties.Columns.Count)
            {
                object v = Properties.GetRowValue(row, Properties.Columns[i].FieldName);
                if (v != null) return Convert.ToString(v);
            }
            return base.GetSearchText(row);
        }

        protected override Control CreatePopupControl()
        {
            ListView list = new ListView();
            list.View = View.Details;
            list.FullRowSelect = true;
            list.MultiSelect = false;
            list.HideSelection = false;
            list.BorderStyle = System.Windows.Forms.BorderStyle.None;
            list.MouseClick += delegate (object s, MouseEventArgs e)
            {
                if (list.GetItemAt(e.X, e.Y) != null) OnPopupItemChosen();
            };
            return list;
        }

        /// <summary>The rows the dropdown shows: those whose search text starts with the typed text, sorted by SortColumnIndex.</summary>
        private List<object> GetPopupRows()
        {
            List<object> rows = new List<object>();
            string filter = FilterText;
            foreach (object row in Properties.Rows)
            {
                if (filter.Length == 0) { rows.Add(row); continue; }
                bool match = Properties.SearchMode == SearchMode.AutoFilter
                    ? GetSearchText(row).IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0
                    : GetSearchText(row).StartsWith(filter, StringComparison.CurrentCultureIgnoreCase);
                if (match || Properties.SearchMode == SearchMode.AutoComplete || Properties.SearchMode == SearchMode.OnlyInPopup) rows.Add(row);
            }
            int sort = Properties.SortColumnIndex;
            List<LookUpColumnInfo> cols = Properties.GetShownColumns();
            if (sort >= 0 && sort < cols.Count)
            {
                string field = cols[sort].FieldName;
                bool descending = cols[sort].SortOrder == DevExpress.Data.ColumnSortOrder.Descending;
                rows.Sort((a, b) =>
                {
                    int c = Comparer.Default.Compare(Properties.GetRowValue(a, field) as IComparable, Properties.GetRowValue(b, field) as IComparable);
                    return descending ? -c : c;
                });
            }
            return rows;
        }

        protected override void UpdatePopupControl(Control popup)
        {
            ListView list = (ListView)popup;
            List<LookUpColumnInfo> cols = Properties.GetShownColumns();
            list.BeginUpdate();
            list.Items.Clear();
            list.Columns.Clear();
            list.HeaderStyle = Properties.ShowHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
            foreach (LookUpColumnInfo c in cols) list.Columns.Add(c.Caption ?? c.FieldName, Math.Max(40, c.Width * 4));
            object current = GetSelectedDataRow();
            ListViewItem selected = null;
            foreach (object row in GetPopupRows())
            {
                ListViewItem item = new ListViewItem(cols[0].Format(Properties.GetRowValue(row, cols[0].FieldName)));
                for (int i = 1; i < cols.Count; i++) item.SubItems.Add(cols[i].Format(Properties.GetRowValue(row, cols[i].FieldName)));
                item.Tag = row;
                list.Items.Add(item);
                if (row == current || (current != null && row.Equals(current))) selected = item;
            }
            if (selected == null && FilterText.Length > 0 && list.Items.Count > 0) selected = list.Items[0];
            if (selected != null) { selected.Selected = true; selected.Focused = true; selected.EnsureVisible(); }
            list.EndUpdate();
            FitColumns(list);
        }

        private void FitColumns(ListView list)
        {
            if (list.Columns.Count == 0) return;
            if (Properties.BestFitMode != BestFitMode.None && list.Items.Count > 0)
                list.AutoResizeColumns(Properties.ShowHeader ? ColumnHeaderAutoResizeStyle.HeaderSize : ColumnHeaderAutoResizeStyle.ColumnContent);
            int total = 0;
            foreach (ColumnHeader h in list.Columns) total += h.Width;
            int room = list.ClientSize.Width - 4;
            if (total < room) list.Columns[list.Columns.Count - 1].Width += room - total;
        }

        protected override void RefreshPopup()
        {
            Control popup = PopupWindow != null && PopupWindow.Controls.Count > 0 ? PopupWindow.Controls[0] : null;
            if (popup != null) UpdatePopupControl(popup);
        }

        protected override Size CalcPopupSize(Control popup)
        {
            ListView list = (ListView)popup;
            int rowHeight = list.Items.Count > 0 ? list.Items[0].Bounds.Height : Font.Height + 4;
            if (rowHeight <= 0) rowHeight = Font.Height + 4;
            int rows = Properties.DropDownRows > 0 ? Properties.DropDownRows : 7;
            rows = Math.Max(1, Math.Min(rows, Math.Max(1, list.Items.Count)));
            int header = Properties.ShowHeader ? rowHeight + 4 : 0;
            int width = Properties.PopupWidth > 0 ? Properties.PopupWidth : Width;
            int needed = 0;
            foreach (ColumnHeader h in list.Columns) needed += h.Width;
            if (Properties.BestFitMode == BestFitMode.BestFitResizePopup) width = Math.Max(width, needed + SystemInformation.VerticalScrollBarWidth + 4);
            Size min = Properties.PopupFormMinSize;
            return new Size(Math.Max(width, min.Width), Math.Max(rows * rowHeight + header + 6, min.Height));
        }

        protected override object GetPopupValue(Control popup)
        {
            ListView list = (ListView)popup;
            if (list.SelectedItems.Count == 0) return EditValue;
            return Properties.GetRowKey(list.SelectedItems[0].Tag);
        }

        protected override bool ProcessPopupKey(Control popup, KeyEventArgs e)
        {
            ListView list = (ListView)popup;
            if (list.Items.Count == 0) return false;
            int i = list.SelectedIndices.Count > 0 ? list.SelectedIndices[0] : -1;
            int page = Math.Max(1, (Properties.DropDownRows > 0 ? Properties.DropDownRows : 7) - 1);
            switch (e.KeyCode)
            {
                case Keys.Up: i = Math.Max(0, i - 1); break;
                case Keys.Down: i = Math.Min(list.Items.Count - 1, i + 1); break;
                case Keys.PageUp: i = Math.Max(0, i - page); break;
                case Keys.PageDown: i = Math.Min(list.Items.Count - 1, i + page); break;
                default: return false;
            }
            list.SelectedIndices.Clear();
            list.Items[i].Selected = true;
            list.Items[i].Focused = true;
            list.Items[i].EnsureVisible();
            return true;
        }

        protected override object FindFirstRowStartingWith(string text)
        {
            // Accepting typed text takes the row the dropdown marks, as DX's AutoComplete does.
            foreach (object row in Properties.Rows)
                if (GetSearchText(row).StartsWith(text, StringComparison.CurrentCultureIgnoreCase)
                    && Properties.SearchMode != SearchMode.AutoFilter) return row;
            return base.FindFirstRowStartingWith(text);
        }
    }
}
