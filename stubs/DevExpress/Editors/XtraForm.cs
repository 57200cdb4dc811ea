// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A WinForms Form with a look and feel and an Appearance.</summary>
    public class XtraForm : Form, ISupportLookAndFeel
    {
        private readonly UserLookAndFeel lookAndFeel;
        private readonly AppearanceObject appearance = new AppearanceObject();
        private bool closeBox = true;

        public XtraForm()
        {
            lookAndFeel = new UserLookAndFeel(this);
            appearance.Changed += delegate { ApplyAppearance(); };
            if (AppearanceObject.DefaultFont != Control.DefaultFont) Font = AppearanceObject.DefaultFont;
        }

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        bool ISupportLookAndFeel.IgnoreChildren { get { return false; } }

        public AppearanceObject Appearance { get { return appearance; } }

        /// <summary>Whether the title bar shows the close button (the system menu goes with it).</summary>
        [DefaultValue(true)]
        public bool CloseBox
        {
            get { return closeBox; }
            set { closeBox = value; ControlBox = value || MinimizeBox || MaximizeBox; }
        }

        private void ApplyAppearance()
        {
            appearance.ApplyTo(this);
        }
    }

    /// <summary>A WinForms UserControl with a look and feel and an Appearance; OnFirstLoad runs on its first Load.</summary>
    public class XtraUserControl : UserControl, ISupportLookAndFeel
    {
        private readonly UserLookAndFeel lookAndFeel;
        private readonly AppearanceObject appearance = new AppearanceObject();
        private bool loaded;

        public XtraUserControl()
        {
            lookAndFeel = new UserLookAndFeel(this);
            appearance.Changed += delegate { ApplyAppearance(); };
        }

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        bool ISupportLookAndFeel.IgnoreChildren { get { return false; } }

        public AppearanceObject Appearance { get { return appearance; } }

        private void ApplyAppearance()
        {
            appearance.ApplyTo(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!loaded)
            {
                loaded = true;
                OnFirstLoad();
            }
        }

        /// <summary>Runs once, when the control is first loaded.</summary>
        protected virtual void OnFirstLoad() { }
    }
}
