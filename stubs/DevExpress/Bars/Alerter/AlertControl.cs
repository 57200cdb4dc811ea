// Stand-in for DevExpress (DevExpress.XtraBars.Alerter): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }

    public enum AlertFormControlBoxPosition { Top, Right }

    public enum AlertFormDisplaySpeed { Slow, Moderate, Fast }

    public enum AlertFormShowingEffect { FadeIn, MoveHorizontal, MoveVertical, SlideHorizontal, SlideVertical }

    public delegate void AlertFormLoadEventHandler(object sender, AlertFormLoadEventArgs e);

    /// <summary>What an alert shows; Tag is the value given to Show.</summary>
    public class AlertInfo
    {
        public AlertInfo(string caption, string text)
        {
            Caption = caption;
            Text = text;
        }

        public string Caption { get; set; }
        public string Text { get; set; }
        public string HotTrackedText { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>The pin button of an alert: a pinned alert stays until it is closed.</summary>
    public class AlertPinButton
    {
        private readonly AlertForm _form;

        internal AlertPinButton(AlertForm form)
        {
            _form = form;
        }

        public bool Down { get; private set; }

        public void SetDown(bool down)
        {
            Down = down;
            _form.OnPinChanged();
        }
    }

    public class AlertButtons
    {
        internal AlertButtons(AlertForm form)
        {
            PinButton = new AlertPinButton(form);
        }

        public AlertPinButton PinButton { get; private set; }
    }

    public class AlertFormLoadEventArgs : EventArgs
    {
        public AlertFormLoadEventArgs(AlertForm alertForm)
        {
            AlertForm = alertForm;
        }

        public AlertForm AlertForm { get; private set; }
        public AlertButtons Buttons { get { return AlertForm.Buttons; } }
    }

    /// <summary>A small topmost window with the alert's caption, text and image.</summary>
    public class AlertForm : Form
    {
        private readonly AlertControl _owner;
        private readonly Timer _timer = new Timer();
        private readonly CheckBox _pin = new CheckBox();

        internal AlertForm(AlertControl owner, AlertInfo info)
        {
            _owner = owner;
            AlertInfo = info;
            Buttons = new AlertButtons(this);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            Text = info.Caption;
            Size = new Size(300, 110);

            Label text = new Label();
            text.Text = info.Text;
            text.Dock = DockStyle.Fill;
            text.Padding = new Padding(info.Image != null ? 44 : 6, 6, 6, 6);
            text.AutoEllipsis = true;
            Controls.Add(text);
            if (info.Image != null)
            {
                PictureBox picture = new PictureBox();
                picture.Image = info.Image;
                picture.SizeMode = PictureBoxSizeMode.Zoom;
                picture.Bounds = new Rectangle(6, 6, 32, 32);
                Controls.Add(picture);
                picture.BringToFront();
            }
            if (owner.ShowPinButton)
            {
                _pin.Text = "Pin";
                _pin.Appearance = System.Windows.Forms.Appearance.Button;
                _pin.Dock = DockStyle.Bottom;
                _pin.CheckedChanged += delegate { if (Buttons.PinButton.Down != _pin.Checked) Buttons.PinButton.SetDown(_pin.Checked); };
                Controls.Add(_pin);
            }
            _timer.Tick += delegate { Close(); };
        }

        public AlertInfo AlertInfo { get; private set; }
        public AlertButtons Buttons { get; private set; }

        internal void OnPinChanged()
        {
            _pin.Checked = Buttons.PinButton.Down;
            if (Buttons.PinButton.Down) _timer.Stop();
            else StartTimer();
        }

        internal void StartTimer()
        {
            if (Buttons.PinButton.Down || _owner.AutoFormDelay <= 0) return;
            _timer.Interval = _owner.AutoFormDelay;
            _timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
                _owner.OnFormGone(this);
            }
            base.Dispose(disposing);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            _owner.OnFormGone(this);
        }
    }

    /// <summary>Shows alerts as small windows stacked in a corner of the screen; each closes after AutoFormDelay unless pinned.</summary>
    public class AlertControl : Component
    {
        private readonly List<AlertForm> _forms = new List<AlertForm>();
        private readonly List<AlertForm> _postponed = new List<AlertForm>();

        public AlertControl()
        {
            AutoFormDelay = 7000;
            FormMaxCount = 0;
            FormLocation = AlertFormLocation.BottomRight;
            ShowCloseButton = true;
        }

        public AlertControl(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public event AlertFormLoadEventHandler FormLoad;

        public int AutoFormDelay { get; set; }
        public int FormMaxCount { get; set; }
        public AlertFormLocation FormLocation { get; set; }
        public AlertFormControlBoxPosition ControlBoxPosition { get; set; }
        public AlertFormDisplaySpeed FormDisplaySpeed { get; set; }
        public AlertFormShowingEffect FormShowingEffect { get; set; }
        public bool AllowHtmlText { get; set; }
        public bool AutoHeight { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowPinButton { get; set; }
        public bool ShowToolTips { get; set; }

        /// <summary>The alerts on screen (a copy, so handlers may close them while iterating).</summary>
        public List<AlertForm> AlertFormList { get { return new List<AlertForm>(_forms); } }

        /// <summary>Alerts waiting for room while FormMaxCount are shown.</summary>
        public List<AlertForm> PostponedFormList { get { return new List<AlertForm>(_postponed); } }

        public void Show(Form owner, string caption, string text)
        {
            Show(owner, caption, text, string.Empty, null, null);
        }

        public void Show(Form owner, string caption, string text, Image image)
        {
            Show(owner, caption, text, string.Empty, image, null);
        }

        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image)
        {
            Show(owner, caption, text, hotTrackedText, image, null);
        }

        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image, object tag)
        {
            AlertInfo info = new AlertInfo(caption, text);
            info.HotTrackedText = hotTrackedText;
            info.Image = image;
            info.Tag = tag;
            Show(owner, info);
        }

        public void Show(Form owner, AlertInfo info)
        {
            AlertForm form = new AlertForm(this, info);
            AlertFormLoadEventHandler handler = FormLoad;
            if (handler != null) handler(this, new AlertFormLoadEventArgs(form));
            if (FormMaxCount > 0 && _forms.Count >= FormMaxCount)
            {
                _postponed.Add(form);
                return;
            }
            Display(form);
        }

        private void Display(AlertForm form)
        {
            _forms.Add(form);
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            int offset = 0;
            foreach (AlertForm other in _forms)
                if (other != form) offset += other.Height + 4;
            int x = FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.BottomLeft ? screen.Left + 4 : screen.Right - form.Width - 4;
            int y = FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.TopRight ? screen.Top + 4 + offset : screen.Bottom - form.Height - 4 - offset;
            form.Location = new Point(x, y);
            // A notification window takes no focus; Mono's Show gives a shown form the focus unless it can't take it.
            form.Enabled = false;
            form.Show();
            form.Enabled = true;
            form.StartTimer();
        }

        internal void OnFormGone(AlertForm form)
        {
            _postponed.Remove(form);
            if (!_forms.Remove(form)) return;
            if (_postponed.Count > 0 && (FormMaxCount <= 0 || _forms.Count < FormMaxCount))
            {
                AlertForm next = _postponed[0];
                _postponed.RemoveAt(0);
                if (!next.IsDisposed) Display(next);
            }
        }
    }
}
