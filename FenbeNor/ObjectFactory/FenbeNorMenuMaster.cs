using System;
using System.ComponentModel;


namespace FenbeNor.ObjectFactory
{
    #region FenbeNorMenuMaster
    /// <summary>
    /// One menu, ribbon or toolbar entry of MenuMaster.xml (TxMenuMaster, MenuMasterHelper). Each
    /// property backed by a field raises PropertyChanged on every assignment, so bound views
    /// update. Same record as FenbeNor.Graph.Utilities.MenuMaster, typed with this namespace's
    /// MenuTypes and with the Enable and QuickAccessMenuIndex settings of the main menu.
    /// </summary>
    [Serializable]
    public class FenbeNorMenuMaster : INotifyPropertyChanged
    {
        #region Private Members
        private string m_SNo;
        private string m_Name;
        private string m_Text;
        private string m_Decription;
        private string m_Parent;
        private string m_Shortcut;
        /// <summary>
        /// Image indices start at -1, meaning no image, until an entry assigns one.
        /// </summary>
        private int m_ImageIndex = -1;
        private int m_LargeImageIndex = -1;
        private int m_ImageIndexDisabled = -1;
        private int m_LargeImageIndexDisabled = -1;
        /// <summary>
        /// Entries are visible unless set otherwise.
        /// </summary>
        private bool m_Visible = true;
        private bool m_PageBeginGrp;
        private string m_FunctionName;
        private MenuTypes m_MenuType;
        private object m_Item;
        private string m_MenuID;
        private bool m_Enable = true;
        private int m_QuickAccessMenuIndex = -1;
        #endregion

        #region Public memebers

        /// <summary>
        /// String members stay null until assigned.
        /// </summary>
        public string SNo
        {
            get { return m_SNo; }
            set
            {
                m_SNo = value;
                Notify("SNo");
            }
        }
        public string Name
        {
            get { return m_Name; }
            set
            {
                m_Name = value;
                Notify("Name");
            }
        }

        public int ImageIndex
        {
            get { return m_ImageIndex; }
            set
            {
                m_ImageIndex = value;
                Notify("ImageIndex");
            }
        }
        public int LargeImageIndex
        {
            get { return m_LargeImageIndex; }
            set
            {
                m_LargeImageIndex = value;
                Notify("LargeImageIndex");
            }
        }

        public int ImageIndexDisabled
        {
            get { return m_ImageIndexDisabled; }
            set
            {
                m_ImageIndexDisabled = value;
                Notify("ImageIndexDisabled");
            }
        }
        public int LargeImageIndexDisabled
        {
            get { return m_LargeImageIndexDisabled; }
            set
            {
                m_LargeImageIndexDisabled = value;
                Notify("LargeImageIndexDisabled");
            }
        }

        public string Decription
        {
            get { return m_Decription; }
            set
            {
                m_Decription = value;
                Notify("Decription");
            }
        }
        public string Shortcut
        {
            get { return m_Shortcut; }
            set
            {
                m_Shortcut = value;
                Notify("Shortcut");
            }
        }
        public bool Visible
        {
            get { return m_Visible; }
            set
            {

                m_Visible = value;
                Notify("Visible");
            }
        }
        public bool PageBeginGrp
        { 
            get { return m_PageBeginGrp; }
            set
            {
                m_PageBeginGrp = value;
                Notify("PageBeginGrp");
            }
        }
        public string FunctionName
        {
            get { return m_FunctionName; }
            set
            {
                m_FunctionName = value;
                Notify("FunctionName");
            }
        }
        public MenuTypes MenuType
        {
            get { return m_MenuType; }
            set
            {
                m_MenuType = value;
                Notify("MenuType");
            }
        }
        public string ParentMenuID
        {
            get { return m_Parent; }
            set
            {
                m_Parent = value;
                Notify("ParentMenuID");
            }
        }
        /// <summary>
        /// Holds a runtime object of any type; XmlIgnore keeps it out of XML serialization, which
        /// fails on types it was not told about.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object Item
        {
            get { return m_Item; }
            set
            {
                m_Item = value;
                Notify("Item");
            }
        }

        public string Text
        {
            get { return m_Text; }
            set
            {
                m_Text = value;
                Notify("Text");
            }
        }
        public string MenuID
        {
            get { return m_MenuID; }
            set
            {
                m_MenuID = value;
                Notify("MenuID");
            }
        }
        /// <summary>
        /// Auto-property: unlike the others, assigning it raises no PropertyChanged.
        /// </summary>
        public string DisplayString { get; set; }

        public bool Enable
        {
            get { return m_Enable; }
            set
            {
                m_Enable = value;
                Notify("Enable");
            }
        }

        /// <summary>
        /// Position of the entry in the quick access toolbar; -1 keeps it out.
        /// </summary>
        public int QuickAccessMenuIndex
        {
            get { return m_QuickAccessMenuIndex; }
            set
            {
                m_QuickAccessMenuIndex = value;
                Notify("QuickAccessMenuIndex");
            }
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name; without subscribers nothing happens.
        /// Listeners identify the changed property only by this string.
        /// </summary>
        private void Notify(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
    #endregion
}
