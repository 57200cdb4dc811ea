using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using FenbeNor.ObjectFactory;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>
        /// Backing field of IUIManager.BatchOrderUploadCompleted; bulk orders placed are handed on
        /// through it.
        /// </summary>
        private FenbeNor.ObjectFactory.BatchUploadOperationCompeled _batchOrderUploadCompleted;

        /// <summary>
        /// Opens the page of a WebPageURL.xml key (the order entry's help links) in a browser
        /// window, as the margin statement's links do.
        /// </summary>
        private void ProcessWebLink(string URLKey)
        {
            ObjStatement_MarginLinksClicked(URLKey);
        }

        /// <summary>
        /// Keys of an order entry window are handled as a web form's (WebFormKeyUp): Escape is
        /// left to its KeyPress handlers; other keys of a non-modal one are ribbon shortcuts.
        /// </summary>
        void OEForm_KeyDown(object sender, KeyEventArgs e)
        {
            WebFormKeyUp(sender, e);
        }

        /// <summary>
        /// The other-board order entry window is hidden, never closed, as OnOrderEntryClosing does
        /// for the normal one; a modification in progress is aborted first, under the same
        /// OEAbortModify rule.
        /// </summary>
        private void OnOBOrderEntryClosing()
        {
            try
            {
                if (_OBOrderEntry.InvokeRequired)
                {
                    _OBOrderEntry.Invoke(new MethodInvoker(OnOBOrderEntryClosing));
                    return;
                }
                Control MyCtrl = FenbeNor.CacheManager.CacheManager.FindControl(_OBOrderEntry, typeof(FenbeNor.BaseUI.DALVEVIK.Common.OtherBoardOrderEntry));
                if (MyCtrl != null && (MyCtrl as FenbeNor.BaseUI.DALVEVIK.Common.OtherBoardOrderEntry).IsOrderModifyMode == true)
                {
                    bool result = (MyCtrl as FenbeNor.BaseUI.DALVEVIK.Common.OtherBoardOrderEntry).AbortModification();
                    if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.OEAbortModify == true)
                    {
                        if (result == false)
                            return;
                    }
                    else
                        return;
                }
                _OBOrderEntry.Hide();
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
    }
}
