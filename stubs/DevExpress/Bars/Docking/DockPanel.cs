// Stand-in for DevExpress (DevExpress.XtraBars.Docking): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public enum DockVisibility { Visible, Hidden, AutoHide }

    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);
    public delegate void ActivePanelChangedEventHandler(object sender, ActivePanelChangedEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public delegate void EndDockingEventHandler(object sender, EndDockingEventArgs e);

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel)
        {
            Panel = panel;
        }

        public DockPanel Panel { get; private set; }
    }

    public class DockPanelCancelEventArgs : DockPanelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel) : base(panel) { }

        public bool Cancel { get; set; }
    }

    public class EndDockingEventArgs : DockPanelEventArgs
    {
        public EndDockingEventArgs(DockPanel panel, bool canceled) : base(panel)
        {
            Canceled = canceled;
        }

        public bool Canceled { get; private set; }
    }

    public class ActivePanelChangedEventArgs : DockPanelEventArgs
    {
        public ActivePanelChangedEventArgs(DockPanel panel, DockPanel oldPanel) : base(panel)
        {
            OldPanel = oldPanel;
        }

        public DockPanel OldPanel { get; private set; }
    }

    /// <summary>Raised before a panel's caption menu shows; handlers may change Menu.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Control control, DevExpress.Utils.Menu.DXPopupMenu menu)
        {
            Control = control;
            Menu = menu;
        }

        public Control Control { get; private set; }
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; private set; }
    }

    public class DockPanelOptions
    {
        public DockPanelOptions()
        {
            AllowDockAsTabbedDocument = AllowDockBottom = AllowDockFill = AllowDockLeft = AllowDockRight = AllowDockTop = true;
            AllowFloating = FloatOnDblClick = ShowCloseButton = ShowMaximizeButton = true;
        }

        public bool AllowDockAsTabbedDocument { get; set; }
        public bool AllowDockBottom { get; set; }
        public bool AllowDockFill { get; set; }
        public bool AllowDockLeft { get; set; }
        public bool AllowDockRight { get; set; }
        public bool AllowDockTop { get; set; }
        public bool AllowFloating { get; set; }
        public bool FloatOnDblClick { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowMaximizeButton { get; set; }
    }

    /// <summary>A button in a panel's caption; a click raises the panel's CustomButtonClick.</summary>
    public class CustomHeaderButton : BaseButton
    {
        public CustomHeaderButton() { }

        public CustomHeaderButton(string caption, Image image) : this()
        {
            Caption = caption;
            Image = image;
        }
    }

    public class CustomHeaderButtonCollection : IEnumerable<CustomHeaderButton>
    {
        private readonly List<CustomHeaderButton> _list = new List<CustomHeaderButton>();
        private readonly DockPanel _panel;

        internal CustomHeaderButtonCollection(DockPanel panel)
        {
            _panel = panel;
        }

        public int Count { get { return _list.Count; } }

        public CustomHeaderButton this[int index] { get { return _list[index]; } }

        public void Add(CustomHeaderButton button)
        {
            _list.Add(button);
            button.Changed += delegate { _panel.Invalidate(); };
            _panel.Invalidate();
        }

        public void AddRange(CustomHeaderButton[] buttons)
        {
            foreach (CustomHeaderButton button in buttons) Add(button);
        }

        public void Clear()
        {
            _list.Clear();
            _panel.Invalidate();
        }

        public IEnumerator<CustomHeaderButton> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The area of a panel that holds its content (the panel's first child).</summary>
    [ToolboxItem(false)]
    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>The host of auto-hidden panels; here such panels stay docked.</summary>
    [ToolboxItem(false)]
    public class AutoHideContainer : Panel
    {
    }

    /// <summary>The window of a floating panel; its only control is the panel.</summary>
    public class FloatForm : Form
    {
        internal FloatForm(DockPanel panel)
        {
            Panel = panel;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Text = panel.Text;
        }

        internal DockPanel Panel { get; set; }

        public bool IsDisposing { get { return Disposing; } }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason != CloseReason.UserClosing || Panel == null || Panel.IsDisposed) return;
            e.Cancel = true;
            // The panel closes (and may take this form away) once the close box's click is over.
            BeginInvoke((MethodInvoker)(() => { if (Panel != null && !Panel.IsDisposed) Panel.Close(); }));
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (Panel != null && Panel.DockManager != null) Panel.DockManager.ActivePanel = Panel;
        }
    }

    /// <summary>
    /// A panel of a DockManager. Its first child is the ControlContainer; its caption (text,
    /// custom header buttons and a close button) is drawn in the top padding. A floating panel
    /// fills its FloatForm; a docked one is docked on the manager's form.
    /// </summary>
    [ToolboxItem(false)]
    public class DockPanel : UserControl
    {
        internal const int CaptionHeight = 20;
        private ControlContainer _controlContainer = new ControlContainer();
        private readonly DockPanelOptions _options = new DockPanelOptions();
        private readonly CustomHeaderButtonCollection _customHeaderButtons;
        private DockingStyle _dock = DockingStyle.Float;
        private DockVisibility _visibility = DockVisibility.Visible;
        private FloatForm _floatForm;
        private Point _floatLocation;
        private Size _floatSize = new Size(200, 200);
        private Image _image;

        public DockPanel()
        {
            _customHeaderButtons = new CustomHeaderButtonCollection(this);
            ID = Guid.NewGuid();
            Padding = new Padding(0, CaptionHeight, 0, 0);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Controls.Add(_controlContainer);
        }

        public event DockPanelCancelEventHandler ClosingPanel;
        public event ButtonEventHandler CustomButtonClick;

        public DockManager DockManager { get; internal set; }
        public ControlContainer ControlContainer { get { return _controlContainer; } }
        public DockPanelOptions Options { get { return _options; } }
        public CustomHeaderButtonCollection CustomHeaderButtons { get { return _customHeaderButtons; } }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public FloatForm FloatForm { get { return _floatForm; } }

        /// <summary>Panels here are never hosted as tabbed documents.</summary>
        public bool IsMdiDocument { get { return false; } }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        /// <summary>The control that has focus, or else the first content control.</summary>
        public new Control ActiveControl
        {
            get
            {
                if (base.ActiveControl != null && base.ActiveControl != _controlContainer) return base.ActiveControl;
                foreach (Control child in _controlContainer.Controls)
                    if (child.ContainsFocus) return child;
                return _controlContainer.Controls.Count > 0 ? _controlContainer.Controls[0] : null;
            }
            set { base.ActiveControl = value; }
        }

        /// <summary>Where the panel is: floating or docked to a side of the manager's form.</summary>
        public new DockingStyle Dock
        {
            get { return _dock; }
            set
            {
                if (_dock == value && (value != DockingStyle.Float || _floatForm != null)) return;
                _dock = value;
                if (DockManager != null) DockManager.Place(this);
            }
        }

        public DockVisibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                ApplyVisibility();
            }
        }

        public Point FloatLocation
        {
            get { return _floatForm != null ? _floatForm.Location : _floatLocation; }
            set
            {
                _floatLocation = value;
                if (_floatForm != null) _floatForm.Location = value;
            }
        }

        public Size FloatSize
        {
            get { return _floatForm != null ? new Size(_floatForm.ClientSize.Width, _floatForm.ClientSize.Height - CaptionHeight) : _floatSize; }
            set
            {
                _floatSize = value;
                if (_floatForm != null) _floatForm.ClientSize = new Size(value.Width, value.Height + CaptionHeight);
                else if (_dock == DockingStyle.Float) Size = value;
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (_floatForm != null) _floatForm.Text = value;
                Invalidate();
            }
        }

        public new void Show()
        {
            Visibility = DockVisibility.Visible;
        }

        public new void Hide()
        {
            Visibility = DockVisibility.Hidden;
        }

        public void HideImmediately()
        {
            Visibility = DockVisibility.Hidden;
        }

        /// <summary>Closes the panel: ClosingPanel may cancel; else it is hidden and ClosedPanel follows.</summary>
        public void Close()
        {
            DockPanelCancelEventArgs e = new DockPanelCancelEventArgs(this);
            DockPanelCancelEventHandler handler = ClosingPanel;
            if (handler != null) handler(this, e);
            if (!e.Cancel && DockManager != null) DockManager.RaiseClosingPanel(e);
            if (e.Cancel) return;
            Visibility = DockVisibility.Hidden;
            if (DockManager != null) DockManager.RaiseClosedPanel(new DockPanelEventArgs(this));
        }

        internal void ApplyVisibility()
        {
            bool visible = _visibility != DockVisibility.Hidden;
            if (_floatForm != null)
            {
                base.Visible = true;
                if (visible && !_floatForm.Visible)
                {
                    Form owner = DockManager != null && DockManager.Form != null ? DockManager.Form.FindForm() : null;
                    if (owner != null && owner != _floatForm && _floatForm.Owner == null && owner.Visible) _floatForm.Owner = owner;
                    _floatForm.Show();
                }
                else if (!visible && _floatForm.Visible)
                {
                    _floatForm.Hide();
                }
            }
            else
            {
                base.Visible = visible;
            }
        }

        /// <summary>Puts the panel into a float form of its own.</summary>
        internal void MakeFloat()
        {
            if (_floatForm == null || _floatForm.IsDisposed)
            {
                _floatForm = new FloatForm(this);
                _floatForm.Location = _floatLocation;
                _floatForm.ClientSize = new Size(Math.Max(_floatSize.Width, 50), Math.Max(_floatSize.Height, 20) + CaptionHeight);
            }
            base.Dock = DockStyle.Fill;
            if (Parent != _floatForm)
            {
                if (Parent != null) Parent.Controls.Remove(this);
                _floatForm.Controls.Add(this);
            }
            ApplyVisibility();
        }

        /// <summary>Docks the panel on a side of a control.</summary>
        internal void DockOn(Control host, DockStyle side)
        {
            FloatForm oldForm = _floatForm;
            _floatForm = null;
            if (Parent != host)
            {
                if (Parent != null) Parent.Controls.Remove(this);
                if (host != null) host.Controls.Add(this);
            }
            base.Dock = side;
            if (oldForm != null)
            {
                _floatLocation = oldForm.Location;
                oldForm.Panel = null;
                oldForm.Dispose();
            }
            ApplyVisibility();
        }

        internal void ReleaseFloatForm()
        {
            if (_floatForm == null) return;
            _floatForm.Controls.Remove(this);
            _floatForm.Panel = null;
            _floatForm.Dispose();
            _floatForm = null;
        }

        private Rectangle CloseButtonBounds
        {
            get { return new Rectangle(Width - CaptionHeight, 0, CaptionHeight, CaptionHeight); }
        }

        private Rectangle HeaderButtonBounds(int index)
        {
            int right = Width - (ShowCloseButton ? CaptionHeight : 0);
            return new Rectangle(right - (index + 1) * CaptionHeight, 0, CaptionHeight, CaptionHeight);
        }

        private bool ShowCloseButton
        {
            get { return _options.ShowCloseButton && (DockManager == null || DockManager.DockingOptions.ShowCloseButton); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle caption = new Rectangle(0, 0, Width, CaptionHeight);
            bool active = DockManager != null && DockManager.ActivePanel == this;
            using (Brush back = new SolidBrush(active ? SystemColors.ActiveCaption : SystemColors.InactiveCaption))
                e.Graphics.FillRectangle(back, caption);
            int x = 4;
            if (_image != null && (DockManager == null || DockManager.DockingOptions.ShowCaptionImage))
            {
                e.Graphics.DrawImage(_image, new Rectangle(x, 2, 16, 16));
                x += 20;
            }
            Color textColor = active ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(x, 0, Width - x - CaptionHeight * (_customHeaderButtons.Count + 1), CaptionHeight),
                textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            for (int i = 0; i < _customHeaderButtons.Count; i++)
            {
                CustomHeaderButton button = _customHeaderButtons[i];
                if (!button.Visible) continue;
                Rectangle bounds = HeaderButtonBounds(i);
                if (button.Properties.Image != null && button.UseImage)
                    e.Graphics.DrawImage(button.Properties.Image, new Rectangle(bounds.X + 2, bounds.Y + 2, 16, 16));
                else
                    TextRenderer.DrawText(e.Graphics, button.Caption, Font, bounds, textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            if (ShowCloseButton)
                TextRenderer.DrawText(e.Graphics, "x", Font, CloseButtonBounds, textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (DockManager != null) DockManager.ActivePanel = this;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Y >= CaptionHeight) return;
            if (e.Button == MouseButtons.Right)
            {
                if (DockManager != null) DockManager.ShowPanelMenu(this, e.Location);
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            if (ShowCloseButton && CloseButtonBounds.Contains(e.Location))
            {
                Close();
                return;
            }
            for (int i = 0; i < _customHeaderButtons.Count; i++)
            {
                if (!_customHeaderButtons[i].Visible || !HeaderButtonBounds(i).Contains(e.Location)) continue;
                ButtonEventHandler handler = CustomButtonClick;
                if (handler != null) handler(this, new ButtonEventArgs(_customHeaderButtons[i]));
                return;
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Y >= CaptionHeight || DockManager == null) return;
            if (!_options.FloatOnDblClick || !DockManager.DockingOptions.FloatOnDblClick || !_options.AllowFloating) return;
            if (_dock != DockingStyle.Float) DockManager.StartDock(this, DockingStyle.Float);
        }

        /// <summary>A container that designer code adds replaces the panel's own empty one.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ControlContainer added = e.Control as ControlContainer;
            if (added == null || added == _controlContainer) return;
            ControlContainer old = _controlContainer;
            _controlContainer = added;
            added.Dock = DockStyle.Fill;
            if (old != null && old.Controls.Count == 0)
            {
                Controls.Remove(old);
                old.Dispose();
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (DockManager != null) DockManager.ActivePanel = this;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ReleaseFloatForm();
            base.Dispose(disposing);
        }
    }
}
