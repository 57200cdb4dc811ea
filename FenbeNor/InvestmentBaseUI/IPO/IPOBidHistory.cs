/*
 * Hosts a grid of bid history rows, which does not allow adding new rows, inside a layout control,
 * and supplies the persistence hooks that a workspace calls through IPersistentWidget. Each
 * constructor runs InitControl first. InitControl builds the designer controls and, when a cached
 * IPOHistory.xml layout exists, restores it and applies shared grid settings; the data-source
 * constructor then binds the grid to the caller's list. Saving and resetting the layout both use a
 * workspace layout folder from CacheManager joined with the grid's LayoutFilePath. The methods
 * with try blocks log exceptions and return normally.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Interfaces;
using FenbeNor.Utilities;
using Dapfor.Net.Ui;

namespace FenbeNor.InvestmentBaseUI.IPO
{
    public partial class IPOBidHistory : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Starts as an empty list so DataBind is not null before a data source is given. The
        /// data-source constructor replaces it and binds the grid to it; assigning DataBind later
        /// swaps the field but does not rebind the grid.
        /// </summary>
        private BindingList<FenbeNor.ObjectFactory.BaseObject> m_DataBind = new BindingList<BaseObject>();
        /// <summary>
        /// Adds and removes handlers without a lock: each pass combines onto a snapshot of m_OperationCompleted and
        /// retries until no other thread has replaced m_OperationCompleted in between, so a concurrent subscribe is
        /// never lost.
        /// </summary>
        public event OperationCompeled OperationCompleted
        {
            add
            {
                OperationCompeled current = m_OperationCompleted;
                OperationCompeled oldHandler;
                do
                {
                    oldHandler = current;
                    OperationCompeled newHandler =
                                (OperationCompeled)System.Delegate.Combine(oldHandler, value);
                    // CompareExchange stores newHandler only if the field still holds oldHandler,
                    // and returns the value it found. If that value differs from oldHandler,
                    // another thread changed the field, so the loop combines again onto the
                    // returned value.
                    current = System.Threading.Interlocked.CompareExchange
                        <FenbeNor.ObjectFactory.OperationCompeled>(ref m_OperationCompleted, newHandler, oldHandler);
                } while (oldHandler != current);
            }
            remove
            {
                OperationCompeled current = m_OperationCompleted;
                OperationCompeled oldHandler;
                do
                {
                    oldHandler = current;
                    // Delegate.Remove drops the last matching invocation of value. Removing a
                    // handler that was never added leaves the list unchanged, and removing the
                    // only handler yields null.
                    OperationCompeled newHandler =
                                (OperationCompeled)System.Delegate.Remove(oldHandler, value);
                    current = System.Threading.Interlocked.CompareExchange
                        <FenbeNor.ObjectFactory.OperationCompeled>(ref m_OperationCompleted, newHandler, oldHandler);
                } while (oldHandler != current);
            }
        }

        public string RequestType
        {
            set { m_sRequestType = value; }
            get { return m_sRequestType; }
        }

        public BaseObject RequestObject
        {
            set { m_RequestObj = value; }
            get { return m_RequestObj; }
        }

        public TxLayoutControl Layoutcontrol
        {
            set { txLayoutControl1 = value; }
            get { return txLayoutControl1; }
        }

        public BindingList<FenbeNor.ObjectFactory.BaseObject> DataBind
        {
            set { m_DataBind = value; }
            get { return m_DataBind; }
        }
        public IPOBidHistory()
        {
            InitControl();
        }

        public TxGrid IPOBidDetails
        {
            set { grdIPOHistory = value; }
            get { return grdIPOHistory; }
        }

        private void InitControl()
        {
            try
            {
                InitializeComponent();
                grdIPOHistory.RowAdded -= new System.EventHandler<GridRowEventArgs>(grdMargins_RowAdded);
                // The saved layout is applied only when this cached file exists; otherwise the
                // designer defaults stay, including ShowNegative set to true.
                string sLayoutfile = FenbeNor.CacheManager.CacheManager.GetLayoutFileName("IPOHistory.xml");
                if (System.IO.File.Exists(sLayoutfile))
                {
                    grdIPOHistory.RestoreLayout(sLayoutfile, null);
                    // Set after RestoreLayout so they override whatever the file stored: zeros are
                    // shown and negatives are hidden.
                    grdIPOHistory.ShowZeroValue = true;
                    grdIPOHistory.ShowNegative = false;
                    FenbeNor.CacheManager.CacheManager.ApplyGridSettings(grdIPOHistory, "IPOHistory", true);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so construction still completes, possibly without the
                // saved layout.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public IPOBidHistory(BindingList<FenbeNor.ObjectFactory.BaseObject> DataSource)
        {
            try
            {
                InitControl();
                m_DataBind = DataSource;
                // InitControl must run first because it creates grdIPOHistory. Binding to a
                // BindingList lets changes to the caller's list raise notifications to the grid.
                grdIPOHistory.DataSource = m_DataBind;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        private void grdMargins_RowAdded(object sender, GridRowEventArgs e)
        {
            try
            {
                e.Row.Adjust();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public void RestoreMarginsLayout(string FileName)
        {
            try
            {
                // Restores the outer layout control's arrangement from the named XML file, not the
                // grid's column layout.
                Layoutcontrol.RestoreLayoutFromXml(FileName);
            }

            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        public void SaveGridLayout()
        {
            try
            {
                // Writes only when the grid reports a change. Clearing LayoutChanged afterwards
                // makes repeated calls do nothing until the next change.
                if (grdIPOHistory.LayoutChanged)
                {
                    if (!Directory.Exists(FenbeNor.CacheManager.CacheManager.GetActiveWSLayoutPath))
                    {
                        Directory.CreateDirectory(FenbeNor.CacheManager.CacheManager.GetActiveWSLayoutPath);
                    }
                    // The path is plain concatenation, so the workspace path must end with a
                    // separator or LayoutFilePath must begin with one.
                    grdIPOHistory.SaveLayout(FenbeNor.CacheManager.CacheManager.GetActiveWSLayoutPath + grdIPOHistory.LayoutFilePath);
                    grdIPOHistory.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public void RestoreDefaultGridLayout()
        {
            try
            {
                if (System.IO.File.Exists(FenbeNor.CacheManager.CacheManager.GetActiveWSLayoutPath + grdIPOHistory.LayoutFilePath))
                {
                    // Removes the per-workspace copy that SaveGridLayout writes, using the same
                    // concatenated path.
                    System.IO.File.Delete(FenbeNor.CacheManager.CacheManager.GetActiveWSLayoutPath + grdIPOHistory.LayoutFilePath);
                }
                // Closes the host only when the grandparent's exact type is DockPanel; a subclass
                // does not match because GetType is compared with Equals. If Parent is null, the
                // exception is caught and logged.
                if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                {
                    ((DevExpress.XtraBars.Docking.DockPanel)this.Parent.Parent).Close();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region IPersistentWidget Members

        public string WidgetClassName
        {
            // Reports RequestType as the class name, so it is null until RequestType is set.
            get { return m_sRequestType; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// These interface entry points forward to the public layout methods.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
            RestoreDefaultGridLayout();
        }

        public void SaveIGridLayout()
        {
            SaveGridLayout();
        }

        public string UIMode { get; set; }

        public string SyncLink { get; set; }

        public bool ShowGridLayoutContextMenu
        {
            get { return true; }
        }

        #endregion

        private void grdIPOHistory_DoubleClick(object sender, EventArgs e)
        {
        }

        public void ResetData()
        {
        }

        private void grdIPOHistory_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cell ceTest = grdIPOHistory.HitTests.CellTest(e.Location);
        }
       

        #region IPersistentWidget Members


        public void InitializeControl()
        {
        }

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

    }
}
