/*
 * User control hosting a PDF ActiveX viewer that loads a file by name and hides the viewer's
 * toolbar; load errors are logged, not thrown.
 */
using DevExpress.XtraEditors;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    public partial class TxPdfViewer : XtraUserControl
    {
        public TxPdfViewer()
        {
            InitializeComponent();
        }

        public void LoadFile(string FileName)
        {
            try
            {
                // If loading throws, the toolbar call is skipped.
                axAcroPDFviewer.LoadFile(FileName);
                // A way to hide the toolbar within the control
                axAcroPDFviewer.setShowToolbar(false);
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
