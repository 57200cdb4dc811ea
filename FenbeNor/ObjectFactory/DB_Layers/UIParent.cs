using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTab;
using DevExpress.XtraBars;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    /// <summary>
    /// Describes how one screen is hosted: its parent container kind, the dock sides it allows,
    /// sizing, floating, and whether it may be opened more than once. Marked Serializable so the
    /// settings can be saved and restored.
    /// </summary>
    [Serializable]
    public class UIParent
    {
        /// <summary>
        /// Stores Name
        /// </summary>
        private string m_Name = null;

        /// <summary>
        /// Stores Name
        /// </summary>
        private string m_DisplayName = null;

        /// <summary>
        /// Stores If Control can be opened multiple times
        /// </summary>
        private bool m_MultipleInstance = false;

        /// <summary>
        /// Path to assembly where object should be created
        /// </summary>
        private string m_AssemblyName = null;

        /// <summary>
        /// Parent Type like - Form, Panel, DocumentManager, Tab
        /// </summary>
        private ControlParentType m_ParentType = ControlParentType.Panel;

        /// <summary>
        /// Stores if you can dock a child control to left side
        /// </summary>
        private bool m_AllowLeftDock;

        /// <summary>
        /// Stores if you can dock a child control to right side
        /// </summary>
        private bool m_AllowRightDock;

        /// <summary>
        /// Stores if you can dock a child control to top side
        /// </summary>
        private bool m_AllowTopDock;
        
        /// <summary>
        /// Stores if you can dock a child control to bottom side
        /// </summary>
        private bool m_AllowBottomDock;

        /// <summary>
        /// Stores if you can dock a child control to fill side
        /// </summary>
        private bool m_AllowFillDock;

        /// <summary>
        /// Allow Control Container to Changed Sized along with child control
        /// </summary>
        private bool m_AllowSizing;

        /// <summary>
        /// Allow Floating Control Container on Top
        /// </summary>
        private bool m_AllowFloating;
        /// <summary>
        /// Starting dock side when the container is first placed. It defaults to Bottom when a
        /// saved setting does not supply one.
        /// </summary>
        private DockingStyle m_DockingStyle = DockingStyle.Bottom;


        /// <summary>
        /// Size.Empty (0 x 0) means no size has been recorded, so callers should not treat it as a
        /// real width and height.
        /// </summary>
        private Size _containerSize=Size.Empty ;
        /// <summary>
        /// XmlIgnore leaves this size out of XML serialization, so after an XML round trip it is
        /// always Size.Empty and must be set again at runtime.
        /// </summary>
        [XmlIgnore]
        public Size ControlContainerSize
        {
            get { return _containerSize; }
            set { _containerSize = value; }
        }


        /// <summary>
        /// Applies to the container hosting the control, not to the child control itself.
        /// </summary>
        public bool AllowFloating
        {
          get { return m_AllowFloating; }
          set { m_AllowFloating = value; }
        }
        /// <summary>
        /// Allow Control Container to Changed Sized along with child control
        /// </summary>
        public bool AllowSizing
        {
          get { return m_AllowSizing; }
          set { m_AllowSizing = value; }
        }
        /// <summary>
        /// The value set here is kept even when the matching Allow*Dock flag is false. Nothing here
        /// checks the two against each other.
        /// </summary>
        public DockingStyle DockingStyle
        {
          get { return m_DockingStyle; }
          set { m_DockingStyle = value; }
        }
        /// <summary>
        /// Stores if you can dock a child control to fill side
        /// </summary>
        public bool AllowFillDock
        {
          get { return m_AllowFillDock; }
          set { m_AllowFillDock = value; }
        }
        /// <summary>
        /// Stores if you can dock a child control to bottom side
        /// </summary>
        public bool AllowBottomDock
        {
            get { return m_AllowBottomDock; }
            set { m_AllowBottomDock = value; }
        }

        /// <summary>
        /// Stores if you can dock a child control to top side
        /// </summary>
        public bool AllowTopDock
        {
            get { return m_AllowTopDock; }
            set { m_AllowTopDock = value; }
        }

        /// <summary>
        /// Stores if you can dock a child control to right side
        /// </summary>
        public bool AllowRightDock
        {
            get { return m_AllowRightDock; }
            set { m_AllowRightDock = value; }
        }

        /// <summary>
        /// Stores if you can dock a child control to left side
        /// </summary>
        public bool AllowLeftDock
        {
            get { return m_AllowLeftDock; }
            set { m_AllowLeftDock = value; }
        }

        /// <summary>
        /// Path to assembly where object should be created
        /// </summary>
        public string AssemblyName
        {
            // A null value means no assembly has been named for creating the control.
            get { return m_AssemblyName; }
            set { m_AssemblyName = value; }
        }

        /// <summary>
        /// Parent Type like - Form, Panel, DocumentManager, Tab
        /// </summary>
        public ControlParentType ParentType
        {
            // Defaults to Panel when no value is set.
            get { return m_ParentType; }
            set { m_ParentType = value; }
        }

        /// <summary>
        /// Stores if Control can be opened multiple times
        /// </summary>
        public bool MultipleInstance
        {
            // False by default, so a screen allows a single open instance unless this is turned
            // on.
            get { return m_MultipleInstance; }
            set { m_MultipleInstance = value; }
        }

        /// <summary>
        /// Stores Name
        /// </summary>
        public string DisplayName
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; }
        }

        /// <summary>
        /// Stores Name
        /// </summary>
        public string Name
        {
            // The two name fields start as null. DisplayName has no fallback to Name when it is
            // not set.
            get { return m_Name; }
            set { m_Name = value; }
        }

        
    }
}
