/*
 * Presents the cached alert-type list as a single-column, headerless drop-down and keeps the
 * chosen entry as an FenbenorEnum. The constructor only clears the value, so the owner must call
 * BindControl before use. BindControl loads CacheManager.EnumMasterDB.AlertTypes and sizes the
 * popup. OnEditValueChanged caches the selected row for SelectedItem, and the SelectedItem setter
 * drives the editor back through the display string. Pressing Enter hands focus to the next
 * control while EnableAutoFocus is true, and errors in binding and selection are logged rather
 * than thrown.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using System.Runtime.Remoting;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

#endregion

namespace FenbeNor.BaseControls.Controls
{
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class AlertTypeCombo : LookUpEdit
    {
        #region Instance Members

        /// <summary>
        /// m_ObjParam hold the Selected item from the control
        /// </summary>
        private FenbenorEnum m_ObjParam;

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public AlertTypeCombo()
        {
            // Starts with no selection; the empty NullText makes that state display as blank.
            this.EditValue = null;
            this.Properties.NullText = "";

        }

        #region  Bind the control
        /// <summary>
        /// Columns are cleared first, so calling this again rebuilds the single column instead of
        /// adding a second one.
        /// </summary>
        public void BindControl()
        {
            try
            {
                #region Initializing LookUpColumn

                this.Properties.Columns.Clear();
                LookUpColumnInfo column = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Options");
                this.Properties.Columns.Add(column);

                #endregion
                // Replaces the initial empty list with the cached one; if the cache yields null,
                // the editor gets no data source and the row-count step below is skipped.
                m_ObjBind = CacheManager.CacheManager.EnumMasterDB.AlertTypes;

                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                // Display and value members are the same field, so EditValue holds the shown text
                // rather than the row object, and two entries with equal text share one value.
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;

                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;

                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

                if (m_ObjBind != null)
                {
                    // Caps the visible rows: with a cap of 8, a 5-item list shows 5 rows and a
                    // 12-item list shows 8 and scrolls.
                    if (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        this.Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else
                    {
                        this.Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }

                this.Properties.ForceInitialize();

                column = null;
            }
            catch (Exception ex)
            {
                // Settings applied before the failing step stay in place; nothing is rolled back
                // or rethrown.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion


        #region OnEditValueChanged Event




        /// <summary>
        /// Raise the Associated Events.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                // Caches the selected row before base raises EditValueChanged, so handlers reading
                // SelectedItem see the new value. A row that is not an FenbenorEnum throws, which is
                // logged and also suppresses the base event.
                m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();
                base.OnEditValueChanged();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
   

        #endregion

        #region SelectedItem
        /// <summary>
        /// Sets or gets the m_ObjParam
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get
            {
                // Returns the row cached by the last selection change or setter call; it is not
                // re-read from EditValue.
                return this.m_ObjParam;
            }
            set
            {
                // Assigning null only clears the cache; EditValue keeps the previous entry, so the
                // editor still shows it.
                m_ObjParam = value;
      
                if (m_ObjParam != null)
                {
                    // ValueMember is the display field, so the object's display string is assigned.
                    this.EditValue = m_ObjParam.DisplayString;
                }
              
            }
        }
        #endregion
        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion



        #region Instance Members

        /// <summary>
        /// binding list that hold the alert types 
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBind= new BindingList<FenbenorEnum>();

        #endregion
         #region EnableAutoFocus
        /// <summary>
        /// On by default, so Enter advances focus unless a form turns it off.
        /// </summary>
        private bool m_EnableAutoFocus = true;

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        } 
        #endregion

        #region OnKeyDown Event
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                // The base handler runs first, then Enter moves focus to the next control when
                // auto-focus is on; any exception from either step is discarded.
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }

            }
            catch { }
        }
	#endregion
    }
}
