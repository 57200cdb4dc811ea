/*
 * Holds a phase count and a list of phase detail entries. The list can be changed only through the
 * add and clear methods below.
 */
using System;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class StatusWisePhaseInfo : BaseObject
    {
        Int16 m_shNoOfPhase;
        BindingList<PhaseDetailInfo> m_PhaseDetailInfoList;
        public StatusWisePhaseInfo()
        {            
            m_PhaseDetailInfoList = new BindingList<PhaseDetailInfo>();
        }


        /// <summary>
        /// The count is stored exactly as given. Nothing here ties it to how many entries have been
        /// added to the list.
        /// </summary>
        public short NoOfPhase
        {
            get { return m_shNoOfPhase; }
            set { m_shNoOfPhase = value; }
        }
        
        public void AddPhaseDetailInfoList(PhaseDetailInfo lPhaseDetailInfo)
        {
            m_PhaseDetailInfoList.Add(lPhaseDetailInfo);
        }

        public void ClearPhaseDetailInfoList()
        {
            m_PhaseDetailInfoList.Clear();
        }
    }
}
