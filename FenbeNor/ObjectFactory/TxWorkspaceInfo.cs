/*
 * Records, for one workspace entry, a panel name, a control name, the control's type and assembly
 * and a short assembly name as strings, display text, and an active flag. The Serializable
 * attribute lets serializers that honor it include all of these private fields, and every property
 * is a plain get/set with no checks.
 */
using System;

namespace FenbeNor.ObjectFactory
{
    [Serializable]
    public class TxWorkspaceInfo
    {
        private string m_PanelName;
        private string m_ControlName;
        private string m_ControlType;
        private string m_ControlAssemply;
        private string m_AsmShortName;
        private string m_DisplayText;
        /// <summary>
        /// Defaults to true, so a new instance counts as active until IsActive is set to false.
        /// </summary>
        private bool m_IsActive = true;

        public string PanelName
        {
            get { return m_PanelName; }
            set { m_PanelName = value; }
        }

        public string ControlName
        {
            get { return m_ControlName; }
            set { m_ControlName = value; }
        }

        public string ControlType
        {
            get { return m_ControlType; }
            set { m_ControlType = value; }
        }

        public string ControlAssemply
        {
            get { return m_ControlAssemply; }
            set { m_ControlAssemply = value; }
        }

        public string AsmShortName
        {
            get { return m_AsmShortName; }
            set { m_AsmShortName = value; }
        }

        public string DisplayText
        {
            get { return m_DisplayText; }
            set { m_DisplayText = value; }
        }
        public bool IsActive
        {
            get { return m_IsActive; }
            set { m_IsActive = value; }
        }
    }
}
