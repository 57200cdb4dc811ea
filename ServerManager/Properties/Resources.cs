using System.Drawing;

namespace FenbeNor.Server.Manager.Properties
{
    /// <summary>
    /// The buttons' images. The original artwork is not part of the sources, so each is a blank
    /// placeholder of the same size.
    /// </summary>
    internal static class Resources
    {
        internal static Image delete
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Image AddToLibrary_16x16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Image list_remove
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Image check
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Image Close_16x16
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
