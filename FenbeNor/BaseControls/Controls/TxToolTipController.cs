using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Shows the tool tips of a panel's buttons while the mouse is over them, disabled ones
    /// included: a disabled control gets no mouse events, so the panel forwards its own
    /// MouseMove here, FindToolTipControl finds the button under the pointer and ActiveButton
    /// shows its ToolTip text (and hides it when the mouse leaves).
    /// </summary>
    public class TxToolTipController : ToolTipController
    {
        private readonly List<Control> m_ToolTipControls = new List<Control>();
        private Control m_ActiveButton;

        /// <summary>
        /// The controls whose tool tips are shown; they are children of the panel whose mouse
        /// positions are passed to FindToolTipControl.
        /// </summary>
        public List<Control> ToolTipControls
        {
            get { return m_ToolTipControls; }
        }

        /// <summary>
        /// The visible control under the location (in the panel's coordinates), or null.
        /// </summary>
        public Control FindToolTipControl(Point location)
        {
            foreach (Control item in m_ToolTipControls)
            {
                if (item != null && item.Visible && item.Bounds.Contains(location))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The control whose tool tip is shown. Setting another control shows its tool tip below
        /// it; null hides the tool tip.
        /// </summary>
        public Control ActiveButton
        {
            get { return m_ActiveButton; }
            set
            {
                if (ReferenceEquals(m_ActiveButton, value))
                {
                    return;
                }
                m_ActiveButton = value;
                HideHint();
                BaseControl item = value as BaseControl;
                if (item != null && !item.IsDisposed && !string.IsNullOrEmpty(item.ToolTip))
                {
                    ShowHint(item.ToolTip, item.PointToScreen(new Point(0, item.Height)));
                }
            }
        }
    }
}
