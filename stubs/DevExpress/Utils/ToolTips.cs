// Stand-in for DevExpress (DevExpress.Utils): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>One line (text and image) of a SuperToolTip.</summary>
    public class ToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public ToolTipImageAlignment ImageAlign { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class ToolTipSeparatorItem : ToolTipItem { }

    /// <summary>What SuperToolTip.Setup builds the tooltip from: title, contents and footer.</summary>
    public class SuperToolTipSetupArgs
    {
        private readonly ToolTipTitleItem title = new ToolTipTitleItem();
        private readonly ToolTipItem contents = new ToolTipItem();
        private readonly ToolTipTitleItem footer = new ToolTipTitleItem();

        public ToolTipTitleItem Title { get { return title; } }
        public ToolTipItem Contents { get { return contents; } }
        public ToolTipTitleItem Footer { get { return footer; } }
        public bool ShowFooterSeparator { get; set; }
    }

    /// <summary>The items of a SuperToolTip.</summary>
    public class ToolTipItemCollection : List<ToolTipItem>
    {
        public ToolTipTitleItem AddTitle(string text)
        {
            ToolTipTitleItem item = new ToolTipTitleItem { Text = text };
            Add(item);
            return item;
        }

        public ToolTipItem Add(string text)
        {
            ToolTipItem item = new ToolTipItem { Text = text };
            Add(item);
            return item;
        }
    }

    /// <summary>A tooltip of several items; shown as plain text, one item a line.</summary>
    public class SuperToolTip
    {
        private readonly ToolTipItemCollection items = new ToolTipItemCollection();

        public ToolTipItemCollection Items { get { return items; } }

        public DefaultBoolean AllowHtmlText { get; set; }

        public bool IsEmpty { get { return items.Count == 0; } }

        public void Setup(SuperToolTipSetupArgs args)
        {
            items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) items.Add(args.Title);
            if (!string.IsNullOrEmpty(args.Contents.Text) || args.Contents.Image != null) items.Add(args.Contents);
            if (!string.IsNullOrEmpty(args.Footer.Text))
            {
                if (args.ShowFooterSeparator) items.Add(new ToolTipSeparatorItem { Text = "" });
                items.Add(args.Footer);
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (ToolTipItem i in items)
            {
                if (sb.Length > 0) sb.Append('\n');
                sb.Append(i.Text);
            }
            return sb.ToString();
        }
    }

    /// <summary>The object a tooltip is shown for, and its text and title.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) { Object = obj; Text = text; Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point controlMousePosition)
        {
            SelectedControl = control;
            ControlMousePosition = controlMousePosition;
        }
        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Shows hints over WinForms' ToolTip: ShowHint/HideHint at the mouse, and the ToolTip/SuperTip text of
    /// the controls that name this controller.
    /// </summary>
    public class ToolTipController : Component
    {
        private static ToolTipController defaultController;
        private readonly ToolTip toolTip = new ToolTip();
        private Control hintControl;

        public ToolTipController() { toolTip.ShowAlways = true; }
        public ToolTipController(IContainer container) : this() { if (container != null) container.Add(this); }

        /// <summary>The controller that controls use when they name none.</summary>
        public static ToolTipController DefaultController
        {
            get { return defaultController ?? (defaultController = new ToolTipController()); }
        }

        public int AutoPopDelay { get { return toolTip.AutoPopDelay; } set { toolTip.AutoPopDelay = value; } }
        public int InitialDelay { get { return toolTip.InitialDelay; } set { toolTip.InitialDelay = value; } }
        public bool Active { get { return toolTip.Active; } set { toolTip.Active = value; } }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Sets the hover text of a control (empty text removes it).</summary>
        public void SetToolTip(Control control, string text)
        {
            if (control == null) return;
            toolTip.SetToolTip(control, text ?? string.Empty);
            if (GetActiveObjectInfo != null)
            {
                control.MouseHover -= OnControlHover;
                control.MouseHover += OnControlHover;
            }
        }

        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            SetToolTip(control, superTip != null ? superTip.ToString() : null);
        }

        private void OnControlHover(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(c, c.PointToClient(Control.MousePosition));
            ToolTipControllerGetActiveObjectInfoEventHandler h = GetActiveObjectInfo;
            if (h != null) h(this, args);
            if (args.Info != null)
                ShowHint(args.Info.Text, args.Info.Title);
        }

        public void ShowHint(string text) { ShowHint(text, null); }

        public void ShowHint(string text, string title)
        {
            Form form = Form.ActiveForm;
            if (form == null || string.IsNullOrEmpty(text)) return;
            HideHint();
            hintControl = form;
            toolTip.ToolTipTitle = title ?? string.Empty;
            Point p = form.PointToClient(Control.MousePosition);
            toolTip.Show(text, form, p.X + 12, p.Y + 16, toolTip.AutoPopDelay > 0 ? toolTip.AutoPopDelay : 5000);
        }

        public void ShowHint(string text, Point screenPoint)
        {
            Form form = Form.ActiveForm;
            if (form == null || string.IsNullOrEmpty(text)) return;
            HideHint();
            hintControl = form;
            Point p = form.PointToClient(screenPoint);
            toolTip.Show(text, form, p.X, p.Y, toolTip.AutoPopDelay > 0 ? toolTip.AutoPopDelay : 5000);
        }

        public void HideHint()
        {
            if (hintControl != null && !hintControl.IsDisposed) toolTip.Hide(hintControl);
            hintControl = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
