using System.Drawing;
using System.Drawing.Imaging;

namespace FenbeNor.BaseUI.Properties
{
    /// <summary>
    /// The images of the screens. The image files are not part of the source, so each one is a
    /// blank (transparent) 16x16 bitmap, but for the signs of the OTP buttons, and the theme
    /// editor's icon a blank icon. As with
    /// generated resources, each call returns a new image.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Add_Script { get { return Blank(16, 16); } }
        internal static Bitmap AddToLibrary_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap Android { get { return Blank(16, 16); } }
        internal static Bitmap arrow_circle_double_135 { get { return Blank(16, 16); } }
        internal static Bitmap arrow_down { get { return Blank(16, 16); } }
        internal static Bitmap arrow_down_red { get { return Blank(16, 16); } }
        internal static Bitmap arrow_resize { get { return Blank(16, 16); } }
        internal static Bitmap arrow_resize_090 { get { return Blank(16, 16); } }
        internal static Bitmap arrow_up { get { return Blank(16, 16); } }
        internal static Bitmap arrow_up_green { get { return Blank(16, 16); } }
        internal static Bitmap arrowDown_red { get { return Blank(16, 16); } }
        internal static Bitmap arrowLeft_red { get { return Blank(16, 16); } }
        internal static Bitmap arrowRight_blue { get { return Blank(16, 16); } }
        internal static Bitmap arrowUp_blue { get { return Blank(16, 16); } }
        internal static Bitmap Ask { get { return Blank(16, 16); } }
        internal static Bitmap asterisk_orange { get { return Blank(16, 16); } }
        internal static Bitmap cancel { get { return Blank(16, 16); } }
        internal static Bitmap Cancelall { get { return Blank(16, 16); } }
        internal static Bitmap cart { get { return Blank(16, 16); } }
        internal static Bitmap ChangePWD { get { return Blank(16, 16); } }
        internal static Bitmap chart_curve { get { return Blank(16, 16); } }
        internal static Bitmap chart_pie_separate { get { return Blank(16, 16); } }
        internal static Bitmap check { get { return Sign("✔"); } }
        internal static Bitmap Close_16x16 { get { return Sign("✖"); } }
        internal static Bitmap Close_all { get { return Blank(16, 16); } }
        internal static Bitmap Contact_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap cross_circle_frame { get { return Blank(16, 16); } }
        internal static Bitmap db_table { get { return Blank(16, 16); } }
        internal static Bitmap delete { get { return Blank(16, 16); } }
        internal static Bitmap delete1 { get { return Blank(16, 16); } }
        internal static Bitmap delete2 { get { return Blank(16, 16); } }
        internal static Bitmap edit_not_allowed { get { return Blank(16, 16); } }
        internal static Bitmap EditTask_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap export { get { return Blank(16, 16); } }
        internal static Bitmap Facebook { get { return Blank(16, 16); } }
        internal static Bitmap fatal { get { return Blank(16, 16); } }
        internal static Bitmap Filter { get { return Blank(16, 16); } }
        internal static Bitmap fire__minus { get { return Blank(16, 16); } }
        internal static Bitmap fire__plus { get { return Blank(16, 16); } }
        internal static Bitmap GooglePlus { get { return Blank(16, 16); } }
        internal static Bitmap History { get { return Blank(16, 16); } }
        internal static Bitmap Instrument_State { get { return Blank(16, 16); } }
        internal static Bitmap list_remove { get { return Blank(16, 16); } }
        internal static Bitmap modify { get { return Blank(16, 16); } }
        internal static Bitmap NewAlbum_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap order { get { return Blank(16, 16); } }
        internal static Bitmap order1 { get { return Blank(16, 16); } }
        internal static Bitmap paper_plane__plus { get { return Blank(16, 16); } }
        internal static Bitmap Phase_Green { get { return Blank(16, 16); } }
        internal static Bitmap Phase_Red { get { return Blank(16, 16); } }
        internal static Bitmap print { get { return Blank(16, 16); } }
        internal static Bitmap Priority_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap recycle_preferences { get { return Blank(16, 16); } }
        internal static Bitmap refresh { get { return Blank(16, 16); } }
        internal static Bitmap Refresh_16x16 { get { return Sign("↻"); } }
        internal static Bitmap Research { get { return Blank(16, 16); } }
        internal static Bitmap Save_16x16 { get { return Blank(16, 16); } }
        internal static Bitmap save_accept { get { return Blank(16, 16); } }
        internal static Bitmap SquareOff { get { return Blank(16, 16); } }
        internal static Bitmap statistics { get { return Blank(16, 16); } }
        internal static Bitmap Stock_Index_Up { get { return Blank(16, 16); } }
        internal static Bitmap taskbar { get { return Blank(16, 16); } }
        internal static Bitmap Twitter { get { return Blank(16, 16); } }
        internal static Bitmap warning { get { return Blank(16, 16); } }
        internal static Bitmap wave2 { get { return Blank(16, 16); } }
        internal static Bitmap Windows8 { get { return Blank(16, 16); } }
        internal static Bitmap YoutTube { get { return Blank(16, 16); } }
        internal static Icon ThemeIcon { get { return Icon.FromHandle(Blank(16, 16).GetHicon()); } }

        /// <summary>
        /// The icons of the logon's second step (OTP) buttons, which have no caption: their sign, drawn.
        /// </summary>
        private static Bitmap Sign(string text)
        {
            Bitmap image = Blank(16, 16);
            using (Graphics graphics = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                graphics.DrawString(text, font, Brushes.Black, new RectangleF(0, 0, 16, 16), centred);
            return image;
        }

        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height, PixelFormat.Format32bppArgb);
        }
    }
}
