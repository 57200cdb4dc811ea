/*
 * Keeps one market's phase-change data as two bindable lists, plus a record count and
 * last-response date and time, and renames exchange phase names before storing them. Each incoming
 * PhaseDetailInfo goes through one of two Add methods. The method may rewrite its MarketPhase
 * according to its StatusID, appends it to the detail list, then passes it to
 * CacheManager.UpdateMarketPhase under the key "CA" or "DALVEVIK", depending on which method was
 * called. Status-wise summary objects go into a separate list unchanged and are not cached.
 * ClearStatusWisePhaseInfoList empties both lists, but the scalar properties and anything already
 * cached stay as they were.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FenbeNor.CacheManager;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// Container for phase data; the Add methods change the PhaseDetailInfo objects they are given
    /// rather than building new ones, so callers see the renamed MarketPhase afterwards.
    /// </summary>
    public class PhaseInfo : BaseObject
    {
        /// <summary>
        /// Only set through NoOfRecords; nothing here compares it with either list's Count, so it
        /// can differ from the number of stored entries.
        /// </summary>
        private short m_shNoOfRecords;
        /// <summary>
        /// Date and time are kept as two separate longs; this class does no conversion, range check
        /// or validation on either.
        /// </summary>
        private long m_lLastRespDate;
        private long m_lLastRespTime;
        /// <summary>
        /// Like NoOfRecords, a plain value that is never checked against the lists.
        /// </summary>
        private short m_shNoOfPhase;

        private BindingList<StatusWisePhaseInfo> m_StatusWisePhaseInfoList; //List of status wise phase changeinfo object
        /// <summary>
        /// Receives every entry accepted by either Add method, after renaming and in arrival order;
        /// duplicates are not detected, so the same object added twice appears twice.
        /// </summary>
        private BindingList<PhaseDetailInfo> m_StatusWisePhaseDetailInfoList;

        /// <summary>
        /// Both lists are created here and never replaced, so they are non-null for the object's
        /// whole life and UI bindings to them stay attached across clears.
        /// </summary>
        public PhaseInfo()
        {
            m_StatusWisePhaseInfoList = new BindingList<StatusWisePhaseInfo>();
            m_StatusWisePhaseDetailInfoList = new BindingList<PhaseDetailInfo>();
        }

        public short NoOfRecords
        {
            get
            {
                return m_shNoOfRecords;
            }
            set
            {
                m_shNoOfRecords = value;
            }
        }

        /// <summary>
        /// Int64 and long are the same type, so this matches the long backing field.
        /// </summary>
        public Int64 LastRespDate
        {
            get
            {
                return m_lLastRespDate;
            }
            set
            {
                m_lLastRespDate = value;
            }
        }

        public long LastRespTime
        {
            get
            {
                return m_lLastRespTime;
            }
            set
            {
                m_lLastRespTime = value;
            }
        }

        public short NoOfPhase
        {
            get
            {
                return m_shNoOfPhase;
            }
            set
            {
                m_shNoOfPhase = value;
            }
        }

        /// <summary>
        /// Handles "CA" entries. It renames only when StatusID is exactly "Block Trade", then
        /// stores and caches the entry whether or not a rename happened.
        /// </summary>
        public void AddPhaseDetailInfoList(PhaseDetailInfo lPhaseDetailInfo)
        {
            // An entry with a null MarketPhase is dropped without being stored or cached. StatusID
            // is not null-checked; comparing a null StatusID with a literal is simply false, so
            // such an entry is stored and cached unchanged.
            if (lPhaseDetailInfo.MarketPhase != null)
            {
                // Both comparisons are ordinal and case-sensitive, so "block trade" does not
                // match. Example: phase "Open Auction Call" with status "Block Trade" becomes
                // "AMO", while the same phase with status "Normal" is kept as is.
                if (lPhaseDetailInfo.MarketPhase == "Open Auction Call" && lPhaseDetailInfo.StatusID == "Block Trade")
                {
                    lPhaseDetailInfo.MarketPhase = "AMO";
                }
                else if (lPhaseDetailInfo.MarketPhase == "OP Publication" && lPhaseDetailInfo.StatusID == "Block Trade")
                {
                    lPhaseDetailInfo.MarketPhase = "AMO";
                }
                else if (lPhaseDetailInfo.MarketPhase == "Trade Cancel" && lPhaseDetailInfo.StatusID == "Block Trade")
                {
                    // Trade Cancel, Post Close and CP Publication all collapse to "Closed" for
                    // Block Trade entries.
                    lPhaseDetailInfo.MarketPhase = "Closed";
                }
                else if (lPhaseDetailInfo.MarketPhase.Equals("Post Close") && lPhaseDetailInfo.StatusID == "Block Trade")
                {
                    // Equals gives the same result as == here because MarketPhase is already known
                    // to be non-null.
                    lPhaseDetailInfo.MarketPhase = "Closed";
                }
                else if (lPhaseDetailInfo.MarketPhase.Equals("CP Publication") && lPhaseDetailInfo.StatusID == "Block Trade")
                {
                    lPhaseDetailInfo.MarketPhase = "Closed";
                }
                // The rename runs before the add and the cache call, so the list and the cache
                // both see the final phase name.
                m_StatusWisePhaseDetailInfoList.Add(lPhaseDetailInfo);
                // Runs after the list add, so if this call throws, the entry is already in the
                // detail list.
                CacheManager.CacheManager.UpdateMarketPhase(lPhaseDetailInfo, "CA");
            }

        }

        /// <summary>
        /// Version of AddPhaseDetailInfoList for the "DALVEVIK" cache key. Both MarketPhase and StatusID
        /// must be non-null, otherwise the entry is dropped without being stored or cached. Only
        /// the statuses Normal, AUCTION, FRNEG, ODDLOT, BULK and ATB get renamed. Any other status
        /// keeps the exchange's phase name, but the entry is still stored and cached.
        /// </summary>
        public void AddPhaseDetailInfoListEx(PhaseDetailInfo lPhaseDetailInfo)
        {
            // Both fields are checked here because the branches below call StatusID.ToLower(),
            // which would throw on a null StatusID.
            if (lPhaseDetailInfo.MarketPhase != null && lPhaseDetailInfo.StatusID != null)
            {
                // MarketPhase is matched case-sensitively, but StatusID is compared
                // case-insensitively by lowercasing both sides with the current culture's ToLower.
                if (lPhaseDetailInfo.MarketPhase == "Open Auction Call")
                {
                    // Example: phase "Open Auction Call" with status "auction" gives "auction" ==
                    // "auction", so it becomes "Pre Open". With status "Block Trade" none of the
                    // six branches match and the phase stays "Open Auction Call".
                    if (lPhaseDetailInfo.StatusID.ToLower() == "Normal".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Pre Open";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "AUCTION".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Pre Open";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "FRNEG".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Pre Open";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ODDLOT".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Pre Open";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "BULK".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Pre Open";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ATB".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Pre Open";
                    }
                }
                else if (lPhaseDetailInfo.MarketPhase == "OP Publication")
                {
                    // Every branch here assigns the name the phase already has, so OP Publication
                    // entries keep their name. The same holds for EOD, Post Close, CPT, CP
                    // Publication and Market Halt below. Only Open Auction Call, Regular Trading,
                    // Closed, Pre Trading and AMO actually change.
                    if (lPhaseDetailInfo.StatusID.ToLower() == "Normal".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "OP Publication";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "AUCTION".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "OP Publication";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "FRNEG".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "OP Publication";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ODDLOT".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "OP Publication";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "BULK".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "OP Publication";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ATB".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "OP Publication";
                    }
                }
                else if (lPhaseDetailInfo.MarketPhase == "Regular Trading")
                {
                    // Regular Trading becomes "Trading" for any of the six statuses.
                    if (lPhaseDetailInfo.StatusID.ToLower() == "Normal".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Trading";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "AUCTION".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Trading";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "FRNEG".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Trading";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ODDLOT".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Trading";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "BULK".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Trading";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ATB".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Trading";
                    }
                }
                else if (lPhaseDetailInfo.MarketPhase == "Closed")
                {
                    // Closed becomes "Close" for the six statuses. A "Closed" entry whose status
                    // is "Block Trade" (the status AddPhaseDetailInfoList renames on) matches none
                    // of them and stays "Closed".
                    if (lPhaseDetailInfo.StatusID.ToLower() == "Normal".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Close";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "AUCTION".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Close";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "FRNEG".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Close";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ODDLOT".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Close";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "BULK".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Close";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ATB".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Close";
                    }
                }
                else if (lPhaseDetailInfo.MarketPhase == "EOD")
                {
                    // EOD is assigned back unchanged.
                    if (lPhaseDetailInfo.StatusID.ToLower() == "Normal".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "EOD";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "AUCTION".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "EOD";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "FRNEG".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "EOD";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ODDLOT".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "EOD";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "BULK".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "EOD";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ATB".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "EOD";
                    }
                }
                else if (lPhaseDetailInfo.MarketPhase == "Post Close")
                {
                    // Post Close is assigned back unchanged.
                    if (lPhaseDetailInfo.StatusID.ToLower() == "Normal".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Post Close";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "AUCTION".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Post Close";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "FRNEG".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Post Close";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ODDLOT".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Post Close";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "BULK".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Post Close";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ATB".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Post Close";
                    }
                }
                else if (lPhaseDetailInfo.MarketPhase == "Pre Trading" || lPhaseDetailInfo.MarketPhase == "AMO")
                {
                    // Two input phases share one result. Example: "Pre Trading" with "Normal" and
                    // "AMO" with "BULK" both become "SOD".
                    if (lPhaseDetailInfo.StatusID.ToLower() == "Normal".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "SOD";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "AUCTION".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "SOD";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "FRNEG".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "SOD";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ODDLOT".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "SOD";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "BULK".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "SOD";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ATB".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "SOD";
                    }
                }
                else if (lPhaseDetailInfo.MarketPhase == "CPT")
                {
                    // CPT is assigned back unchanged.
                    if (lPhaseDetailInfo.StatusID.ToLower() == "Normal".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "CPT";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "AUCTION".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "CPT";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "FRNEG".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "CPT";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ODDLOT".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "CPT";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "BULK".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "CPT";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ATB".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "CPT";
                    }
                }
                else if (lPhaseDetailInfo.MarketPhase == "CP Publication")
                {
                    // CP Publication is assigned back unchanged.
                    if (lPhaseDetailInfo.StatusID.ToLower() == "Normal".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "CP Publication";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "AUCTION".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "CP Publication";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "FRNEG".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "CP Publication";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ODDLOT".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "CP Publication";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "BULK".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "CP Publication";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ATB".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "CP Publication";
                    }
                }
                else if (lPhaseDetailInfo.MarketPhase == "Market Halt")
                {
                    // Market Halt is assigned back unchanged.
                    if (lPhaseDetailInfo.StatusID.ToLower() == "Normal".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Market Halt";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "AUCTION".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Market Halt";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "FRNEG".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Market Halt";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ODDLOT".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Market Halt";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "BULK".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Market Halt";
                    }
                    else if (lPhaseDetailInfo.StatusID.ToLower() == "ATB".ToLower())
                    {
                        lPhaseDetailInfo.MarketPhase = "Market Halt";
                    }
                }
                // Phases not named above, such as "Trade Cancel", reach this point unchanged and
                // are still stored and cached.
                m_StatusWisePhaseDetailInfoList.Add(lPhaseDetailInfo);
                // "DALVEVIK" keeps these entries apart in the cache from the "CA" entries sent by
                // AddPhaseDetailInfoList.
                CacheManager.CacheManager.UpdateMarketPhase(lPhaseDetailInfo, "DALVEVIK");
            }

        }

        /// <summary>
        /// Adds the object as given, with no null check, no renaming and no cache update, unlike
        /// the detail Add methods.
        /// </summary>
        public void AddStatusWisePhaseInfoList(StatusWisePhaseInfo lStatusWisePhaseInfo)
        {
            m_StatusWisePhaseInfoList.Add(lStatusWisePhaseInfo);
        }
        

        /// <summary>
        /// Despite its name, this empties both lists. It does not reset NoOfRecords, NoOfPhase or
        /// the last-response values, and it does not remove anything already sent to CacheManager.
        /// </summary>
        public void ClearStatusWisePhaseInfoList()
        {
            m_StatusWisePhaseInfoList.Clear();

            // BindingList.Clear raises a ListChanged reset, so any control bound to the detail
            // list refreshes to empty.
            m_StatusWisePhaseDetailInfoList.Clear();
        }

    }
}
