/*
 * Moves focus to the control after the given one; the lookup editors call it when Enter is
 * pressed.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using FenbeNor.BaseControls.Controls;

using DevExpress.XtraEditors;
using FenbeNor.Utilities;
using DevExpress.XtraBars.Docking;

#endregion

namespace FenbeNor.BaseControls
{
    public static class TxProcessControlAutoFocus
    {
        public static void ProcessSelectNextControl(Control Item)
        {
            try
            {
                // A null Item does nothing.
                if (Item != null)
                {
                    // Types are compared exactly, so a subclass of these containers falls through
                    // to the Tab fallback; each branch starts from the parent's ActiveControl and
                    // moves forward through tab stops, nested controls included, wrapping at the
                    // end.
                    if (Item.Parent.GetType().Equals(typeof(TxLayoutControl)))
                    {
                        (Item.Parent as TxLayoutControl).SelectNextControl((Item.Parent as TxLayoutControl).ActiveControl,
                            true, true, true, true);
                    }
                    else if (Item.Parent.GetType().Equals(typeof(DockPanel)))
                    {
                        (Item.Parent as DockPanel).SelectNextControl((Item.Parent as DockPanel).ActiveControl,
                            true, true, true, true);
                    }
                    else if (Item.Parent.GetType().Equals(typeof(XtraForm)))
                    {
                        (Item.Parent as XtraForm).SelectNextControl((Item.Parent as XtraForm).ActiveControl,
                            true, true, true, true);
                    }
                    else if (Item.Parent.GetType().Equals(typeof(XtraUserControl)))
                    {
                        (Item.Parent as XtraUserControl).SelectNextControl((Item.Parent as XtraUserControl).ActiveControl,
                            true, true, true, true);
                    }
                    else
                    {
                        // Any other parent gets a simulated Tab key sent to the active window.
                        SendKeys.Send("{TAB}");
                    }
                }
            }
            catch (Exception exp)
            {
                // A null Parent throws above and is only logged.
                Log4FenbeNor.LogError(exp.ToString());
            }
        }
    }
}
