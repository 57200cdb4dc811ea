/*
 * Holds one keyboard shortcut entry as five string properties: options, shortcut, menu name, menu
 * key and default shortcut. The Field attribute from Dapfor.Net.Data names the field under which
 * each property is exposed. Each setter raises PropertyChanged after storing its value.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    public class Shortcuts : INotifyPropertyChanged
    {
        private string _options;
        [Field("Options")]
        public string Options
        {
            get { return _options; }
            set { _options = value; Notify("Options"); }
        }


        private string _shortcut;
        [Field("Shortcut")]
        public string Shortcut
        {
            get { return _shortcut; }
            set { _shortcut = value; Notify("Shortcut"); }
        }


        private string _menuName;
        [Field("MenuName")]
        public string MenuName
        {
            get { return _menuName; }
            set { _menuName = value; Notify("MenuName"); }
        }

        private string _menuKey;
        [Field("MenuKey")]
        public string MenuKey
        {
            get { return _menuKey; }
            set { _menuKey = value; Notify("MenuKey"); }
        }

        private string _shortcutDefault;
        [Field("ShortcutDefault")]
        public string ShortcutDefault
        {
            get { return _shortcutDefault; }
            set { _shortcutDefault = value; Notify("ShortcutDefault"); }
        }
        /// <summary>
        /// The field: target puts NonSerialized on the event's backing delegate field, so
        /// subscribers are not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Sends the given name to subscribers. It is a no-op when none are attached, and each name
        /// string must match its property name.
        /// </summary>
        private void Notify(string Name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(Name));
            }
        }
    }
}
