namespace FenbeNor.ObjectFactory
{
    #region TUICFG

    /// <summary>
    /// TUICFG Class
    /// </summary>
    public class TUICFG
    {
        /// <summary>
        /// Starts as an empty string, not null, so callers can compare or concatenate it without a
        /// null check.
        /// </summary>
        private string m_FormName = "";
        /// <summary>
        /// A new entry counts as active until the caller clears it.
        /// </summary>
        private bool m_Active = true;
        private short m_Size;

        /// <summary>
        /// /// Getter/ Setter for Size Property
        /// </summary>
        public short Size
        {
            get { return this.m_Size; }
            set { this.m_Size = value; }
        }


        /// <summary>
        /// /// Getter/ Setter for Form Name Property
        /// </summary>
        public string FormName
        {
            get { return this.m_FormName; }
            set { this.m_FormName = value; }
        }

        /// <summary>
        /// /// Getter/ Setter for Active Property
        /// </summary>
        public bool Active
        {
            get { return this.m_Active; }
            set { this.m_Active = value; }
        }
    }


    #endregion
}
