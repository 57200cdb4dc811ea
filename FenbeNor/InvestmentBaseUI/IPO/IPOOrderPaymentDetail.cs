/*
 * Shows IPO order payment details in two grids: cheque/DD payments on top and online payments
 * below, arranged by a layout control built in InitializeComponent. Both constructors run
 * InitControl, which creates the designer controls and then restores each grid's column layout
 * from the cache manager's layout files when those files exist. The three-argument constructor
 * also records the toolbar item name as the request type and binds the cheque/DD grid to the
 * caller's list. SaveGridLayout and RestoreDefaultGridLayout write or delete both grids' layout
 * files in the active workspace folder, and the IPersistentWidget members forward to them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Dapfor.Net.Ui;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using System.IO;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars;
using FenbeNor.BaseControls;

namespace FenbeNor.InvestmentBaseUI.IPO
{
    public partial class IPOOrderPaymentDetail : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region Private Variables
        /// <summary>
        /// Name of the toolbar item that opened the control. It stays null when the parameterless
        /// constructor is used, so WidgetClassName returns null in that case.
        /// </summary>
        private string m_sRequestType = null;

        /// <summary>
        /// Starts as an empty list, so DataBind is not null before a data source is supplied.
        /// Assigning DataBind later only replaces this field and does not rebind grdChequeDD.
        /// </summary>
        private BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();
        /// <summary>
        /// The request object passed in with the data list, exposed through RequestObject.
        /// </summary>
        private BaseObject m_RequestObj; 

         #endregion Private Variables

        #region Public Events & Delegates
         /// <summary>Occurs when operation compeled.</summary>
         public event OperationCompeled OperationCompleted;
        #endregion

         #region Construtors

        /// <summary>
        /// Initializes a new instance of the UserControl class with default settings.
        /// </summary>
        public IPOOrderPaymentDetail()
        {
            // Designer and default path: no request type and no data source, so both grids start
            // empty.
            InitControl();
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Kept out of the property grid and out of designer serialization so the runtime list is
        /// never written into designer code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public BindingList<BaseObject> DataBind
        {
            get { return m_DataBind; }
            set { m_DataBind = value; }
        }

         /// <summary>Gets or sets the cheque/dd grid view.</summary>
         /// <value>TxGrid instance that encapsulates grid object and properties.</value>
         public TxGrid ChequeDDDetails
         {
             // Assigning a grid here only changes the field. The layout item created in
             // InitializeComponent keeps hosting the grid it was given.
             get { return grdChequeDD; }
             set { grdChequeDD = value; }
         }

         /// <summary>Gets or sets the net banking details grid view.</summary>
         /// <value> TxGrid instance that encapsulates grid object and properties. </value>
         public TxGrid OnlineDetails
         {
             get { return grdOnline; }
             set { grdOnline = value; }
         }

         /// <summary>Gets or sets the type of the request.</summary>
         /// <value>The type of the request.</value>
         public string RequestType
         {
             get { return m_sRequestType; }
             set { m_sRequestType = value; }
         }

         public BaseObject RequestObject
         {
             get { return m_RequestObj; }
             set { m_RequestObj = value; }
         }

        #endregion

        #region Private Functions 

        /// <summary>
        /// Must run before any grid is touched, because InitializeComponent is what creates
        /// grdChequeDD and grdOnline.
        /// </summary>
        private void InitControl()
        {
            try
            {
                InitializeComponent();

                // Removing a handler that is not attached has no effect, so grdChequeDD ends up
                // without the row-adjust handler after this line.
                grdChequeDD.RowAdded -= grdMargins_RowAdded;

                //Load Grid Layouts
                string gridLayoutFileName = CacheManager.CacheManager.GetLayoutFileName("IPOPaymentDetailsBank.xml");
                Header headerStyLayout = null;
                // If the file is missing, the grid keeps its designer settings, including
                // ShowNegative = true. A restored layout instead sets ShowNegative to false.
                if (File.Exists(gridLayoutFileName))
                {
                    grdChequeDD.RestoreLayout(gridLayoutFileName, headerStyLayout);
                    grdChequeDD.ShowZeroValue = true;
                    grdChequeDD.ShowNegative = false;
                    // Called after RestoreLayout, so these settings are applied on top of whatever
                    // the layout file restored.
                    CacheManager.CacheManager.ApplyGridSettings(grdChequeDD, "IPOPaymentDetailsBank", true);
                }

                gridLayoutFileName = string.Empty;
                // Same sequence for the online grid, using its own layout file and its own
                // settings key.
                gridLayoutFileName = CacheManager.CacheManager.GetLayoutFileName("IPOPaymentDetailsOnline.xml");
                headerStyLayout = null;
                if (File.Exists(gridLayoutFileName))
                {
                    grdOnline.RestoreLayout(gridLayoutFileName, headerStyLayout);
                    grdOnline.ShowZeroValue = true;
                    grdOnline.ShowNegative = false;
                    CacheManager.CacheManager.ApplyGridSettings(grdOnline, "IPOPaymentDetailsOnline", true);
                }
                
            }
            catch (Exception ex)
            {
                // Every failure is logged and swallowed. If InitializeComponent itself throws, the
                // control is left only partly built.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion


         #region Constructors

        /// <summary>
        /// Initializes a new instance of the UserControl class with default settings.
        /// </summary>
        /// <param name="e">Toolbar Tab click event utilized to get the request code.</param>
        public IPOOrderPaymentDetail(BindingList<BaseObject> DataSource, BaseObject RequestObject, ItemClickEventArgs e)
        {
            try
            {
                // Read before InitControl. A null e or e.Item throws here, and the catch below
                // then skips InitControl entirely, so the grids are never created.
                m_sRequestType = e.Item.Name;
                InitControl();
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                // Only the cheque/DD grid is bound to the supplied list here.
                grdChequeDD.DataSource = m_DataBind; 
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region Events
        private void grdMargins_RowAdded(object sender, GridRowEventArgs e)
        {
            try
            {
                // Adjusts the newly added row through the grid row API. Any error is logged rather
                // than thrown.
                e.Row.Adjust();
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion Events

        #endregion

         #region Public Functions

        /// <summary>
        /// Restores the margins layout.
        /// </summary>
        /// <param name="FileName">Name of the file.</param>
        public void RestoreMarginsLayout(string FileName)
        {
            try
            {
                // Restores the arrangement of the outer layout control (its groups and items), not
                // the grids' column layouts.
                Layoutcontrol.RestoreLayoutFromXml(FileName);
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Saves the grid layout.
        /// </summary>
        public void SaveGridLayout()
        {
            try
            {
                // Writes only when at least one grid is flagged as changed. Once either grid is
                // flagged, both layouts are saved.
                if (grdChequeDD.LayoutChanged || grdOnline.LayoutChanged)
                {
                    if (!Directory.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath))
                    {
                        Directory.CreateDirectory(CacheManager.CacheManager.GetActiveWSLayoutPath);
                    }

                    // The grid's LayoutFilePath is appended to the workspace layout folder by
                    // plain string concatenation.
                    grdChequeDD.SaveLayout(CacheManager.CacheManager.GetActiveWSLayoutPath + grdChequeDD.LayoutFilePath);
                    // Clearing the flag prevents the next call from saving again until the user
                    // changes the layout once more.
                    grdChequeDD.LayoutChanged = false;
                    grdOnline.SaveLayout(CacheManager.CacheManager.GetActiveWSLayoutPath + grdOnline.LayoutFilePath);
                    grdOnline.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Restores the default grid layout.
        /// </summary>
        public void RestoreDefaultGridLayout()
        {
            try
            {
                // Removes each grid's saved layout from the active workspace folder, checking each
                // file separately so a missing one is skipped.
                if (File.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath + grdChequeDD.LayoutFilePath))
                {
                    File.Delete(CacheManager.CacheManager.GetActiveWSLayoutPath + grdChequeDD.LayoutFilePath);
                }
                if (File.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath + grdOnline.LayoutFilePath))
                {
                    File.Delete(CacheManager.CacheManager.GetActiveWSLayoutPath + grdOnline.LayoutFilePath);
                }

                // Closes the DockPanel two levels up only when its type is exactly DockPanel, so
                // subclasses do not match. A null Parent throws and is logged.
                if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DockPanel)))
                    (this.Parent.Parent as DockPanel).Close();
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region IPersistentWidget Members

        /// <summary>
        /// The widget is identified by the request type taken from the toolbar item name.
        /// </summary>
        public string WidgetClassName
        {
            get { return this.m_sRequestType; }
        }

        /// <summary>
        /// Always empty, because this widget is not tied to any symbol.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// Interface entry point that forwards to RestoreDefaultGridLayout.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
            RestoreDefaultGridLayout();
        }
        /// <summary>
        /// Interface entry point that forwards to SaveGridLayout.
        /// </summary>
        public void SaveIGridLayout()
        {
            SaveGridLayout();
        }

        public string UIMode { get; set; }

        public string SyncLink { get; set; }

        /// <summary>
        /// Always true, so the grid layout context menu is always offered for this widget.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get
            {
                return true;
            }
        }

        private void grdChequeDD_Click(object sender, EventArgs e)
        {

        }
        #region IPersistentWidget Members


        public void ResetData()
        {
           
        }

        #endregion

        #region BaseWidget Members

        #region IBaseWidget Members

        public void InitializeControl()
        {
            
        }

        #region IBaseWidget Members

        /// <summary>
        /// Returns an empty string, because no internal layout is serialized by this control.
        /// </summary>
        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {
           
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
           
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        #endregion

        #endregion

        #endregion

        #region IPersistentWidget Members


        /// <summary>
        /// The root layout control that RestoreMarginsLayout restores from XML.
        /// </summary>
        public TxLayoutControl Layoutcontrol
        {
            get { return txLayoutControl1; }
            set { txLayoutControl1 = value; }
        }

        #endregion



        #endregion
    }
}
