/*
 * Drop-down editor that lists the cached BasketPriceType entries and reports each new choice
 * through ExchangeSelected. BindControl must be called after construction to add the column, bind
 * the data and pick a default; until then the editor is empty and shows blank null text. Display
 * and value members are both the entries' display string, so EditValue, SelectedItem and the event
 * all work with that text. Pressing Enter moves focus to the next control unless EnableAutoFocus
 * is turned off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.Skins;
using DevExpress.XtraEditors.Controls;

namespace FenbeNor.BaseControls.Controls
{
    [ToolboxBitmap((typeof(DevExpress.XtraEditors.ComboBoxEdit)))]
    public class TxBasketPriceType :LookUpEdit
    {
        #region  GLOBAL FIELDS            
        /// <summary>
        /// Cached list the editor is bound to; kept so its row count and first entry can be read
        /// after binding.
        /// </summary>
        BindingList<FenbenorEnum> m_ObjBind;
        /// <summary>
        /// Raised from OnEditValueChanged with the entry matching the new value, before the
        /// standard EditValueChanged handlers run.
        /// </summary>
        public event OnEditValueChanged ExchangeSelected;
        private FenbenorEnum m_ObjParam;
        private bool m_EnableAutoFocus = true;
        #endregion

        #region Constructor
        public TxBasketPriceType()
        {
           //Default Bindings
           EditValue = null;
           //Set Null Text
           Properties.NullText ="";
        }
        #endregion

        public void BindControl()
        {
            try
            {                
                // In the designer the cache is never read, so the editor stays unbound.
                if (IsDesignMode) return;
                Properties.Columns.Clear();
                LookUpColumnInfo sDisplay = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Price Type");
                Properties.Columns.Add(sDisplay);

                //Bind Data Source                
                m_ObjBind = CacheManager.CacheManager.EnumMasterDB.BasketPriceType;
                Properties.DataSource = m_ObjBind;
                Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                // Value and display members are the same field, so EditValue holds the display
                // text and SelectedItem writes that same text back.
                Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                Properties.PopupFormMinSize = new Size(10, 10);
                Properties.PopupWidth = 0;
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                Properties.AutoSearchColumnIndex = 0;
                if (m_ObjBind != null)
                {
                    // Popup height follows the list length up to AppConstants.DEFAULTPOPUPCOUNT
                    // rows: a three-entry list shows three rows whenever the cap is larger, and a
                    // longer list is cut to the cap.
                    if (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                        Properties.DropDownRows = m_ObjBind.Count;
                    else
                        Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                    
                    // An empty list leaves EditValue null; otherwise the first entry becomes the
                    // default choice.
                    if (m_ObjBind.Count > 0)
                        EditValue = m_ObjBind[0].DisplayString;
                }
                //Force initialize lookupedit
                Properties.ForceInitialize();
                sDisplay = null;
            }
            catch (Exception Ex)
            {
                // Binding failures are logged and swallowed, which can leave the editor partly
                // configured.
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        protected override void OnEditValueChanged()
        
        {
            try
            {

                // Refreshes SelectedItem from the matching row before any subscriber is notified.
                m_ObjParam = GetSelectedDataRow() as FenbenorEnum;
                //Raise Event
                if (ExchangeSelected != null)
                    ExchangeSelected(this, new EventArgs(), m_ObjParam);
                // The base call comes after ExchangeSelected, so EditValueChanged subscribers
                // already see the updated SelectedItem.
                base.OnEditValueChanged();
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FenbenorEnum SelectedItem
        {
            get
            {
                return m_ObjParam;
            }
            set
            {
                m_ObjParam = value;
                // A null assignment only clears the stored entry; EditValue is left as it was.
                if (m_ObjParam != null)
                {
                    EditValue = m_ObjParam.DisplayString;
                }
            }
        }

        /// <summary>
        /// To View Or Hide Auto Forcus on Control
        /// </summary>
        public bool EnableAutoFocus
        {
            get
            {
                return m_EnableAutoFocus;
            }
            set
            {
                m_EnableAutoFocus = value;

            }
        }
        //On key down
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Base key handling runs first, then Enter advances focus when enabled; any
                // exception here is ignored.
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Return && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch
            {
            }
        }
    }
}
