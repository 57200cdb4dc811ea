/*
 * Builds the layout control's paint-style list with TxLayoutSkinPaintStyle in the skin slot, so
 * skinned layouts pick up the custom item painter; the other five styles are the stock DevExpress
 * ones.
 */
using DevExpress.XtraLayout;
using DevExpress.LookAndFeel;
using DevExpress.XtraLayout.Registrator;
using DevExpress.Skins;

namespace FenbeNor.BaseControls.Controls
{
    public class TxLayoutControlImplementor : LayoutControlImplementor
    {
		public TxLayoutControlImplementor(ILayoutControlOwner owner)
            : base(owner)
        {
        }

        protected override void InitializePaintStyles()
        {
            ISupportLookAndFeel lfSupport = owner.GetISupportLookAndFeel();
            // Without a look-and-feel provider, no paint styles are registered at all.
            if(lfSupport !=null)
            {
                this.PaintStyles.Add(new LayoutOffice2003PaintStyle(lfSupport));
                this.PaintStyles.Add(new LayoutWindowsXPPaintStyle(lfSupport));
                this.PaintStyles.Add(new TxLayoutSkinPaintStyle(lfSupport));
                this.PaintStyles.Add(new Style3DPaintStyle(lfSupport));
                this.PaintStyles.Add(new UltraFlatPaintStyle(lfSupport));
                this.PaintStyles.Add(new FlatPaintStyle(lfSupport));
            }
            lfSupport = null;
        }
    }
}
