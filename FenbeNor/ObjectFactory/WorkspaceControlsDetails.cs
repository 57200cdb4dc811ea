/*
 * Serializable record of seven strings whose names point to a control, its caption, its assembly
 * and its grid, marketwatch and UI layout files; it only stores the values and does no lookup,
 * loading or validation.
 */
using System;

namespace FenbeNor.ObjectFactory
{
    [Serializable]
    public class WorkspaceControlsDetails
    {
        /// <summary>
        /// All fields start null and the setters accept any value, including null or empty, so
        /// nothing here guarantees a usable file or type name.
        /// </summary>
        private string _name;
        private string _caption;
        private string _gridLayoutFile;
        private string _marketwatchFile;
        private string _uiLayoutFile;
        private string _assemblyName;
        private string _controlName;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        public string GridLayoutFile
        {
            get { return _gridLayoutFile; }
            set { _gridLayoutFile = value; }
        }

        public string MarketwatchFile
        {
            get { return _marketwatchFile; }
            set { _marketwatchFile = value; }
        }

        public string UILayoutFile
        {
            get { return _uiLayoutFile; }
            set { _uiLayoutFile = value; }
        }

        public string AssemblyName
        {
            get { return _assemblyName; }
            set { _assemblyName = value; }
        }

        public string ControlName
        {
            get { return _controlName; }
            set { _controlName = value; }
        }

        
    }
}
