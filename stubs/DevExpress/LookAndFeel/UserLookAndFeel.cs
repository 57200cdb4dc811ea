// Stand-in for DevExpress (DevExpress.LookAndFeel): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>
    /// The skin settings of a control, or the application's (Default). Skins are not drawn in this
    /// stand-in: the values are kept, and StyleChanged tells the listeners when they change.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UserLookAndFeel
    {
        private static UserLookAndFeel defaultLookAndFeel;
        private string skinName = "DevExpress Style";
        private LookAndFeelStyle style = LookAndFeelStyle.Skin;
        private bool useDefaultLookAndFeel = true;
        private bool useWindowsXPTheme;

        public UserLookAndFeel(object owner)
        {
            Owner = owner;
        }

        public static UserLookAndFeel Default
        {
            get { return defaultLookAndFeel ?? (defaultLookAndFeel = new UserLookAndFeel(null)); }
        }

        public object Owner { get; private set; }

        public event EventHandler StyleChanged;

        public string SkinName { get { return skinName; } set { if (skinName != value) { skinName = value; OnStyleChanged(); } } }

        public LookAndFeelStyle Style { get { return style; } set { if (style != value) { style = value; OnStyleChanged(); } } }

        public bool UseDefaultLookAndFeel { get { return useDefaultLookAndFeel; } set { if (useDefaultLookAndFeel != value) { useDefaultLookAndFeel = value; OnStyleChanged(); } } }

        public bool UseWindowsXPTheme { get { return useWindowsXPTheme; } set { if (useWindowsXPTheme != value) { useWindowsXPTheme = value; OnStyleChanged(); } } }

        /// <summary>The look and feel in force: the application's while UseDefaultLookAndFeel is on.</summary>
        public UserLookAndFeel ActiveLookAndFeel
        {
            get { return useDefaultLookAndFeel && this != Default ? Default : this; }
        }

        public string ActiveSkinName { get { return ActiveLookAndFeel.skinName; } }

        public LookAndFeelStyle ActiveStyle { get { return ActiveLookAndFeel.style; } }

        public void SetSkinStyle(string skinName)
        {
            this.skinName = skinName;
            style = LookAndFeelStyle.Skin;
            useDefaultLookAndFeel = false;
            OnStyleChanged();
        }

        public void SetDefaultStyle()
        {
            useDefaultLookAndFeel = true;
            OnStyleChanged();
        }

        public void Assign(UserLookAndFeel source)
        {
            if (source == null) return;
            skinName = source.skinName; style = source.style;
            useDefaultLookAndFeel = source.useDefaultLookAndFeel; useWindowsXPTheme = source.useWindowsXPTheme;
            OnStyleChanged();
        }

        protected virtual void OnStyleChanged()
        {
            EventHandler h = StyleChanged;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    /// <summary>A control that has a look and feel of its own.</summary>
    public interface ISupportLookAndFeel
    {
        bool IgnoreChildren { get; }
        UserLookAndFeel LookAndFeel { get; }
    }
}

namespace DevExpress.Skins
{
    /// <summary>Skin registration; skins are not drawn in this stand-in.</summary>
    public static class SkinManager
    {
        public static bool AllowFormSkins { get; private set; }
        public static void EnableFormSkins() { AllowFormSkins = true; }
        public static void DisableFormSkins() { AllowFormSkins = false; }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>The extra skin set; registering only records that it was asked for.</summary>
    public static class BonusSkins
    {
        public static bool Registered { get; private set; }
        public static void Register() { Registered = true; }
    }
}
