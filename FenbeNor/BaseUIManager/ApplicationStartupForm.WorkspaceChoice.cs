using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>
        /// A workspace picked in the ribbon's workspace list becomes the active workspace. Values
        /// the code itself puts in the list (AddWSLText, SetWSLText, under IsWSLModify) are not a
        /// choice and are ignored.
        /// </summary>
        private void riCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (IsWSLModify)
                {
                    return;
                }

                BaseEdit edit = sender as BaseEdit;
                object value = edit != null ? edit.EditValue : _wsListItem.EditValue;
                if (value != null)
                {
                    WorkSpaceFound(value.ToString());
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }

    /// <summary>
    /// The names under which the strategy screens are registered in a workspace and looked up
    /// among its panels.
    /// </summary>
    internal enum WorkspaceControlName
    {
        STRATEGYPAYOFF,
        TrackStrategy,
        StrategyOrderBook
    }
}
