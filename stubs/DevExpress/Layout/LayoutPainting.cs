// Stand-in for DevExpress (DevExpress.XtraLayout painting): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;
using DevExpress.XtraLayout.Painting;
using DevExpress.XtraLayout.Registrator;
using DevExpress.XtraLayout.ViewInfo;

namespace DevExpress.XtraLayout
{
    /// <summary>What a layout control gives its implementor.</summary>
    public interface ILayoutControlOwner
    {
        ISupportLookAndFeel GetISupportLookAndFeel();
    }

    /// <summary>
    /// The helper of a layout control that knows its paint styles. InitializePaintStyles fills
    /// PaintStyles when the implementor is made; the control paints with the style that matches
    /// its look and feel.
    /// </summary>
    public class LayoutControlImplementor
    {
        protected ILayoutControlOwner owner;
        private readonly PaintStyleCollection _paintStyles = new PaintStyleCollection();

        public LayoutControlImplementor(ILayoutControlOwner owner)
        {
            this.owner = owner;
            InitializePaintStyles();
        }

        public PaintStyleCollection PaintStyles { get { return _paintStyles; } }

        protected virtual void InitializePaintStyles()
        {
            ISupportLookAndFeel lookAndFeel = owner != null ? owner.GetISupportLookAndFeel() : null;
            if (lookAndFeel == null) return;
            PaintStyles.Add(new LayoutOffice2003PaintStyle(lookAndFeel));
            PaintStyles.Add(new LayoutWindowsXPPaintStyle(lookAndFeel));
            PaintStyles.Add(new LayoutSkinPaintStyle(lookAndFeel));
            PaintStyles.Add(new Style3DPaintStyle(lookAndFeel));
            PaintStyles.Add(new UltraFlatPaintStyle(lookAndFeel));
            PaintStyles.Add(new FlatPaintStyle(lookAndFeel));
        }

        /// <summary>The registered style for the look and feel in force, or null.</summary>
        internal LayoutPaintStyle GetActivePaintStyle()
        {
            ISupportLookAndFeel support = owner != null ? owner.GetISupportLookAndFeel() : null;
            UserLookAndFeel lookAndFeel = support != null && support.LookAndFeel != null ? support.LookAndFeel : UserLookAndFeel.Default;
            LookAndFeelStyle style = lookAndFeel.ActiveStyle;
            foreach (LayoutPaintStyle paintStyle in _paintStyles)
                if (paintStyle.Matches(style, lookAndFeel.ActiveLookAndFeel.UseWindowsXPTheme)) return paintStyle;
            return _paintStyles.Count > 0 ? _paintStyles[0] : null;
        }
    }
}

namespace DevExpress.XtraLayout.Registrator
{
    public class PaintStyleCollection : IEnumerable<LayoutPaintStyle>
    {
        private readonly List<LayoutPaintStyle> _list = new List<LayoutPaintStyle>();

        public int Count { get { return _list.Count; } }

        public LayoutPaintStyle this[int index] { get { return _list[index]; } }

        public void Add(LayoutPaintStyle style)
        {
            _list.Add(style);
        }

        public void Clear()
        {
            _list.Clear();
        }

        public IEnumerator<LayoutPaintStyle> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>How a layout control is painted for one look-and-feel style.</summary>
    public abstract class LayoutPaintStyle
    {
        protected LayoutPaintStyle(ISupportLookAndFeel owner)
        {
            Owner = owner;
        }

        public ISupportLookAndFeel Owner { get; private set; }

        public abstract string PaintStyleName { get; }

        internal abstract bool Matches(LookAndFeelStyle style, bool windowsXP);

        /// <summary>The painter of item backgrounds.</summary>
        internal virtual LayoutControlItemSkinPainter GetItemPainter()
        {
            return new LayoutControlItemSkinPainter();
        }
    }

    public class LayoutSkinPaintStyle : LayoutPaintStyle
    {
        public LayoutSkinPaintStyle(ISupportLookAndFeel owner) : base(owner) { }

        public override string PaintStyleName { get { return "Skin"; } }

        internal override bool Matches(LookAndFeelStyle style, bool windowsXP)
        {
            return style == LookAndFeelStyle.Skin;
        }

        public virtual LayoutControlItemSkinPainter GetControlItemSkinPainter()
        {
            return new LayoutControlItemSkinPainter();
        }

        internal override LayoutControlItemSkinPainter GetItemPainter()
        {
            return GetControlItemSkinPainter();
        }
    }

    public class LayoutOffice2003PaintStyle : LayoutPaintStyle
    {
        public LayoutOffice2003PaintStyle(ISupportLookAndFeel owner) : base(owner) { }

        public override string PaintStyleName { get { return "Office2003"; } }

        internal override bool Matches(LookAndFeelStyle style, bool windowsXP)
        {
            return style == LookAndFeelStyle.Office2003;
        }
    }

    public class LayoutWindowsXPPaintStyle : LayoutPaintStyle
    {
        public LayoutWindowsXPPaintStyle(ISupportLookAndFeel owner) : base(owner) { }

        public override string PaintStyleName { get { return "WindowsXP"; } }

        internal override bool Matches(LookAndFeelStyle style, bool windowsXP)
        {
            return windowsXP && style != LookAndFeelStyle.Skin;
        }
    }

    public class Style3DPaintStyle : LayoutPaintStyle
    {
        public Style3DPaintStyle(ISupportLookAndFeel owner) : base(owner) { }

        public override string PaintStyleName { get { return "Style3D"; } }

        internal override bool Matches(LookAndFeelStyle style, bool windowsXP)
        {
            return style == LookAndFeelStyle.Style3D;
        }
    }

    public class UltraFlatPaintStyle : LayoutPaintStyle
    {
        public UltraFlatPaintStyle(ISupportLookAndFeel owner) : base(owner) { }

        public override string PaintStyleName { get { return "UltraFlat"; } }

        internal override bool Matches(LookAndFeelStyle style, bool windowsXP)
        {
            return style == LookAndFeelStyle.UltraFlat;
        }
    }

    public class FlatPaintStyle : LayoutPaintStyle
    {
        public FlatPaintStyle(ISupportLookAndFeel owner) : base(owner) { }

        public override string PaintStyleName { get { return "Flat"; } }

        internal override bool Matches(LookAndFeelStyle style, bool windowsXP)
        {
            return style == LookAndFeelStyle.Flat;
        }
    }
}

namespace DevExpress.XtraLayout.Painting
{
    /// <summary>Paints the background of a layout item.</summary>
    public class LayoutControlItemSkinPainter
    {
        /// <summary>Fills the item with its caption back colour when one is set.</summary>
        protected virtual void DrawBackground(BaseLayoutItemViewInfo info)
        {
            LayoutControlItemViewInfo viewInfo = info as LayoutControlItemViewInfo;
            if (viewInfo == null || !viewInfo.Owner.PaintAppearanceItemCaption.Options.UseBackColor) return;
            info.Cache.FillRectangle(viewInfo.Owner.PaintAppearanceItemCaption.GetBackBrush(info.Cache), viewInfo.BoundsRelativeToControl);
        }

        internal void Draw(BaseLayoutItemViewInfo info)
        {
            DrawBackground(info);
        }
    }
}

namespace DevExpress.XtraLayout.ViewInfo
{
    /// <summary>An item as it is painted: where it is and the cache to paint with.</summary>
    public class BaseLayoutItemViewInfo
    {
        public BaseLayoutItemViewInfo(BaseLayoutItem owner, GraphicsCache cache, Rectangle bounds)
        {
            Owner = owner;
            Cache = cache;
            BoundsRelativeToControl = bounds;
            BorderInfo = new ObjectInfoArgs(cache);
            BorderInfo.Bounds = bounds;
        }

        public BaseLayoutItem Owner { get; private set; }
        public GraphicsCache Cache { get; private set; }
        public Rectangle BoundsRelativeToControl { get; private set; }
        public ObjectInfoArgs BorderInfo { get; private set; }
    }

    public class LayoutControlItemViewInfo : BaseLayoutItemViewInfo
    {
        public LayoutControlItemViewInfo(LayoutControlItem owner, GraphicsCache cache, Rectangle bounds) : base(owner, cache, bounds) { }

        public new LayoutControlItem Owner { get { return (LayoutControlItem)base.Owner; } }
    }
}
