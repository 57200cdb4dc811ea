using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.CacheManager;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    /// <summary>
    /// The About window's content: the application's title and the version of the running
    /// program.
    /// </summary>
    public class About : XtraUserControl
    {
        private readonly LabelControl lblTitle = new LabelControl();
        private readonly LabelControl lblVersion = new LabelControl();

        public About()
        {
            this.Size = new Size(300, 90);
            lblTitle.Text = AppConstants.AppTitle;
            lblTitle.Location = new Point(12, 15);
            lblVersion.Text = "Version " + Application.ProductVersion;
            lblVersion.Location = new Point(12, 45);
            this.Controls.AddRange(new Control[] { lblTitle, lblVersion });
        }
    }
}
