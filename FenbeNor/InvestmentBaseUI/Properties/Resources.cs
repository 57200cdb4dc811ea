using System.Drawing;
using System.Drawing.Imaging;

namespace FenbeNor.InvestmentBaseUI.Properties
{
    /// <summary>
    /// The images of the IPO and mutual fund screens. The image files are not part of the source,
    /// so each one is a plain 16x16 mark drawn here: the refresh, export and history buttons of
    /// the book headers and the cancel and modify marks of the order book rows. As with generated
    /// resources, each call returns a new bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap refresh { get { return Mark(Color.Green, 12, 4, 4, 4, 4, 12, 12, 12, 12, 8); } }
        internal static Bitmap export { get { return Mark(Color.SteelBlue, 3, 8, 12, 8, 8, 4, 12, 8, 8, 12); } }
        internal static Bitmap paper_plane__pencil { get { return Mark(Color.DarkOrange, 3, 12, 12, 3, 3, 3); } }
        internal static Bitmap delete { get { return Mark(Color.Red, 3, 3, 12, 12, 12, 3, 3, 12); } }
        internal static Bitmap EditTask_16x16 { get { return Mark(Color.RoyalBlue, 3, 13, 13, 3, 13, 13, 3, 13); } }

        /// <summary>
        /// A transparent bitmap with a line of the colour through the points (x1, y1, x2, y2, ...).
        /// </summary>
        private static Bitmap Mark(Color Colour, params int[] Points)
        {
            Bitmap mark = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
            Point[] line = new Point[Points.Length / 2];
            for (int i = 0; i < line.Length; i++)
                line[i] = new Point(Points[2 * i], Points[2 * i + 1]);
            using (Graphics graphics = Graphics.FromImage(mark))
            using (Pen pen = new Pen(Colour, 2))
                graphics.DrawLines(pen, line);
            return mark;
        }
    }
}
