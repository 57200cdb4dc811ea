// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A colour editor: EditValue is a Color. Its dropdown is a tab control with a "Custom" palette,
    /// the "Web" colours and the "System" colours, each a ColorListBox (Custom and System as the
    /// Properties allow); choosing a colour sets it.
    /// </summary>
    public class ColorEdit : PopupBaseEdit
    {
        public ColorEdit()
        {
            InitEditValue(Color.Empty);
        }

        public override string EditorTypeName { get { return "ColorEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

        public event EventHandler ColorChanged;

        [Browsable(false)]
        public Color Color
        {
            get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
            set { EditValue = value; }
        }

        protected override bool TextEditable { get { return false; } }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            EventHandler h = ColorChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        protected override void UpdateDisplayText()
        {
            base.UpdateDisplayText();
            if (MaskBox == null) return;
            Color c = Color;
            MaskBox.BackColor = c.IsEmpty ? SystemColors.Window : c;
            MaskBox.ForeColor = c.IsEmpty || c.GetBrightness() > 0.5f ? Color.Black : Color.White;
        }

        protected override Control CreatePopupControl()
        {
            TabControl tabs = new TabControl();
            if (Properties.ShowCustomColors) AddPage(tabs, "Custom", new[] { Color.White, Color.Silver, Color.Gray, Color.Black, Color.Red, Color.Maroon, Color.Yellow, Color.Olive, Color.Lime, Color.Green, Color.Aqua, Color.Teal, Color.Blue, Color.Navy, Color.Fuchsia, Color.Purple });
            AddPage(tabs, "Web", WebColors());
            if (Properties.ShowSystemColors) AddPage(tabs, "System", SystemColorList());
            return tabs;
        }

        private void AddPage(TabControl tabs, string name, IEnumerable<Color> colors)
        {
            TabPage page = new TabPage(name);
            ColorListBox list = new ColorListBox();
            list.Dock = DockStyle.Fill;
            foreach (Color c in colors) list.Items.Add(c);
            list.Click += delegate { if (list.SelectedItem is Color) OnPopupItemChosen(); };
            page.Controls.Add(list);
            tabs.TabPages.Add(page);
        }

        private static IEnumerable<Color> WebColors()
        {
            foreach (PropertyInfo p in typeof(Color).GetProperties(BindingFlags.Public | BindingFlags.Static))
                if (p.PropertyType == typeof(Color)) yield return (Color)p.GetValue(null, null);
        }

        private static IEnumerable<Color> SystemColorList()
        {
            foreach (PropertyInfo p in typeof(SystemColors).GetProperties(BindingFlags.Public | BindingFlags.Static))
                if (p.PropertyType == typeof(Color)) yield return (Color)p.GetValue(null, null);
        }

        private static ColorListBox CurrentList(Control popup)
        {
            TabControl tabs = popup as TabControl;
            if (tabs == null || tabs.SelectedTab == null || tabs.SelectedTab.Controls.Count == 0) return null;
            return tabs.SelectedTab.Controls[0] as ColorListBox;
        }

        protected override void UpdatePopupControl(Control popup)
        {
            ColorListBox list = CurrentList(popup);
            if (list != null) list.SelectedItem = Color;
        }

        protected override Size CalcPopupSize(Control popup)
        {
            Size min = Properties.PopupFormMinSize;
            return new Size(Math.Max(Math.Max(Width, 200), min.Width), Math.Max(220, min.Height));
        }

        protected override object GetPopupValue(Control popup)
        {
            ColorListBox list = CurrentList(popup);
            return list != null && list.SelectedItem is Color ? list.SelectedItem : EditValue;
        }

        protected override bool ProcessPopupKey(Control popup, KeyEventArgs e)
        {
            ColorListBox list = CurrentList(popup);
            if (list == null || list.ItemCount == 0) return false;
            int i = list.SelectedIndex;
            if (e.KeyCode == Keys.Up) i = Math.Max(0, i - 1);
            else if (e.KeyCode == Keys.Down) i = Math.Min(list.ItemCount - 1, i + 1);
            else return false;
            list.SelectedIndex = i;
            return true;
        }
    }

    /// <summary>A ColorEdit (the same dropdown of colour lists).</summary>
    public class ColorPickEdit : ColorEdit
    {
        public override string EditorTypeName { get { return "ColorPickEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemColorPickEdit Properties { get { return (RepositoryItemColorPickEdit)base.Properties; } }
    }
}
