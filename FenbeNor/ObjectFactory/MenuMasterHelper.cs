/*
 * Collects menu items into one list per menu type and hands back filtered views of one list. A
 * view is either a dictionary keyed by MenuID or a BindingList. Items whose Visible flag is true
 * count as active and the rest as inactive. Adding upper-cases the menu type, but both query
 * methods look the key up exactly as given. Callers must therefore pass the upper-case form to
 * find anything that was added here.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace FenbeNor.ObjectFactory
{

    /// <summary>
    /// Groups menu items by menu type; the key is the upper-cased menu type as given to
    /// AddUIFenbeNorMenuMasterToList.
    /// </summary>
    [System.Serializable]
    public class MenuMasterHelper :Perst.Persistent
    {
        /// <summary>
        /// Menu type to the items added under it, in the order they were added.
        /// </summary>
        Dictionary<string, List<FenbeNorMenuMaster>> m_UIMenuMaster;

        public MenuMasterHelper()
        {
            m_UIMenuMaster = new Dictionary<string, List<FenbeNorMenuMaster>>();
        }
        string m_KeyField;
        public string KeyField
        {
            get { return m_KeyField; }
            set { m_KeyField = value; }
        }

        /// <summary>
        /// For example, adding under "main" and then under "Main" puts both items in one list
        /// stored under "MAIN". The same item can be added twice. A null MenuType makes ToUpper
        /// throw before anything is stored.
        /// </summary>
        public void AddUIFenbeNorMenuMasterToList(string MenuType,FenbeNorMenuMaster Item)
        {
            List<FenbeNorMenuMaster> lstMenuMaster = null;
            if (m_UIMenuMaster.ContainsKey(MenuType.ToUpper()) == true)
            {
                lstMenuMaster = m_UIMenuMaster[MenuType.ToUpper()];
                lstMenuMaster.Add(Item);
                return;
            }
            lstMenuMaster = new List<FenbeNorMenuMaster>();
            lstMenuMaster.Add(Item);
            m_UIMenuMaster.Add(MenuType.ToUpper(), lstMenuMaster);
            return;
        }
        public Dictionary<string, List<FenbeNorMenuMaster>> UIFenbeNorMenuMaster
        {
            get { return m_UIMenuMaster; }
            // The setter swaps in the whole map. Keys in a map supplied this way are not
            // upper-cased, so they are matched only as they were written.
            set { m_UIMenuMaster = value; }
        }


        /// <summary>
        /// Gives null when the key is absent (the match is case-sensitive) and when Status is none
        /// of the three handled values. It also gives null on any exception inside the try, because
        /// the empty catch swallows it. One case is a list in which two items share a MenuID:
        /// ToDictionary throws, so the caller gets null rather than a partial dictionary.
        /// </summary>
        public Dictionary<string, FenbeNorMenuMaster> MenuMasterDictionary(string MenuType, ActiveEnums Status = ActiveEnums.Active)
        {
            Dictionary<string, FenbeNorMenuMaster> lReturnDict = null;
            List<FenbeNorMenuMaster> lReComputeList = null;
            try
            {
                // A null MenuType throws here, but the exception is caught and the method returns
                // null.
                if (m_UIMenuMaster.ContainsKey(MenuType) == true)
                {
                    lReComputeList = m_UIMenuMaster[MenuType];
                    switch (Status)
                    {
                        case ActiveEnums.All:
                            {
                                lReturnDict = lReComputeList.ToDictionary(op => op.MenuID, op => op);
                                break;
                            }
                        case ActiveEnums.Active:
                            {
                                lReturnDict = lReComputeList.Where(ObjSelect => ObjSelect.Visible == true).ToDictionary
                                                (op => op.MenuID, op => op);
                                break;
                            }
                        case ActiveEnums.InActive:
                            {
                                lReturnDict = lReComputeList.Where(ObjSelect => ObjSelect.Visible == false).ToDictionary
                                               (op => op.MenuID, op => op);
                                break;
                            }

                    }

                }
            }
            catch
            {
            }
            return lReturnDict;
        }
        /// <summary>
        /// Return the FenbeNorMenuMaster
        /// </summary>

        public BindingList<FenbeNorMenuMaster> MenuMasterItemBindingList(string MenuType, ActiveEnums Status = ActiveEnums.Active)
        {
            // Unlike MenuMasterDictionary there is no try/catch, so a null MenuType throws to the
            // caller. Items that share a MenuID are all kept. An absent key gives null, not an
            // empty list.
            BindingList<FenbeNorMenuMaster> lReturnBinding = null;
            List<FenbeNorMenuMaster> lReComputeList = null;
            if (m_UIMenuMaster.ContainsKey(MenuType) == true)
            {
                lReComputeList = m_UIMenuMaster[MenuType];
                switch (Status)
                {
                    case ActiveEnums.All:
                        {
                            // ToList copies the stored list, so adding to or removing from the
                            // returned BindingList leaves the stored list unchanged. The items
                            // themselves are the same objects.
                            lReturnBinding = new BindingList<FenbeNorMenuMaster>(lReComputeList.Select(Op => Op).ToList());
                            break;
                        }
                    case ActiveEnums.Active:
                        {
                            lReturnBinding = new BindingList<FenbeNorMenuMaster>(lReComputeList.Where(ObjSelect => ObjSelect.Visible == true)
                                                 .ToList());
                            break;
                        }
                    case ActiveEnums.InActive:
                        {
                            lReturnBinding = new BindingList<FenbeNorMenuMaster>(lReComputeList.Where(ObjSelect => ObjSelect.Visible == false)
                                                 .ToList());
                            break;
                        }
                }

            }
            return lReturnBinding;
        }
    }
}
