/*
 * Keeps FenbenorEnum items in two lookups: one item per exchange name, and a list of items per
 * repository type. It hands them out as dictionaries or BindingLists filtered by each item's
 * Active flag. Items enter through the two Add methods, which upper-case the key. The repository
 * readers look the key up exactly as given, so callers must pass the upper-case form to find what
 * was added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Perst;


using FenbeNor.Interfaces;
using FenbeNor.CacheManager;
namespace FenbeNor.ObjectFactory
{
    public class TEnumHelper: Persistent
    {
        const short NOENUM = -1;
        private Dictionary<string, FenbenorEnum> m_EnumDictonary ;
        private Dictionary<string, List<FenbenorEnum>> m_UIDataRepository;
        private Dictionary<string, List<FenbeNorMenuMaster>> m_UIMenuMaster;

        public string m_KeyField;
        public TEnumHelper()
            : base()
        {
            m_EnumDictonary = new Dictionary<string, FenbenorEnum>();
            m_UIDataRepository = new Dictionary<string, List<FenbenorEnum>>();
            m_UIMenuMaster = new Dictionary<string, List<FenbeNorMenuMaster>>();
        }
        public string KeyField
        {
            get
            {
                return m_KeyField;
            }
            set
            {
                m_KeyField = value;
            }
        }
        /// <summary>
        /// Any item already stored under the upper-cased name is removed first, so the last call
        /// for a name wins; "abc" and "ABC" share one entry. A null name throws from ToUpper.
        /// </summary>
        public void AddExchangetoList(string ExchangeName, FenbenorEnum Item)
        {
            if (m_EnumDictonary.ContainsKey(ExchangeName.ToUpper()))
            {
                m_EnumDictonary.Remove(ExchangeName.ToUpper());
            }
            m_EnumDictonary.Add(ExchangeName.ToUpper(), Item);
        }
        /// <summary>
        /// The list for an upper-cased type is created on first use and appended to afterwards.
        /// Adding the same item twice stores it twice.
        /// </summary>
        public void AddUIRepositorytoList(string RepositoryType, FenbenorEnum Item)
        {
            List<FenbenorEnum> ObjRepository = null;
            if (m_UIDataRepository.ContainsKey(RepositoryType.ToUpper()))
            {
                ObjRepository = m_UIDataRepository[RepositoryType.ToUpper()];
                ObjRepository.Add(Item);
            }
            else
            {
                ObjRepository = new List<FenbenorEnum>();
                ObjRepository.Add(Item);
                m_UIDataRepository.Add(RepositoryType.ToUpper(), ObjRepository);
            }

        }


        /// <summary>
        /// A dictionary assigned here replaces the stored one as is, without the upper-casing
        /// AddExchangetoList applies to its keys.
        /// </summary>
        public Dictionary<string, FenbenorEnum> ExchangeDictonary
        {
            get
            {
                return m_EnumDictonary;
            }
            set
            {
                m_EnumDictonary = value;
            }
        }
        public Dictionary<string, List<FenbenorEnum>> UIDataRepository
        {
            get
            {
                return m_UIDataRepository;
            }
            set
            {
                m_UIDataRepository = value;
            }
        }

        /// <summary>
        /// Returns null when the type is not a stored key. The lookup is case-sensitive, so
        /// "Currency" misses entries added as "currency", which are stored under "CURRENCY".
        /// </summary>
        public Dictionary<string, FenbenorEnum> RepositoryDictionary(string RepositoryType, ActiveEnums Status = ActiveEnums.Active)
        {
            Dictionary<string, FenbenorEnum> SelectedDictionary = null;
            List<FenbenorEnum> ObjRepository = null;
            if (m_UIDataRepository.ContainsKey(RepositoryType) == true)
            {
                ObjRepository = m_UIDataRepository[RepositoryType];
                switch (Status)
                {
                    case ActiveEnums.All:
                        // ToDictionary keys by DisplayString and throws ArgumentException if two
                        // selected items share a DisplayString or one has a null DisplayString.
                        SelectedDictionary = ObjRepository.ToDictionary(op => op.DisplayString, op => op);
                        break;
                    case ActiveEnums.Active:
                        SelectedDictionary = ObjRepository.Where(ObjSelect => ObjSelect.Active).ToDictionary(op => op.DisplayString, op => op);
                        break;
                    case ActiveEnums.InActive:
                        SelectedDictionary = ObjRepository.Where(ObjSelect => !ObjSelect.Active).ToDictionary(op => op.DisplayString, op => op);
                        break;
                }

            }
            return SelectedDictionary;
        }
        /// <summary>
        /// Uses the same case-sensitive lookup and returns null on a miss as RepositoryDictionary.
        /// Each BindingList wraps a new list built by ToList, so adding or removing rows in it
        /// leaves the stored repository list unchanged.
        /// </summary>
        public BindingList<FenbenorEnum> RepositoryItemBindingList(string RepositoryType, ActiveEnums Status = ActiveEnums.Active)
        {
            BindingList<FenbenorEnum> ObjOutputList = null;
            List<FenbenorEnum> ObjRepository = null;
            if (m_UIDataRepository.ContainsKey(RepositoryType) == true)
            {
                ObjRepository = m_UIDataRepository[RepositoryType];
                switch (Status)
                {
                    case ActiveEnums.All:
                     ObjOutputList = new BindingList<FenbenorEnum>(ObjRepository.Select(Op => Op).ToList());
                        break;
                    case ActiveEnums.Active:
                        ObjOutputList = new BindingList<FenbenorEnum>(ObjRepository.Where(ObjSelect => ObjSelect.Active).ToList());
                        break;
                    case ActiveEnums.InActive:
                        ObjOutputList = new BindingList<FenbenorEnum>(ObjRepository.Where(ObjSelect => !ObjSelect.Active).ToList());
                        break;
                }
               
            }
            return ObjOutputList;
        }

     
        /// <summary>
        /// Unlike the repository readers, this returns a BindingList, possibly empty, for each of
        /// the three statuses handled, since no key lookup is involved. Item order follows
        /// dictionary enumeration, which is not guaranteed to match the order of the
        /// AddExchangetoList calls.
        /// </summary>
        public BindingList<FenbenorEnum> ExchangeBindingList(ActiveEnums Status = ActiveEnums.Active)
        {
            BindingList<FenbenorEnum> ObjOutputList = null;
            switch (Status)
            {
                case ActiveEnums.All:
                    ObjOutputList = new BindingList<FenbenorEnum>(m_EnumDictonary.Select(Op => Op.Value).ToList());
                    break;
                case ActiveEnums.Active:
                    ObjOutputList = new BindingList<FenbenorEnum>(m_EnumDictonary.Where(ObjSelect=> ObjSelect.Value.Active ).Select(ObjSelect=>ObjSelect.Value).ToList());
                    break;
                case ActiveEnums.InActive:
                    ObjOutputList = new BindingList<FenbenorEnum>(m_EnumDictonary.Where(ObjSelect => !ObjSelect.Value.Active).Select(ObjSelect => ObjSelect.Value).ToList());
                    break;
            }
            return ObjOutputList;
        }
    }
}
