// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A component whose appearance controls share (a layout control or a StyleController).</summary>
    public interface IStyleController
    {
    }

    /// <summary>
    /// The base of the stand-in's controls: a WinForms Control with a look and feel, a style
    /// controller and tooltips (plain text, or a SuperToolTip shown as text).
    /// </summary>
    public class BaseControl : Control, ISupportLookAndFeel, ISupportInitialize
    {
        private readonly UserLookAndFeel lookAndFeel;
        private IStyleController styleController;
        private string toolTip = string.Empty, toolTipTitle = string.Empty;
        private ToolTipController toolTipController;
        private SuperToolTip superTip;

        public BaseControl()
        {
            lookAndFeel = new UserLookAndFeel(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        /// <summary>Designer code brackets its settings with BeginInit/EndInit.</summary>
        public virtual void BeginInit() { }

        public virtual void EndInit() { }

        bool ISupportLookAndFeel.IgnoreChildren { get { return false; } }

        /// <summary>The layout control (or StyleController) whose look this control takes; kept only.</summary>
        [DefaultValue(null)]
        public virtual IStyleController StyleController
        {
            get { return styleController; }
            set { styleController = value; }
        }

        /// <summary>True in the designer; the stand-in never runs there.</summary>
        [Browsable(false)]
        public bool IsDesignMode
        {
            get { return DesignMode || (Site != null && Site.DesignMode); }
        }

        [DefaultValue("")]
        public virtual string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value ?? string.Empty; UpdateToolTip(); }
        }

        [DefaultValue("")]
        public string ToolTipTitle
        {
            get { return toolTipTitle; }
            set { toolTipTitle = value ?? string.Empty; UpdateToolTip(); }
        }

        [DefaultValue(null)]
        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set { toolTipController = value; UpdateToolTip(); }
        }

        [DefaultValue(null)]
        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; UpdateToolTip(); }
        }

        public void ResetSuperTip() { SuperTip = null; }

        /// <summary>Whether the control shows its tooltip.</summary>
        [DefaultValue(true)]
        public bool ShowToolTips
        {
            get { return showToolTips; }
            set { showToolTips = value; UpdateToolTip(); }
        }

        private bool showToolTips = true;

        /// <summary>Whether tooltip text may hold HTML tags; the plain tooltip shows them as text.</summary>
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }

        /// <summary>The text the tooltip shows: the SuperTip's lines, else the title and ToolTip.</summary>
        protected virtual string GetToolTipText()
        {
            if (!showToolTips) return string.Empty;
            if (superTip != null && !superTip.IsEmpty) return superTip.ToString();
            if (toolTip.Length == 0) return string.Empty;
            return toolTipTitle.Length > 0 ? toolTipTitle + "\n" + toolTip : toolTip;
        }

        /// <summary>Puts the tooltip on this control and on the controls inside it.</summary>
        protected void UpdateToolTip()
        {
            ToolTipController controller = toolTipController ?? ToolTipController.DefaultController;
            string text = GetToolTipText();
            if (text.Length == 0 && toolTipController == null && !hadToolTip) return;
            hadToolTip = text.Length > 0;
            controller.SetToolTip(this, text);
            foreach (Control c in Controls) controller.SetToolTip(c, text);
        }

        private bool hadToolTip;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (hadToolTip) UpdateToolTip();
        }
    }
}
