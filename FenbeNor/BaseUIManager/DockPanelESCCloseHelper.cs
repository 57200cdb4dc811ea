using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

namespace FenbeNor.BaseUIManager
{
    /// <summary>
    /// Escape in a floating dock window closes the panel it holds, as the window's own close
    /// button does; the main window's message filter hands every message here first.
    /// </summary>
    internal static class DockPanelESCCloseHelper
    {
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// True when the message was Escape pressed in a floating dock window and its panel was
        /// closed; the key then goes no further. Any other message is left alone (false).
        /// </summary>
        public static bool ProcessMessage(Message m)
        {
            if (m.Msg != WM_KEYDOWN || ((Keys)m.WParam.ToInt32() & Keys.KeyCode) != Keys.Escape)
            {
                return false;
            }

            Control target = Control.FromHandle(m.HWnd);
            FloatForm floatForm = target != null ? target.FindForm() as FloatForm : null;
            if (floatForm == null || floatForm.IsDisposing || floatForm.IsDisposed || floatForm.Controls.Count == 0)
            {
                return false;
            }

            DockPanel panel = floatForm.Controls[0] as DockPanel;
            if (panel == null)
            {
                return false;
            }

            panel.Close();
            return true;
        }
    }
}
