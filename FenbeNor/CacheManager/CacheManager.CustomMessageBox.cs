using System.Windows.Forms;
using DevExpress.LookAndFeel;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.CacheManager
{
    public static partial class CacheManager
    {
        /// <summary>
        /// The application's message box. Each overload shows a new themed TxXtraMessageBox with
        /// the text, caption, buttons and icon it is given, waits until the user closes it and
        /// returns the button chosen. The box is disposed as soon as it closes.
        /// </summary>
        public static class CustomMessageBox
        {
            public static DialogResult Show(IWin32Window owner, string text)
            {
                using (TxXtraMessageBox messageBox = new TxXtraMessageBox())
                {
                    return messageBox.Show(owner, text);
                }
            }

            public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                using (TxXtraMessageBox messageBox = new TxXtraMessageBox())
                {
                    return messageBox.Show(text, caption, buttons, icon);
                }
            }

            public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                using (TxXtraMessageBox messageBox = new TxXtraMessageBox())
                {
                    return messageBox.Show(owner, text, caption, buttons, icon);
                }
            }

            public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            {
                using (TxXtraMessageBox messageBox = new TxXtraMessageBox())
                {
                    return messageBox.Show(owner, text, caption, buttons, icon, defaultButton);
                }
            }

            /// <summary>
            /// Shows the box in the skin of the given look and feel (the application's current one).
            /// </summary>
            public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                using (TxXtraMessageBox messageBox = new TxXtraMessageBox())
                {
                    return messageBox.Show(lookAndFeel, owner, text, caption, buttons, icon);
                }
            }
        }
    }
}
