/*
 * A DevExpress lookup editor for choosing a board. Each of the three BindControl overloads
 * rebuilds one visible column and the popup settings. The rows come from the cached board list,
 * from a cached list picked by a filter key, or from a caller's list cut down to entries whose
 * Type is "T". Display member and value member are both the cache's DisplayString field, so
 * EditValue holds the shown text. When EditValue changes, the matching row is stored and passed to
 * ProductSelected subscribers before the base event runs. SelectedItem selects a row by that text,
 * and Enter moves focus on while EnableAutoFocus is true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraLayout;
using FenbeNor.Utilities;
using FenbeNor.UIFocusHelper;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// this is the control class for board in combo box box
    /// </summary>
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class BoardCombo : LookUpEdit
    {
        /// <summary>
        /// variable is called for components of Boardcombo 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// variable is called for board edit value change events
        /// </summary>
        private event OnEditValueChanged m_ProductSelected;

        /// <summary>
        /// Variable used for parameters of FenbeNor Enum
        /// </summary>
        private FenbenorEnum m_ObjParam = null;

        /// <summary>
        /// variable used for Live binding  for Fenbenor Enum
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBind = null;

        /// <summary>
        /// thsi is control defualt disposer..
        /// </summary>
        /// <param name="disposing">this will be default defined by system</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and released only on an explicit
            // Dispose, when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// this is element inilizer
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        ///  EventHandler for EditValue previously cache value
        /// </summary>
        public event OnEditValueChanged ProductSelected
        {
            // The public event keeps its handlers in the private m_ProductSelected delegate, which
            // OnEditValueChanged invokes. Combining with null yields just the new handler, and
            // removing the last handler leaves the field null.
            add { m_ProductSelected = (OnEditValueChanged)System.Delegate.Combine(m_ProductSelected, value); }
            remove { m_ProductSelected = (OnEditValueChanged)System.Delegate.Remove(m_ProductSelected, value); }
        }

        /// <summary>
        /// Read in OnKeyDown: while true, pressing Enter hands focus to the next control.
        /// </summary>
        bool m_EnableAutoFocus = true;

        /// <summary>
        /// default constructor of the class will initialize the class
        /// </summary>
        public BoardCombo()
        {
            InitializeComponent();
            // EditValue starts null and NullText is empty, so a new combo shows a blank box until
            // a row is chosen.
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        /// <summary>
        /// constructor of the class will initialize the class
        /// </summary>
        /// <param name="container">inherit the componets into class</param>
        public BoardCombo(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        /// <summary>
        /// this method will get all Board from cache class.
        /// </summary>
        public  void BindControl()
        {
            try
            {
                // Columns are cleared first, so calling any BindControl overload again replaces
                // the single Board column instead of adding another.
                this.Properties.Columns.Clear();
                LookUpColumnInfo colData;
                colData = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Board");
                this.Properties.Columns.Add(colData);

                // The cached BoardData list object itself becomes the data source, so rows later
                // added to or removed from it appear in the popup.
                m_ObjBind = CacheManager.CacheManager.BoardData;
                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                // Value and display member are the same field, so EditValue is the board text
                // itself. SelectedItem relies on this when it sets EditValue from DisplayString.
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;

                // HideTextEditor removes the typing area, so a board can only be picked from the
                // list.
                this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

                if (m_ObjBind != null)
                {
                    // The popup shows as many rows as the list holds, capped at DEFAULTPOPUPCOUNT.
                    // A list of 3 gives 3 rows, and a list longer than the cap gives the cap. A
                    // null list leaves DropDownRows unchanged.
                    if (m_ObjBind.Count <= CacheManager.AppConstants.DEFAULTPOPUPCOUNT)                    
                    {
                        this.Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else
                    {
                        this.Properties.DropDownRows = CacheManager.AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }

                this.Properties.ForceInitialize();
                colData = null;
            }
            catch (Exception ex)
            {
                // Any failure is only logged, so the control can be left with just part of these
                // settings applied.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// this method will get board according to filter constant
        /// </summary>
        /// <param name="filter">filter constant</param>
        public void BindControl(string filter)
        {
            try
            {
                this.Properties.Columns.Clear();
                LookUpColumnInfo colData;
                colData = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Board");
                this.Properties.Columns.Add(colData);
                // A filter key the cache does not hold binds a new empty list, so the combo shows
                // no rows and DropDownRows becomes 0.
                if (CacheManager.CacheManager.BoardType.ContainsKey(filter))
                {
                    // The cached list for the key is bound directly and is shared with anything
                    // else that reads the same key.
                    m_ObjBind = CacheManager.CacheManager.BoardType[filter];

                }
                else
                {
                    m_ObjBind = new BindingList<FenbenorEnum>();
                }

                this.Properties.DataSource = m_ObjBind;

                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

                if (m_ObjBind != null)
                {
                    if (m_ObjBind.Count <= CacheManager.AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        this.Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else
                    {
                        this.Properties.DropDownRows = CacheManager.AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }

                this.Properties.ForceInitialize();
                colData = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// this method will binc control for control
        /// </summary>
        /// <param name="Data">binding list</param>
        public  void BindControl(BindingList<FenbenorEnum> Data)
        {
            try
            {
                this.Properties.Columns.Clear();
                LookUpColumnInfo colData;
                colData = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Board");
                this.Properties.Columns.Add(colData);
                // The caller's list is not changed: only items whose Type equals "T" are copied
                // into a new list. A null Data throws in the loop, and that exception is logged.
                BindingList<FenbenorEnum> filteredData = new BindingList<FenbenorEnum>();
                foreach (FenbenorEnum data in Data)
                {
                    if (data.Type == "T")
                    {
                        filteredData.Add(data);                        
                    }
                }

                m_ObjBind = filteredData;
                this.Properties.DataSource = m_ObjBind;

                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                // Setting EditValue to the first row's value selects that row at once. This runs
                // OnEditValueChanged and raises ProductSelected before the popup rows are sized.
                this.EditValue = this.Properties.GetDataSourceValue(this.Properties.ValueMember, 0);

                if (m_ObjBind != null)
                {
                    // In this overload, a list longer than DEFAULTPOPUPCOUNT leaves DropDownRows
                    // at its previous value.
                    if (m_ObjBind.Count <= CacheManager.AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        this.Properties.DropDownRows = m_ObjBind.Count;
                    }                    
                }

                this.Properties.ForceInitialize();
                colData = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// this is property class tocheck values changed or not in combo
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                // GetSelectedDataRow gives the bound row whose value matches EditValue. When none
                // matches, for example after EditValue is set to null, m_ObjParam becomes null and
                // subscribers receive null.
                m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();
                if (m_ProductSelected != null)
                {
                    m_ProductSelected(this, new EventArgs(), m_ObjParam);
                }

                // The base event runs after the ProductSelected subscribers. If one of them
                // throws, the exception is logged and the base notification is skipped.
                base.OnEditValueChanged();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// this provide and return the value of selecting item in combo
        /// </summary>
        [Browsable(false), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get { return m_ObjParam; }
            // Setting EditValue runs OnEditValueChanged, which replaces m_ObjParam with the
            // matching row from the bound list, or with null if the text matches none. Assigning
            // null stores null but leaves EditValue as it was.
            set { m_ObjParam = value; if (m_ObjParam != null) this.EditValue = m_ObjParam.DisplayString; }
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
                // The base handler runs first. Any exception, from it or from moving focus, is
                // swallowed without logging.
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                    return;
                }
            }
            catch { }
        }
    }
}
