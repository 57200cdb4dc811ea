// Stand-in for DevExpress (DevExpress.Utils.Drawing): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    /// <summary>Wraps a Graphics for custom-draw handlers and painters; keeps one solid brush per colour.</summary>
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
        private GraphicsClip clipInfo;

        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public GraphicsCache(System.Windows.Forms.PaintEventArgs e) : this(e.Graphics) { }

        public Graphics Graphics { get; private set; }

        public GraphicsClip ClipInfo { get { return clipInfo ?? (clipInfo = new GraphicsClip(this)); } }

        public SolidBrush GetSolidBrush(Color color)
        {
            SolidBrush b;
            if (!brushes.TryGetValue(color, out b)) brushes[color] = b = new SolidBrush(color);
            return b;
        }

        public void FillRectangle(Brush brush, Rectangle rect) { Graphics.FillRectangle(brush, rect); }
        public void FillRectangle(Brush brush, RectangleF rect) { Graphics.FillRectangle(brush, rect); }
        public void FillRectangle(Color color, Rectangle rect) { Graphics.FillRectangle(GetSolidBrush(color), rect); }
        public void DrawRectangle(Pen pen, Rectangle rect) { Graphics.DrawRectangle(pen, rect); }
        public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format) { Graphics.DrawString(text, font, brush, rect, format); }

        public void Dispose()
        {
            foreach (SolidBrush b in brushes.Values) b.Dispose();
            brushes.Clear();
        }
    }

    /// <summary>The clip region of a GraphicsCache.</summary>
    public class GraphicsClip
    {
        private readonly GraphicsCache cache;
        private readonly Stack<Region> saved = new Stack<Region>();

        internal GraphicsClip(GraphicsCache cache) { this.cache = cache; }

        public void SetClip(Rectangle rect) { cache.Graphics.SetClip(rect); }
        public void SaveClip() { saved.Push(cache.Graphics.Clip); }
        public void RestoreClip() { if (saved.Count > 0) cache.Graphics.Clip = saved.Pop(); else cache.Graphics.ResetClip(); }
    }

    /// <summary>What a painter draws: the bounds, the cache and the state of an element.</summary>
    public class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }
        public ObjectInfoArgs(GraphicsCache cache) { Cache = cache; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics { get { return Cache != null ? Cache.Graphics : null; } }
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
    }

    [Flags]
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }
}
