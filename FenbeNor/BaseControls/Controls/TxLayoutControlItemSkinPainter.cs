/*
 * Replaces the skinned background of layout control items with a plain fill. Both the item's
 * bounds and its border bounds are painted with the caption appearance's back brush, so items take
 * the caption background colour.
 */
using System.Drawing;
using DevExpress.XtraLayout.ViewInfo;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraLayout;
using System.Windows.Forms;
using DevExpress.XtraLayout.Painting;

namespace FenbeNor.BaseControls.Controls
{
    public class TxLayoutControlItemSkinPainter : LayoutControlItemSkinPainter
    {
        protected override void DrawBackground(BaseLayoutItemViewInfo info)
        {
            LayoutControlItemViewInfo viewInfo = info as LayoutControlItemViewInfo;
            Brush sb = viewInfo.Owner.PaintAppearanceItemCaption.GetBackBrush(info.Cache);
            info.Cache.FillRectangle(sb, viewInfo.BoundsRelativeToControl);
            info.Cache.FillRectangle(sb, viewInfo.BorderInfo.Bounds);
        }
    }
}
