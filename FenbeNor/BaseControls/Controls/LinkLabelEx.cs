using System.Drawing;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Picture link: a LinkLabel that shows an image (the logon screen's social and research
    /// links) in the size the designer gives it, and starts its Link on click.
    /// </summary>
    public class LinkLabelEx : LinkLabel
    {
        public LinkLabelEx()
        {
            this.AutoSizeMode = LabelAutoSizeMode.None;
        }

        public Image Image
        {
            get { return this.Appearance.Image; }
            set { this.Appearance.Image = value; }
        }
    }
}
