// Stand-in for Dapfor (Dapfor.Net.Theming): written from this project's calls; not the vendor's code.
using System.Drawing;
using Dapfor.Net.Ui;

namespace Dapfor.Net.Theming
{
    /// <summary>The built-in colour sets.</summary>
    public enum KnownTheme
    {
        Black,
        Office2010Black,
        VS2010
    }

    /// <summary>A named colour set; a grid takes its colours when the theme is assigned to it.</summary>
    public class Theme
    {
        public Theme(string name, Theme baseTheme)
        {
            Name = name;
            Renderers = new ThemeRenderers(baseTheme != null ? baseTheme.Renderers.GridRenderer.Appearance.Clone() : new GridRendererAppearance());
        }

        Theme(string name, Color fore, Color back, Color odd, Color even, Color captionFore, Color captionBack, Color captionEnd, Color selection)
            : this(name, null)
        {
            GridRendererAppearance a = Renderers.GridRenderer.Appearance;
            a.BackColor = back;
            a.OddRow = new Appearance(fore, odd);
            a.EvenRow = new Appearance(fore, even);
            a.ColumnNormal = new Appearance(captionFore, captionBack, true, captionEnd, GradientDirection.Vertical);
            a.RowSelectorNormal = new Appearance(captionFore, captionBack);
            a.RowSelectorPressed = new Appearance(captionFore, selection);
            a.SelectionColor = selection;
        }

        public string Name { get; private set; }
        public ThemeRenderers Renderers { get; private set; }

        public static Theme FromKnownTheme(KnownTheme theme)
        {
            switch (theme)
            {
                case KnownTheme.Black:
                    return new Theme("Black", Color.White, Color.Black, Color.Black, Color.FromArgb(20, 20, 20),
                                     Color.WhiteSmoke, Color.FromArgb(45, 45, 45), Color.FromArgb(15, 15, 15), Color.FromArgb(70, 70, 110));
                case KnownTheme.VS2010:
                    return new Theme("VS2010", Color.Black, Color.White, Color.White, Color.FromArgb(240, 244, 250),
                                     Color.Black, Color.FromArgb(219, 226, 238), Color.FromArgb(188, 199, 216), Color.FromArgb(255, 239, 187));
                default:
                    return new Theme("Office2010Black", Color.White, Color.FromArgb(29, 29, 29), Color.FromArgb(52, 52, 52), Color.FromArgb(29, 29, 29),
                                     Color.LightYellow, Color.FromArgb(104, 104, 104), Color.FromArgb(58, 58, 58), Color.FromArgb(90, 90, 140));
            }
        }

        /// <summary>Yellow text on black.</summary>
        public static Theme YellowNight
        {
            get
            {
                return new Theme("YellowNight", Color.Yellow, Color.Black, Color.Black, Color.FromArgb(16, 16, 16),
                                 Color.Yellow, Color.FromArgb(48, 48, 48), Color.Black, Color.FromArgb(80, 80, 0));
            }
        }
    }

    public class ThemeRenderers
    {
        internal ThemeRenderers(GridRendererAppearance appearance)
        {
            GridRenderer = new GridRenderer(appearance);
        }

        public GridRenderer GridRenderer { get; private set; }
    }

    public class GridRenderer
    {
        internal GridRenderer(GridRendererAppearance appearance)
        {
            Appearance = appearance;
        }

        public GridRendererAppearance Appearance { get; private set; }
    }

    /// <summary>The grid colours of a theme.</summary>
    public class GridRendererAppearance
    {
        public GridRendererAppearance()
        {
            OddRow = new Appearance(SystemColors.WindowText, SystemColors.Window);
            EvenRow = new Appearance(SystemColors.WindowText, SystemColors.Window);
            ColumnNormal = new Appearance(SystemColors.ControlText, SystemColors.Control);
            RowSelectorNormal = new Appearance(SystemColors.ControlText, SystemColors.Control);
            RowSelectorPressed = new Appearance(SystemColors.HighlightText, SystemColors.Highlight);
            SelectionColor = SystemColors.Highlight;
            BackColor = SystemColors.Window;
        }

        public Appearance OddRow { get; set; }
        public Appearance EvenRow { get; set; }
        public Appearance ColumnNormal { get; set; }
        public Appearance RowSelectorNormal { get; set; }
        public Appearance RowSelectorPressed { get; set; }
        public Color SelectionColor { get; set; }
        public Color BackColor { get; set; }

        internal GridRendererAppearance Clone()
        {
            return new GridRendererAppearance
            {
                OddRow = OddRow != null ? OddRow.Clone() : null,
                EvenRow = EvenRow != null ? EvenRow.Clone() : null,
                ColumnNormal = ColumnNormal != null ? ColumnNormal.Clone() : null,
                RowSelectorNormal = RowSelectorNormal != null ? RowSelectorNormal.Clone() : null,
                RowSelectorPressed = RowSelectorPressed != null ? RowSelectorPressed.Clone() : null,
                SelectionColor = SelectionColor,
                BackColor = BackColor
            };
        }
    }
}
