using System.Drawing;

namespace FenbeNor.SmartUpdator.Properties
{
    /// <summary>
    /// The update window's header image. The original artwork is not part of the sources, so it
    /// is a plain band of the same size, dark enough for the white version labels on it.
    /// </summary>
    internal static class Resources
    {
        internal static Image verBg
        {
            get
            {
                Bitmap image = new Bitmap(422, 68);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    graphics.Clear(Color.SteelBlue);
                }
                return image;
            }
        }
    }
}
