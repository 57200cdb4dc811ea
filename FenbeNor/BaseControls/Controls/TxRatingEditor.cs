using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using Dapfor.Net.Editors;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Grid cell painter for a stock rating: the rating (a number from 0 to 5, as text or number)
    /// is drawn as that many yellow stars followed by grey ones up to five. InitRatings loads the
    /// star images of the grid image resources. Cells are not edited.
    /// </summary>
    public class TxRatingEditor : UITypeEditorEx
    {
        private const int MAXRATING = 5;
        private Image m_StarYellow;
        private Image m_StarGrey;

        public void InitRatings()
        {
            if (CacheManager.CacheManager.GridImageResource != null)
            {
                m_StarYellow = CacheManager.CacheManager.GridImageResource.GetImage("star_yellow");
                m_StarGrey = CacheManager.CacheManager.GridImageResource.GetImage("star_grey");
            }
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            double value;
            if (e.Value == null || !double.TryParse(Convert.ToString(e.Value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return;
            }
            int rating = (int)Math.Max(0, Math.Min(MAXRATING, Math.Floor(value)));
            int size = Math.Min(e.Bounds.Height, e.Bounds.Width / MAXRATING);
            if (size <= 0)
            {
                return;
            }
            for (int i = 0; i < MAXRATING; i++)
            {
                Image star = i < rating ? m_StarYellow : m_StarGrey;
                if (star != null)
                {
                    e.Graphics.DrawImage(star, new Rectangle(e.Bounds.X + i * size, e.Bounds.Y + (e.Bounds.Height - size) / 2, size, size));
                }
            }
        }
    }
}
