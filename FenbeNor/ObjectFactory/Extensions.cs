using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Threading extensions and general extensions
    /// </summary>
    public static class Extensions
    {
        #region Thread Safe methods

        /// <summary>
        /// Enable or disable a control in a thread safe way
        /// </summary>
        /// <param name="Item">Control to update</param>
        /// <param name="State">Enable/disable state</param>
        public static void ThreadSafeEnableDisable(this Control Item, bool State)
        {
            try
            {
                if (Item != null)
                {
                    // Invoke blocks until the UI thread has applied the change; any exception,
                    // such as one from a disposed control, is swallowed.
                    if (Item.InvokeRequired)
                        Item.Invoke((MethodInvoker)delegate { Item.Enabled = State; });
                    else
                        Item.Enabled = State;
                }
            }
            catch { }
        }

        /// <summary>
        /// Set text in a thread safe manner
        /// </summary>
        /// <param name="Item">Control to update</param>
        /// <param name="Text">Text to set</param>
        public static void ThreadSafeSetText(this Control Item, string Text)
        {
            try
            {
                if (Item != null)
                {
                    if (Item.InvokeRequired)
                        Item.Invoke((MethodInvoker)delegate { Item.Text = Text; });
                    else
                        Item.Text = Text;
                }
            }
            catch { }
        }

        #endregion

        #region Parsing methods

        /// <summary>
        /// Compose a structure from a blob of bytes
        /// </summary>
        /// <typeparam name="T">Type of Structure</typeparam>
        /// <param name="stream">Input Stream</param>
        /// <returns>The desired structure</returns>
        public static T ReadStruct<T>(this System.IO.Stream stream)
            where T : struct
        {
            // The buffer is sized to the marshalled size of T, and the stream advances by the
            // bytes actually read.
            var sz = Marshal.SizeOf(typeof(T));
            var buffer = new byte[sz];
            int read = 0;
            while (read < sz)
            {
                int n = stream.Read(buffer, read, sz - read);
                if (n <= 0)
                    break;
                read += n;
            }
            // Pinning stops the buffer from moving while PtrToStructure copies from its address.
            GCHandle pinnedPacket = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            var structure = (T)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(T));
            pinnedPacket.Free();
            return structure;
        }

        /// <summary>
        /// The class matches anything outside space through tilde; "*" lets runs be removed in one
        /// match, e.g. "Nifty\t50" becomes "Nifty50".
        /// </summary>
        static string pattern = "[^ -~]*";
        static Regex reg_exp = new Regex(pattern, RegexOptions.Compiled);

        /// <summary>
        /// Trims all unicode characters from the string to produce an ASCII printable string
        /// </summary>
        /// <param name="value">The string</param>
        /// <returns>Applied output</returns> 
        public static string TrimNonAscii(this string value)
        {
            // Null input gives an empty string, so callers never receive null.
            if (value == null)
                return string.Empty;
            
            return reg_exp.Replace(value, "");
        }

        /// <summary>
        /// Parse a string to given enum value
        /// </summary>
        /// <typeparam name="T">The type of enum</typeparam>
        /// <param name="value">The string value</param>
        /// <returns>The enum value</returns>
        public static T ParseEnum<T>(this string value)
        {
            // Returned when parsing fails, for example on null or an unknown name; for an enum
            // this is the member with value zero.
            T _ret = default(T);

            try
            {
                // Names match without regard to case; Enum.Parse also accepts numeric text.
                _ret = (T)Enum.Parse(typeof(T), value, true);
            }
            catch { }

            return _ret;
        }

        /// <summary>
        /// Retrieve a custom string value attribute associated with the enum
        /// </summary>
        /// <param name="value">The enumerable</param>
        /// <returns>The string value</returns>
        public static string GetEnumStringValue(this Enum value)
        {
            string _ret = null;
            try
            {
                // These are locals, private to each call to this method.
                System.Type type = value.GetType();
                FieldInfo fi = type.GetField(value.ToString());
                if (fi != null)
                {
                    StringValueAttribute[] attrs = fi.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
                    // Only the first StringValue attribute on the member is used.
                    if (attrs != null && attrs.Length > 0)
                    {
                        _ret = attrs[0].Value;
                    }
                }
            }
            catch { }
            return _ret;
        }

        /// <summary>
        /// Places the child form centered on the parent form
        /// </summary>
        /// <param name="Parent">Parent form</param>
        /// <param name="Child">Child form</param>
        public static void CenterToForm(this Form Parent, Form Child)
        {
            // Worked example: parent 800x600 and child 200x200 give x = 400 - 100 = 300 and y =
            // 300 - 160 = 140. Dividing by 1.25 places the child above true centre, and Abs keeps
            // both coordinates non-negative.
            if ((Parent != null) && (Child != null))
                Child.Location = new Point(
                    Math.Abs(Parent.Width / 2 - Child.Width / 2),
                    Math.Abs(Parent.Height / 2 - (int)((float)Child.Height / 1.25f)));
        }

        #endregion

        #region Forms methods

        /// <summary>
        /// Centers the form to the screen
        /// </summary>
        public static void CenterToScreen(this Form Item)
        {
            // Worked example: a 1920x1040 working area and a 400x300 form give a location of (760,
            // 370).
            Item.Location = new Point(
                Math.Abs(Screen.PrimaryScreen.WorkingArea.Width / 2 - Item.Width / 2),
                Math.Abs(Screen.PrimaryScreen.WorkingArea.Height / 2 - Item.Height / 2));
        }

        #endregion
        
    }
}
