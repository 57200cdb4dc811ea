// Stand-in for DevExpress (DevExpress.XtraSplashScreen, DevExpress.XtraWaitForm): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    public enum SplashFormStartPosition { Default, Manual }

    /// <summary>Extra values handed to a splash form.</summary>
    public class SplashFormProperties
    {
        public SplashFormProperties() { }

        public SplashFormProperties(Form parentForm, bool useFadeIn, bool useFadeOut)
        {
            ParentForm = parentForm;
            UseFadeIn = useFadeIn;
            UseFadeOut = useFadeOut;
        }

        public Form ParentForm { get; set; }
        public bool UseFadeIn { get; set; }
        public bool UseFadeOut { get; set; }
    }

    /// <summary>
    /// Shows a wait (or splash) form over its parent while work runs, on the UI thread: the form
    /// is made from its type, centred on the parent (or at the given place) and kept on top until
    /// it is closed. Caption and description calls go to the form's SetCaption/SetDescription.
    /// </summary>
    public class SplashScreenManager : Component
    {
        private static SplashScreenManager _default;
        private readonly Form _parentForm;
        private readonly Type _splashFormType;
        private readonly SplashFormStartPosition _startPosition;
        private readonly Point _location;
        private Form _form;

        public SplashScreenManager() { }

        public SplashScreenManager(Type splashFormType, SplashFormProperties info)
            : this(info != null ? info.ParentForm : null, splashFormType, false, false) { }

        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
            : this(parentForm, splashFormType, useFadeIn, useFadeOut, SplashFormStartPosition.Default, Point.Empty) { }

        public SplashScreenManager(Type splashFormType, SplashFormStartPosition startPos, Point loc, SplashFormProperties info)
            : this(info != null ? info.ParentForm : null, splashFormType, false, false, startPos, loc) { }

        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, SplashFormStartPosition startPos, Point loc)
        {
            _parentForm = parentForm;
            _splashFormType = splashFormType;
            _startPosition = startPos;
            _location = loc;
        }

        /// <summary>Whether closing the form activates its parent again.</summary>
        public static bool ActivateParentOnSplashFormClosing { get; set; }

        public bool IsSplashFormVisible { get { return _form != null && !_form.IsDisposed && _form.Visible; } }

        public static SplashScreenManager Default { get { return _default; } }

        /// <summary>Shows a form of the given type over the parent; CloseForm closes it.</summary>
        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            CloseForm();
            _default = new SplashScreenManager(parentForm, splashFormType, useFadeIn, useFadeOut);
            _default.ShowWaitForm();
        }

        public static void ShowForm(Type splashFormType)
        {
            ShowForm(null, splashFormType, false, false);
        }

        public static void CloseForm()
        {
            if (_default == null) return;
            SplashScreenManager manager = _default;
            _default = null;
            manager.CloseWaitForm();
        }

        public void ShowWaitForm()
        {
            if (_parentForm != null && _parentForm.InvokeRequired)
            {
                _parentForm.Invoke((MethodInvoker)ShowWaitForm);
                return;
            }
            if (IsSplashFormVisible || _splashFormType == null) return;
            _form = (Form)Activator.CreateInstance(_splashFormType);
            _form.ShowInTaskbar = false;
            _form.TopMost = true;
            _form.FormBorderStyle = FormBorderStyle.None;
            _form.StartPosition = FormStartPosition.Manual;
            Rectangle area = _parentForm != null && _parentForm.Visible ? _parentForm.Bounds : Screen.PrimaryScreen.WorkingArea;
            _form.Location = _startPosition == SplashFormStartPosition.Manual
                ? _location
                : new Point(area.Left + (area.Width - _form.Width) / 2, area.Top + (area.Height - _form.Height) / 2);
            _form.Show();
            _form.Refresh();
        }

        public void CloseWaitForm()
        {
            Form form = _form;
            if (form == null || form.IsDisposed) return;
            if (form.InvokeRequired)
            {
                form.Invoke((MethodInvoker)CloseWaitForm);
                return;
            }
            _form = null;
            form.Close();
            form.Dispose();
            if (ActivateParentOnSplashFormClosing && _parentForm != null && !_parentForm.IsDisposed && _parentForm.Visible) _parentForm.Activate();
        }

        public void SetWaitFormCaption(string caption)
        {
            WaitForm form = _form as WaitForm;
            if (form == null || form.IsDisposed) return;
            if (form.InvokeRequired) form.Invoke((MethodInvoker)delegate { form.SetCaption(caption); });
            else form.SetCaption(caption);
            form.Refresh();
        }

        public void SetWaitFormDescription(string description)
        {
            WaitForm form = _form as WaitForm;
            if (form == null || form.IsDisposed) return;
            if (form.InvokeRequired) form.Invoke((MethodInvoker)delegate { form.SetDescription(description); });
            else form.SetDescription(description);
            form.Refresh();
        }

        public void SendCommand(Enum cmd, object arg)
        {
            WaitForm form = _form as WaitForm;
            if (form != null && !form.IsDisposed) form.ProcessCommand(cmd, arg);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) CloseWaitForm();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A wait form; SetCaption, SetDescription and ProcessCommand are for derived forms to extend.</summary>
    public class WaitForm : XtraForm
    {
        public WaitForm()
        {
            ShowInTaskbar = false;
            Size = new Size(246, 73);
        }

        public virtual void SetCaption(string caption) { }

        public virtual void SetDescription(string description) { }

        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    /// <summary>Shows a turning marker beside a caption and a description.</summary>
    public class ProgressPanel : BaseControl
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        private readonly AppearanceObject _appearanceCaption = new AppearanceObject();
        private readonly AppearanceObject _appearanceDescription = new AppearanceObject();
        private readonly Timer _timer = new Timer();
        private string _caption = "Please Wait";
        private string _description = "Loading ...";
        private int _angle;

        public ProgressPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            AutoHeight = true;
            _timer.Interval = 100;
            _timer.Tick += delegate { _angle = (_angle + 30) % 360; Invalidate(new Rectangle(0, 0, ImageHorzOffset + 40, Height)); };
            _timer.Start();
        }

        public AppearanceObject Appearance { get { return _appearance; } }
        public AppearanceObject AppearanceCaption { get { return _appearanceCaption; } }
        public AppearanceObject AppearanceDescription { get { return _appearanceDescription; } }
        public bool AutoHeight { get; set; }
        public int ImageHorzOffset { get; set; }
        public int TextHorzOffset { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; Invalidate(); }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value ?? string.Empty; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_appearance.Options.UseBackColor && _appearance.BackColor.A == 255)
                using (Brush back = new SolidBrush(_appearance.BackColor)) e.Graphics.FillRectangle(back, ClientRectangle);
            int marker = 24;
            Rectangle wheel = new Rectangle(ImageHorzOffset + 4, (Height - marker) / 2, marker, marker);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Pen track = new Pen(Color.LightGray, 3)) e.Graphics.DrawEllipse(track, wheel);
            using (Pen arc = new Pen(Color.SteelBlue, 3)) e.Graphics.DrawArc(arc, wheel, _angle, 90);
            int x = wheel.Right + TextHorzOffset + 8;
            Font captionFont = _appearanceCaption.Options.UseFont ? _appearanceCaption.Font : new Font(Font.FontFamily, 12f);
            Font descriptionFont = _appearanceDescription.Options.UseFont ? _appearanceDescription.Font : Font;
            int captionHeight = captionFont.Height;
            int top = (Height - captionHeight - descriptionFont.Height - 2) / 2;
            TextRenderer.DrawText(e.Graphics, _caption, captionFont, new Point(x, top), ForeColor);
            TextRenderer.DrawText(e.Graphics, _description, descriptionFont, new Point(x, top + captionHeight + 2), ForeColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
