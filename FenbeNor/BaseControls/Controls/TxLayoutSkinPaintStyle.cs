/*
 * A layout skin paint style whose only change is to hand out TxLayoutControlItemSkinPainter,
 * creating a new painter on every request.
 */
using DevExpress.XtraLayout.Registrator;
using DevExpress.LookAndFeel;
using DevExpress.XtraLayout.Painting;
using DevExpress.Skins;

namespace FenbeNor.BaseControls.Controls
{
    public class TxLayoutSkinPaintStyle : LayoutSkinPaintStyle
    {
		public TxLayoutSkinPaintStyle(ISupportLookAndFeel lookAndFeelOwner)
            : base(lookAndFeelOwner)
        {
        }

        public override LayoutControlItemSkinPainter GetControlItemSkinPainter()
        {
            return new TxLayoutControlItemSkinPainter();
        }
    }

}
