// Stand-in for DevExpress (DevExpress.Tutorials.Controls): written from this project's calls; not the vendor's code.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Tutorials.Controls
{
    /// <summary>A font picker: shows WinForms' FontDialog on the given font; ResultFont is the choice.</summary>
    public class XtraFontDialog : Form
    {
        public XtraFontDialog() : this(null) { }

        public XtraFontDialog(Font font)
        {
            ResultFont = font;
            Text = "Font";
        }

        public Font ResultFont { get; private set; }

        public new DialogResult ShowDialog() { return ShowDialog(null); }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            using (FontDialog dialog = new FontDialog())
            {
                if (ResultFont != null) dialog.Font = ResultFont;
                DialogResult result = owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
                if (result == DialogResult.OK) ResultFont = dialog.Font;
                DialogResult = result;
                return result;
            }
        }
    }
}
