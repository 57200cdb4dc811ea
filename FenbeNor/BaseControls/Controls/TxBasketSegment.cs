/*
 * A DevExpress lookup editor listing basket segments for a basket price type, each a FenbenorEnum
 * shown and keyed by DisplayString. BindControl takes the list from
 * CacheManager.EnumMasterDB.BasketSegment and selects its first entry; that edit-value change,
 * like any later one, looks up the selected row, stores it as SelectedItem and raises
 * SegmentSelected. Setting SelectedItem drives the editor the other way by setting its edit value,
 * and Enter moves focus to the next control.
 */
namespace FenbeNor.BaseControls.Controls
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using FenbeNor.CacheManager;
    using FenbeNor.ObjectFactory;
    using FenbeNor.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class TxBasketSegment : LookUpEdit
    {
        /// <summary>
        /// Backing delegate for SegmentSelected, updated by the compare-and-swap loops in its
        /// accessors so concurrent add and remove calls are not lost.
        /// </summary>
        private OnEditValueChanged BasketSegmentSelectedEvent;
        private FenbenorEnum m_ObjParam;
        private BindingList<FenbenorEnum> m_ObjBind;

        public event OnEditValueChanged SegmentSelected
        {
            add
            {
                OnEditValueChanged currentHandler = this.BasketSegmentSelectedEvent;
                while (true)
                {
                    OnEditValueChanged oldHandler = currentHandler;
                    OnEditValueChanged newHandler = (OnEditValueChanged)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<OnEditValueChanged>(ref this.BasketSegmentSelectedEvent, newHandler, oldHandler);
                    if (ReferenceEquals(currentHandler, oldHandler))
                    {
                        return;
                    }
                }
            }
            remove
            {
                OnEditValueChanged currentHandler = this.BasketSegmentSelectedEvent;
                while (true)
                {
                    OnEditValueChanged oldHandler = currentHandler;
                    OnEditValueChanged newHandler = (OnEditValueChanged)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<OnEditValueChanged>(ref this.BasketSegmentSelectedEvent, newHandler, oldHandler);
                    if (ReferenceEquals(currentHandler, oldHandler))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Nothing in this class changes this flag, so Enter always triggers the focus move in
        /// OnKeyDown.
        /// </summary>
        private bool m_EnableAutoFocus = true;

        public TxBasketSegment()
        {
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        public void BindControl(string BasketPriceType)
        {
            try
            {
                // In design mode binding is skipped entirely, leaving the designer without columns
                // or data.
                if (this.IsDesignMode)
                {
                    return;
                }
                this.Properties.Columns.Clear();
                LookUpColumnInfo item = new LookUpColumnInfo(CacheManager.DisplayString, "Segment");
                this.Properties.Columns.Add(item);
                if (CacheManager.EnumMasterDB.BasketSegment.ContainsKey(BasketPriceType))
                {
                    // The cached BindingList instance itself is bound, not a copy, so changes made
                    // to that cached list appear in the editor.
                    this.m_ObjBind = CacheManager.EnumMasterDB.BasketSegment[BasketPriceType];
                }
                else
                {
                    this.m_ObjBind = new BindingList<FenbenorEnum>();
                }
                this.Properties.DataSource = this.m_ObjBind;

                this.Properties.DisplayMember = CacheManager.DisplayString;
                this.Properties.ValueMember = CacheManager.DisplayString;
                this.Properties.BestFitMode = BestFitMode.BestFit;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.DropDownRows = 2;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = SearchMode.AutoComplete;
                this.Properties.AutoSearchColumnIndex = 0;
                // Whenever the bound list is not null, this count rule replaces the DropDownRows
                // value of 2 set above: rows equal the item count, up to
                // AppConstants.DEFAULTPOPUPCOUNT.
                if (this.m_ObjBind != null)
                {
                    if (this.m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        this.Properties.DropDownRows = this.m_ObjBind.Count;
                    }
                    else
                    {
                        this.Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }

                this.Properties.ForceInitialize();
                item = null;
                // Selecting the first segment after ForceInitialize makes a non-empty list start
                // with a value; an empty list leaves the previous edit value in place.
                if (this.m_ObjBind != null)
                {
                    if (this.m_ObjBind.Count > 0)
                    {
                        this.EditValue = this.m_ObjBind[0].DisplayString;
                    }
                }
            }
            catch (Exception se)
            {
                Log4FenbeNor.LogError(se.ToString());
            }
        }

        /// <summary>
        /// Hides the inherited DataSource and forwards to Properties.DataSource; it stays visible
        /// in the property grid but is not written into designer-generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new object DataSource
        {
            get
            {
                return this.Properties.DataSource;
            }
            set
            {
                this.Properties.DataSource = value;
            }
        }

        /// <summary>
        /// If the selected row is not a FenbenorEnum the cast throws; the exception is logged and
        /// neither SegmentSelected nor the base notification runs.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                this.m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();

                if (this.BasketSegmentSelectedEvent != null)
                {
                    this.BasketSegmentSelectedEvent(this, new EventArgs(), this.m_ObjParam);
                }
                base.OnEditValueChanged();
            }
            catch (Exception se)
            {
                Log4FenbeNor.LogError(se.ToString());
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get
            {
                return this.m_ObjParam;
            }
            set
            {
                this.m_ObjParam = value;
                // A null item clears SelectedItem without changing the editor's value; a non-null
                // one is matched by DisplayString, the value member.
                if (this.m_ObjParam != null)
                {
                    this.EditValue = this.m_ObjParam.DisplayString;
                }
            }
        }

        /// <summary>
        /// Exceptions from the base handler or the focus move are swallowed silently.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Return && this.m_EnableAutoFocus)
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
