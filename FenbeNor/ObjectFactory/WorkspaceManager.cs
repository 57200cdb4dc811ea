/*
 * Describes a saved workspace for XML serialization: its name, a default flag, the file names for
 * the workspace and the dock layout, and a dictionary of control details keyed by string. IsLoaded
 * is marked XmlIgnore, so it is never written and reads false after deserialization.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace FenbeNor.ObjectFactory
{
    [Serializable]
    public class WorkspaceManager
    {
        /// <summary>
        /// Created with the instance, so callers can add entries without first assigning the
        /// property.
        /// </summary>
        private SerializableDictionary<string, WorkspaceControlsDetails> _workspaceControls = new SerializableDictionary<string, WorkspaceControlsDetails>();       
        
        private bool _isLoaded = false;
        public bool IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }

        public SerializableDictionary<string, WorkspaceControlsDetails> WorkspaceControls
        {
            get { return _workspaceControls; }
            set { _workspaceControls = value; }
        }

        [XmlIgnore]
        public bool IsLoaded
        {
            get { return _isLoaded; }
            set { _isLoaded = value; }
        }

        private string _name;

       
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _workspaceFileName;

       
        public string WorkspaceFileName
        {
            get { return _workspaceFileName; }
            set { _workspaceFileName = value; }
        }

        private string _dockManagerFileName;

        
        public string DockManagerFileName
        {
            get { return _dockManagerFileName; }
            set { _dockManagerFileName = value; }
        }

        private bool _isDefault;

        

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances when
        /// reading a workspace back.
        /// </summary>
        public WorkspaceManager()
        {
        }
    }
}
