using System.Drawing;

namespace FenbeNor.RestoreApplication.Properties
{
    /// <summary>
    /// The window's icon and button images. The original artwork is not part of the sources,
    /// so each is a blank placeholder of the same size.
    /// </summary>
    internal static class Resources
    {
        internal static Icon dws
        {
            get { return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("FenbeNor.RestoreApplication.dws.ico")); }
        }

        internal static Image refresh
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Image cross_circle_frame
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
