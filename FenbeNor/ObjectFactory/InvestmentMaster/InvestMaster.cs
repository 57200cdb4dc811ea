/*
 * Bundles fourteen child objects, all stored as BaseObject values, into one InvestMaster
 * composite. The constructor creates one instance of each child type, keeps it in a private field,
 * and registers that same instance in m_CompositeObjects under a fixed key string. The key is the
 * type name as written in this file, for example "InvestorInfo.BankDetailInfo". Each child is
 * exposed through a property marked CompositeField, and GetRefObject returns a child when given
 * its key string.
 */
using System.Collections.Generic;
using FenbeNor.ObjectFactory;

namespace FenbeNor.ObjectFactory.InvestmentMaster
{
    using System.Collections.Generic;
    using Dapfor.Net.Data;

    /// <summary>
    /// InvestMaster derives from BaseObject, so the whole composite can be passed wherever a single
    /// BaseObject is expected.
    /// </summary>
    public class InvestMaster : BaseObject
    {
        private Investments.Transactional.BankTransfer ObjBankTransferInfo;

        private Investments.Dymanic ObjDymanicInfo;

        private Investments.Transactional.LegRecord ObjLegRecordInfo;

        private Investments.Transactional.OnlineTransfer ObjOnlineTransferInfo;

        private Investments.Transactional.InvOrders ObjOrdersInfo;

        private Investments.SystamaticInfo ObjSystamaticInfo;

        private InvestorInfo.AdditionalBankInfo ObjAdditionalBankInfo;

        private InvestorInfo.BankDetailInfo ObjBankDetailInfo;

        private InvestorInfo.DPDetailInfo ObjDPDetailInfo;

        private InvestorInfo.InvestorDetailInfo ObjInvestorDetailInfo;

        private InvestorInfo.JointDetailInfo ObjJointDetailInfo;

        private InvestorInfo.JointDPDetailInfo ObjJointDPDetailInfo;

        private InvestorInfo.NomineeDetailInfo ObjNomineeDetailInfo;

        private InvestorInfo.NomineeGaurdianInfo ObjNomineeGaurdianInfo;

        /// <summary>
        /// Maps each key string to its child object. The dictionary uses the default comparer,
        /// which is ordinal and case-sensitive, so a key must match exactly, including its
        /// namespace prefix.
        /// </summary>
        private Dictionary<string, BaseObject> m_CompositeObjects;

       
        /// <summary>
        /// GetRefObject checks ContainsKey before reading the indexer, so an unknown key returns
        /// null instead of throwing KeyNotFoundException. A null key still throws
        /// ArgumentNullException from ContainsKey. For example, "InvestorInfo.DPDetailInfo" returns
        /// the DPDetailInfo instance, while "DPDetailInfo" alone returns null because it lacks the
        /// prefix.
        /// </summary>
        public BaseObject GetRefObject(string lRefNameSpace)
        {
            BaseObject refObject = null;
            if (this.m_CompositeObjects.ContainsKey(lRefNameSpace))
            {
                refObject = this.m_CompositeObjects[lRefNameSpace];
            }

            return refObject;
        }


        /// <summary>
        /// Every field must be assigned before the dictionary is filled, because each Add stores
        /// the field's current value. If an Add ran before its field was created, it would register
        /// null for that key.
        /// </summary>
        public InvestMaster()
        {
            this.ObjBankTransferInfo = new Investments.Transactional.BankTransfer();
            this.ObjDymanicInfo = new Investments.Dymanic();
            this.ObjLegRecordInfo = new Investments.Transactional.LegRecord();
            this.ObjOnlineTransferInfo = new Investments.Transactional.OnlineTransfer();
            this.ObjOrdersInfo = new Investments.Transactional.InvOrders();
            this.ObjSystamaticInfo = new Investments.SystamaticInfo();
            this.ObjAdditionalBankInfo = new InvestorInfo.AdditionalBankInfo();
            this.ObjBankDetailInfo = new InvestorInfo.BankDetailInfo();
            this.ObjDPDetailInfo = new InvestorInfo.DPDetailInfo();
            this.ObjInvestorDetailInfo = new InvestorInfo.InvestorDetailInfo();
            this.ObjJointDetailInfo = new InvestorInfo.JointDetailInfo();
            this.ObjJointDPDetailInfo = new InvestorInfo.JointDPDetailInfo();
            this.ObjNomineeDetailInfo = new InvestorInfo.NomineeDetailInfo();
            this.ObjNomineeGaurdianInfo = new InvestorInfo.NomineeGaurdianInfo();
            // The dictionary is created only after all fourteen children exist, and then it
            // receives exactly fourteen entries, one per field.
            this.m_CompositeObjects = new Dictionary<string, BaseObject>();
            // Dictionary.Add throws ArgumentException on a duplicate key, so any new child added
            // here needs a key string that no other entry already uses.
            this.m_CompositeObjects.Add("Investments.Transactional.BankTransfer", this.ObjBankTransferInfo);
            this.m_CompositeObjects.Add("Investments.Dymanic", this.ObjDymanicInfo);
            this.m_CompositeObjects.Add("Investments.Transactional.LegRecord", this.ObjLegRecordInfo);
            this.m_CompositeObjects.Add("Investments.Transactional.OnlineTransfer", this.ObjOnlineTransferInfo);
            this.m_CompositeObjects.Add("Investments.Transactional.InvOrders", this.ObjOrdersInfo);
            this.m_CompositeObjects.Add("Investments.SystamaticInfo", this.ObjSystamaticInfo);
            this.m_CompositeObjects.Add("InvestorInfo.AdditionalBankInfo", this.ObjAdditionalBankInfo);
            this.m_CompositeObjects.Add("InvestorInfo.BankDetailInfo", this.ObjBankDetailInfo);
            this.m_CompositeObjects.Add("InvestorInfo.DPDetailInfo", this.ObjDPDetailInfo);
            this.m_CompositeObjects.Add("InvestorInfo.InvestorDetailInfo", this.ObjInvestorDetailInfo);
            this.m_CompositeObjects.Add("InvestorInfo.JointDetailInfo", this.ObjJointDetailInfo);
            this.m_CompositeObjects.Add("InvestorInfo.JointDPDetailInfo", this.ObjJointDPDetailInfo);
            this.m_CompositeObjects.Add("InvestorInfo.NomineeDetailInfo", this.ObjNomineeDetailInfo);
            this.m_CompositeObjects.Add("InvestorInfo.NomineeGaurdianInfo", this.ObjNomineeGaurdianInfo);
        }

        /// <summary>
        /// Each composite property returns its backing field directly and assigns whatever value it
        /// is given, with no null check. If a caller assigns null, the getter returns null from
        /// then on.
        /// </summary>
        [CompositeField]
        public Investments.Transactional.BankTransfer BankTransferInfo
        {
            get
            {
                return this.ObjBankTransferInfo;
            }
            set
            {
                this.ObjBankTransferInfo = value;
            }
        }
        

        /// <summary>
        /// Same pattern as BankTransferInfo. The getter returns the Dymanic field that was created
        /// in the constructor unless a caller has assigned a different value.
        /// </summary>
        [CompositeField]
        public Investments.Dymanic DymanicInfo
        {
            get
            {
                return this.ObjDymanicInfo;
            }
            set
            {
                this.ObjDymanicInfo = value;
            }
        }

        [CompositeField]
        public Investments.Transactional.LegRecord LegRecordInfo
        {
            get
            {
                return this.ObjLegRecordInfo;
            }
            set
            {
                this.ObjLegRecordInfo = value;
            }
        }
        

        [CompositeField]
        public Investments.Transactional.OnlineTransfer OnlineTransferInfo
        {
            get
            {
                return this.ObjOnlineTransferInfo;
            }
            set
            {
                this.ObjOnlineTransferInfo = value;
            }
        }
        

        /// <summary>
        /// OrdersInfo wraps an InvOrders child. The property name differs from the type name, but
        /// the dictionary key is still "Investments.Transactional.InvOrders".
        /// </summary>
        [CompositeField]
        public Investments.Transactional.InvOrders OrdersInfo
        {
            get
            {
                return this.ObjOrdersInfo;
            }
            set
            {
                this.ObjOrdersInfo = value;
            }
        }

        /// <summary>
        /// The property name and the key keep the spelling SystamaticInfo as it stands, so callers
        /// must use that exact spelling when calling GetRefObject.
        /// </summary>
        [CompositeField]
        public Investments.SystamaticInfo SystamaticInfo
        {
            get
            {
                return this.ObjSystamaticInfo;
            }
            set
            {
                this.ObjSystamaticInfo = value;
            }
        }
        

        [CompositeField]
        public InvestorInfo.AdditionalBankInfo AdditionalBankInfo
        {
            get
            {
                return this.ObjAdditionalBankInfo;
            }
            set
            {
                this.ObjAdditionalBankInfo = value;
            }
        }
        

        [CompositeField]
        public InvestorInfo.BankDetailInfo BankDetailInfo
        {
            get
            {
                return this.ObjBankDetailInfo;
            }
            set
            {
                this.ObjBankDetailInfo = value;
            }
        }
        

        [CompositeField]
        public InvestorInfo.DPDetailInfo DPDetailInfo
        {
            get
            {
                return this.ObjDPDetailInfo;
            }
            set
            {
                this.ObjDPDetailInfo = value;
            }
        }
        

        /// <summary>
        /// InvestorDetailInfo follows the same get and set pattern. Its key for GetRefObject is
        /// "InvestorInfo.InvestorDetailInfo".
        /// </summary>
        [CompositeField]
        public InvestorInfo.InvestorDetailInfo InvestorDetailInfo
        {
            get
            {
                return this.ObjInvestorDetailInfo;
            }
            set
            {
                this.ObjInvestorDetailInfo = value;
            }
        }
        

        [CompositeField]
        public InvestorInfo.JointDetailInfo JointDetailInfo
        {
            get
            {
                return this.ObjJointDetailInfo;
            }
            set
            {
                this.ObjJointDetailInfo = value;
            }
        }
        

        [CompositeField]
        public InvestorInfo.JointDPDetailInfo JointDPDetailInfo
        {
            get
            {
                return this.ObjJointDPDetailInfo;
            }
            set
            {
                this.ObjJointDPDetailInfo = value;
            }
        }
        

        [CompositeField]
        public InvestorInfo.NomineeDetailInfo NomineeDetailInfo
        {
            get
            {
                return this.ObjNomineeDetailInfo;
            }
            set
            {
                this.ObjNomineeDetailInfo = value;
            }
        }
        

        /// <summary>
        /// NomineeGaurdianInfo is the last of the fourteen composite properties. Its key string,
        /// "InvestorInfo.NomineeGaurdianInfo", keeps the same spelling as the type name.
        /// </summary>
        [CompositeField]
        public InvestorInfo.NomineeGaurdianInfo NomineeGaurdianInfo
        {
            get
            {
                return this.ObjNomineeGaurdianInfo;
            }
            set
            {
                this.ObjNomineeGaurdianInfo = value;
            }
        }
        
    }

}
