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
    /// A check box (or, with CheckStyle Radio, a radio button) whose caption is Properties.Caption.
    /// EditValue is true or false; Checked follows it and CheckedChanged is raised with it. Radio
    /// edits of one parent that share a RadioGroupIndex uncheck each other.
    /// </summary>
    public class CheckEdit : BaseEdit
    {
        private ButtonBase box;
        private CheckStyles boxStyle;

        public CheckEdit()
        {
            InitEditValue(false);
            CreateBox();
        }

        public override string EditorTypeName { get { return "CheckEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public event EventHandler CheckedChanged
        {
            add { Properties.CheckedChanged += value; }
            remove { Properties.CheckedChanged -= value; }
        }

        public event EventHandler CheckStateChanged;

        [DefaultValue(false)]
        public bool Checked
        {
            get { return IsCheckedValue(EditValue); }
            set { EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        }

        [Browsable(false)]
        public CheckState CheckState
        {
            get { return EditValue == null && Properties.AllowGrayed ? CheckState.Indeterminate : Checked ? CheckState.Checked : CheckState.Unchecked; }
            set
            {
                if (value == CheckState.Indeterminate && Properties.AllowGrayed) EditValue = null;
                else Checked = value == CheckState.Checked;
            }
        }

        private bool IsCheckedValue(object v)
        {
            if (v == null) return false;
            if (Equals(v, Properties.ValueChecked)) return true;
            return v is bool && (bool)v;
        }

        /// <summary>The caption (Properties.Caption).</summary>
        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        private void CreateBox()
        {
            boxStyle = Properties.CheckStyle;
            if (box != null) { Controls.Remove(box); box.Dispose(); }
            if (boxStyle == CheckStyles.Radio)
            {
                RadioButton r = new RadioButton();
                r.AutoCheck = false;
                box = r;
            }
            else
            {
                CheckBox c = new CheckBox();
                c.AutoCheck = false;
                box = c;
            }
            box.Click += delegate { if (Enabled && !Properties.ReadOnly) OnBoxClicked(); };
            SetInnerControl(box);
            UpdateDisplayText();
        }

        /// <summary>A click toggles the check; a radio edit of a group is checked and unchecks the others.</summary>
        protected virtual void OnBoxClicked()
        {
            if (Properties.CheckStyle == CheckStyles.Radio && Properties.RadioGroupIndex >= 0)
                Checked = true;
            else
                Checked = !Checked;
        }

        protected override void OnEditValueChanged()
        {
            if (Checked && Properties.CheckStyle == CheckStyles.Radio && Properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (Control c in Parent.Controls)
                {
                    CheckEdit other = c as CheckEdit;
                    if (other != null && other != this && other.Properties.CheckStyle == CheckStyles.Radio
                        && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex && other.Checked)
                        other.Checked = false;
                }
            }
            base.OnEditValueChanged();
            Properties.RaiseCheckedChanged(this, EventArgs.Empty);
            EventHandler h = CheckStateChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        protected override void UpdateDisplayText()
        {
            if (box == null) return;
            box.Text = Properties.Caption;
            CheckBox c = box as CheckBox;
            if (c != null) c.CheckState = CheckState;
            RadioButton r = box as RadioButton;
            if (r != null) r.Checked = Checked;
        }

        protected override void OnPropertiesChanged()
        {
            if (box != null && boxStyle != Properties.CheckStyle) CreateBox();
            base.OnPropertiesChanged();
        }

    }

    /// <summary>A group of radio buttons, one per Properties.Items entry; EditValue is the chosen item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel();
        private bool settingButtons;

        public RadioGroup()
        {
            panel.AutoScroll = true;
            SetInnerControl(panel);
            CreateButtons();
        }

        public override string EditorTypeName { get { return "RadioGroup"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public event EventHandler SelectedIndexChanged
        {
            add { Properties.SelectedIndexChanged += value; }
            remove { Properties.SelectedIndexChanged -= value; }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        private void CreateButtons()
        {
            panel.SuspendLayout();
            panel.Controls.Clear();
            panel.FlowDirection = Properties.Columns == 1 ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                RadioGroupItem item = Properties.Items[i];
                RadioButton r = new RadioButton();
                r.AutoSize = true;
                r.Text = item.Description;
                r.Tag = item;
                r.Enabled = item.Enabled;
                r.CheckedChanged += delegate (object s, EventArgs e)
                {
                    RadioButton rb = (RadioButton)s;
                    if (!settingButtons && rb.Checked) EditValue = ((RadioGroupItem)rb.Tag).Value;
                };
                panel.Controls.Add(r);
            }
            panel.ResumeLayout();
            UpdateDisplayText();
        }

        protected override void UpdateDisplayText()
        {
            settingButtons = true;
            try
            {
                foreach (Control c in panel.Controls)
                {
                    RadioButton r = c as RadioButton;
                    if (r != null) r.Checked = Equals(((RadioGroupItem)r.Tag).Value, EditValue);
                }
            }
            finally { settingButtons = false; }
        }

        protected override void OnPropertiesChanged()
        {
            if (panel != null && panel.Controls.Count != Properties.Items.Count) CreateButtons();
            base.OnPropertiesChanged();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
        }
    }
}
