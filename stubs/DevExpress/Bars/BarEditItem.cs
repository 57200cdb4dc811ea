// Stand-in for DevExpress (DevExpress.XtraBars): written from this project's calls; not the vendor's code.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>An item that hosts an editor made from its repository item and shows EditValue.</summary>
    public class BarEditItem : BarItem
    {
        private RepositoryItem _edit;
        private object _editValue;
        private int _width = 100;

        public BarEditItem() { }

        public BarEditItem(BarManager manager, RepositoryItem edit) : base(manager, string.Empty)
        {
            _edit = edit;
        }

        public event EventHandler EditValueChanged;

        public RepositoryItem Edit
        {
            get { return _edit; }
            set { _edit = value; Refresh(); }
        }

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value)) return;
                _editValue = value;
                UpdateViews();
                EventHandler handler = EditValueChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; UpdateViews(); }
        }

        public bool AutoFillWidth { get; set; }

        /// <summary>Rebuilds the hosted editors, so a new Edit shows at once.</summary>
        public override void Refresh()
        {
            UpdateViews();
        }

        protected override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            Panel host = new Panel();
            host.Height = 20;
            ToolStripControlHost view = new ToolStripControlHost(host);
            view.AutoSize = false;
            return view;
        }

        protected override void ApplyTo(ToolStripItem view, BarItemLink link)
        {
            ToolStripControlHost host = view as ToolStripControlHost;
            if (host == null)
            {
                base.ApplyTo(view, link);
                return;
            }
            view.Visible = IsShown;
            view.Enabled = true;
            view.ToolTipText = Hint;
            view.Width = Width;
            Control panel = host.Control;
            // The tool strip sizes a hosted control by its preferred size, which Width fixes.
            panel.MinimumSize = panel.MaximumSize = new System.Drawing.Size(Width, 0);
            Control editor = panel.Controls.Count > 0 ? panel.Controls[0] : null;
            BaseEdit baseEdit = editor as BaseEdit;
            if (editor == null || (editor.Tag != _edit))
            {
                if (editor != null) { panel.Controls.Remove(editor); editor.Dispose(); }
                editor = CreateEditor();
                editor.Tag = _edit;
                editor.Dock = DockStyle.Fill;
                panel.Controls.Add(editor);
                baseEdit = editor as BaseEdit;
                if (baseEdit != null)
                {
                    BaseEdit edit = baseEdit;
                    edit.EditValueChanged += delegate { EditValue = edit.EditValue; };
                }
            }
            if (baseEdit != null)
            {
                if (!Equals(baseEdit.EditValue, _editValue)) baseEdit.EditValue = _editValue;
            }
            else
            {
                editor.Text = _editValue != null ? _editValue.ToString() : Caption;
            }
            editor.Enabled = Enabled;
            // Refresh repaints what the editor shows, e.g. a hosted display control.
            editor.Invalidate(true);
        }

        private Control CreateEditor()
        {
            if (_edit != null)
            {
                Control editor = _edit.CreateEditor();
                if (editor != null) return editor;
            }
            return new Label { TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        }
    }
}
