using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;

#pragma warning disable 1591

namespace FenbeNor.BaseControls.Controls
{
    [ToolboxBitmap(typeof(DevExpress.XtraTab.XtraTabControl))]
    public partial class TxTabControl : XtraTabControl
    {
        #region [ Constructor ]
        /// <summary>
        /// Constructor for the TabControl
        /// </summary>
        public TxTabControl()
        {
            this.Padding = new System.Windows.Forms.Padding(0);
        }
    }
        #endregion
}
#pragma warning restore 1591
