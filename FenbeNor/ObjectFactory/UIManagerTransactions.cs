using System.Collections.Generic;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Carries one UI request and what comes back: the object sent, the bound list that is
    /// received, and the request's id and type.
    /// </summary>
    public class UIManagerTransactions : BaseObject
    {
        private BaseObject m_RequestObject;

        /// <summary>
        /// Data-Binding for Receive List
        /// </summary>
        private BindingList<BaseObject> m_DataBinding;
        /// <summary>
        /// Data-Binding for Send Request
        /// </summary>
        private BaseObject m_DataSource;

        private string m_UniqueID;


        /// <summary>
        /// The only collection created at construction. DataBinding, DataSource and RequestObject
        /// stay null until they are assigned.
        /// </summary>
        private List<BindingList<BaseObject>> _dataSourceList = new List<BindingList<BaseObject>>();

        public List<BindingList<BaseObject>> DataSourceList
        {
          get { return _dataSourceList; }
          set { _dataSourceList = value; }
        }
        /// <summary>
        /// Data-Binding for Send Request
        /// </summary>
        public BaseObject DataSource
        {
            get { return m_DataSource; }
            set { m_DataSource = value; }
        }
        private string m_RequestType;

        public BaseObject RequestObject
        {
            get { return m_RequestObject; }
            set { m_RequestObject = value; }
        }
        /// <summary>
        /// Data-Binding for Receive List
        /// </summary>
        public BindingList<BaseObject> DataBinding
        {
            get { return m_DataBinding; }
            set { m_DataBinding = value; }
        }
        /// <summary>
        /// Unique ID of the request posted
        /// </summary>
        public string UniqueRequestID
        {
            get { return m_UniqueID; }
            set { m_UniqueID = value; }
        }

        /// <summary>
        /// Request type for the transaction ADD, UPD, DEL
        /// </summary>
        public string RequestType
        {
            get { return m_RequestType; }
            set { m_RequestType = value; }
        }
    }
}
