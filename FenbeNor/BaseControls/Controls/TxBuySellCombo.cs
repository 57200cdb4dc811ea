namespace FenbeNor.BaseControls.Controls
{
    using DevExpress.XtraEditors;
    using FenbeNor.CacheManager;
    using FenbeNor.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Lookup editor for the order side. It is bound to "BUY" and "SELL" from the start, so
    /// EditValue can be set or read without a BindControl call.
    /// </summary>
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class TxBuySellCombo : LookUpEdit
    {
        private bool m_EnableAutoFocus = true;

        public TxBuySellCombo()
        {
            this.Properties.NullText = "";
            BindControl(null);
        }

        /// <summary>
        /// Binds the list given, or "BUY" and "SELL" when it is null; a failure is logged.
        /// </summary>
        public void BindControl(object DataSource)
        {
            try
            {
                this.Properties.DataSource = DataSource ?? new BindingList<string> { AppConstants.BUY, AppConstants.SELL };
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.DropDownRows = 2;
                this.Properties.ForceInitialize();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Return && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch { }
        }
    }
}
