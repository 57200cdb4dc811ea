using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    /// <summary>
    /// The About Workspace window's content: the active workspace's name and the screens it
    /// holds, as the logged-in user's WorkspacesManager records them.
    /// </summary>
    public class AboutWorkspace : XtraUserControl
    {
        private readonly LabelControl lblWorkspace = new LabelControl();
        private readonly ListBoxControl lstScreens = new ListBoxControl();

        public AboutWorkspace()
        {
            this.Size = new Size(300, 220);
            lblWorkspace.Text = "Workspace: " + CacheManager.ActiveWSName;
            lblWorkspace.Location = new Point(12, 12);
            lstScreens.Location = new Point(12, 36);
            lstScreens.Size = new Size(276, 172);
            if (CacheManager.LoggedInUser != null && CacheManager.ActiveWSName != null
                && CacheManager.WorkspacesManager.ContainsKey(CacheManager.LoggedInUser)
                && CacheManager.WorkspacesManager[CacheManager.LoggedInUser].ContainsKey(CacheManager.ActiveWSName))
            {
                foreach (WorkspaceControlsDetails control in CacheManager.WorkspacesManager[CacheManager.LoggedInUser][CacheManager.ActiveWSName].WorkspaceControls.Values)
                {
                    lstScreens.Items.Add(control.Caption);
                }
            }
            this.Controls.AddRange(new Control[] { lblWorkspace, lstScreens });
        }
    }
}
