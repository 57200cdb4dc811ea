/*
 * Holds a user's widget setup, marked for serialization and with each property flagged as a
 * user-scoped setting. It keeps lists of widget details for the main area and for the manager,
 * layout bytes, a dock manager layout string, a string-to-string theme map and a read-only flag.
 * The two lists and the map start empty through field initializers, so they are non-null until a
 * setter replaces them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace FenbeNor.ObjectFactory
{
    [Serializable()]
     public class WidgetManager
    {
        private bool _isReadOnly;
        /// <summary>
        /// Unlike the collections, the layout bytes and the dock layout string start as null.
        /// </summary>
        private byte[] _layout;
        private string _managerLayout;



        [UserScopedSetting]
        public List<WidgetDetails> ManagerWidgetDetails
        {
            get { return _managerWidgetDetails; }
            set { _managerWidgetDetails = value; }
        }
        [UserScopedSetting]
        public List<WidgetDetails> WidgetDetails
        {
            get { return _widgetDetails; }
            set { _widgetDetails = value; }
        }
        [UserScopedSetting]
        public byte[] WidgetsLayout
        {
            set { _layout = value; }
            get { return _layout; }
        }
        [UserScopedSetting]
        public string WidgetsDockManagerLayout
        {
            set { _managerLayout = value; }
            get { return _managerLayout; }
        }

        [UserScopedSetting]
        public SerializableDictionary<string, string> ThemeMap
        {
            get
            {
                return _themeMap;
            }
            set
            {
                _themeMap = value;
            }
        }
        [UserScopedSetting]
        public bool IsReadOnly
        {
            set
            {
                _isReadOnly = value;
            }
            get
            {
                return _isReadOnly;
            }
        }
      
      
        #region Variable

        List<WidgetDetails> _widgetDetails = new List<WidgetDetails>();
        List<WidgetDetails> _managerWidgetDetails = new List<WidgetDetails>();
        SerializableDictionary<string, string> _themeMap = new SerializableDictionary<string, string>();
        #endregion
    }
}
