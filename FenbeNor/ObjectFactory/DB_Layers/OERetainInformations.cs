#region USED NAMESPACES

using System;

#endregion

namespace FenbeNor.ObjectFactory.DB_Layers
{
    #region CLASS DOCUMENTATION
    ///-------------------------------------------------------------------------------------------------
    /// <summary>
    /// OERetainInformations.
    /// </summary>
    ///-------------------------------------------------------------------------------------------------
    #endregion
    [Serializable]
    public class OERetainInformations
    {
        /// <summary>
        /// Every flag starts as false and OfficeCode starts as null, so nothing is retained until a
        /// caller sets a flag.
        /// </summary>
        private bool _retainOfficeCode;
        /// <summary>
        /// OfficeCode is the only value held here; the other retain flags carry no value of their
        /// own.
        /// </summary>
        private string _officeCode;
        private bool _retainAccountCode;
        private bool _retainSymbol;
        /// <summary>
        /// The quantity and price flags are separate, so either one can be retained without the
        /// other.
        /// </summary>
        private bool _retainEQOrderQty;
        private bool _retainEQOrderPrice;

        ///-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the ret office code.
        /// </summary>
        ///
        /// <value> The ret office code. </value>
        ///-------------------------------------------------------------------------------------------------
        public bool RetainOfficeCode
        {
            get { return _retainOfficeCode; }
            set { _retainOfficeCode = value; }
        }

        ///-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the office code.
        /// </summary>
        ///
        /// <value> The office code. </value>
        ///-------------------------------------------------------------------------------------------------
        public string OfficeCode
        {
            get { return _officeCode; }
            set { _officeCode = value; }
        }

        ///-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the ret account code.
        /// </summary>
        ///
        /// <value> The ret account code. </value>
        ///-------------------------------------------------------------------------------------------------
        public bool RetainAccountCode
        {
            get { return _retainAccountCode; }
            set { _retainAccountCode = value; }
        }

        ///-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the ret symbol.
        /// </summary>
        ///
        /// <value> The ret symbol. </value>
        ///-------------------------------------------------------------------------------------------------
        public bool RetainSymbol
        {
            get { return _retainSymbol; }
            set { _retainSymbol = value; }
        }


        ///-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the ret eqorder qty.
        /// </summary>
        ///
        /// <value> The ret eqorder qty. </value>
        ///-------------------------------------------------------------------------------------------------
        public bool RetainEQOrderQty
        {
            get { return _retainEQOrderQty; }
            set { _retainEQOrderQty = value; }
        }

        ///-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the ret eqorder price.
        /// </summary>
        ///
        /// <value> The ret eqorder price. </value>
        ///-------------------------------------------------------------------------------------------------
        public bool RetainEQOrderPrice
        {
            get { return _retainEQOrderPrice; }
            set { _retainEQOrderPrice = value; }
        }
    }
}
