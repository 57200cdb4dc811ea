/*
 * A DevExpress lookup editor for strategy order statuses, shown as one column with no header or
 * footer that filters as the user types. One BindControl overload loads the cached
 * CacheManager.StrategyWraperDB.StrategyOrderStatus list and the other takes any source; both
 * clear the columns first, so whichever runs last decides what is shown. Either returns false
 * instead of throwing when a step fails. Pressing Enter moves focus to the next tab stop of a
 * recognized parent while EnableAutoFocus is true.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.Strategy.BaseControls
{
    public class TxStrategyOrderStatus : LookUpEdit
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Releases the components container only when it exists and disposal comes from code; the
        /// base is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #region Constructor

        public TxStrategyOrderStatus()
        {
            // Empty NullText shows a blank box while no status is selected.
            Properties.NullText = "";
        }

        #endregion

        #region Public Methods / Properties

        /// <summary>
        /// Binds to the cached order-status list using DisplayName as both the field and caption;
        /// the default DisplayString requires each item to expose a member of that name. Returns
        /// true only if every step ran.
        /// </summary>
        public bool BindControl(String DisplayName = "DisplayString")
        {
            bool IsSuccess = false;
            try
            {
                // Remove all the lookupColumns.
                this.Properties.Columns.Clear();

                LookUpColumnInfo DisplayColumn = new LookUpColumnInfo(DisplayName, DisplayName);
                this.Properties.Columns.Add(DisplayColumn);

                // Evaluated on each call, so rebinding picks up the list the cache holds now.
                this.Properties.DataSource = FenbeNor.Strategies.CacheManager.CacheManager.StrategyWraperDB.StrategyOrderStatus;

                //Add DisplayMember
                this.Properties.DisplayMember = DisplayName;

                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;

                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                // Zero popup width and a 10 by 10 minimum let the best-fit column size the popup
                // instead of a fixed width.
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;

                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                // Column 0 is the single display column, so auto-filter searches the shown text.
                this.Properties.AutoSearchColumnIndex = 0;

                // Applies the new column and data settings at once rather than on first display.
                this.Properties.ForceInitialize();
                DisplayColumn = null;
                IsSuccess = true;
            }
            catch (Exception err)
            {

            }
            return IsSuccess;
        }

        /// <summary>
        /// Same setup as the overload above except that the caller supplies the data source, so
        /// this control can show a list other than the cached one. A failure part way leaves the
        /// editor partly configured and returns false.
        /// </summary>
        public bool BindControl(Object Source, String DisplayName = "DisplayString")
        {
            bool IsSuccess = false;
            try
            {
                // Remove all the lookupColumns.
                this.Properties.Columns.Clear();

                LookUpColumnInfo DisplayColumn = new LookUpColumnInfo(DisplayName, DisplayName);
                this.Properties.Columns.Add(DisplayColumn);
                // Any object the editor can bind to is accepted; it must expose the DisplayName
                // field for the single column to show text.
                this.Properties.DataSource = Source;
                //Add DisplayMember
                this.Properties.DisplayMember = DisplayName;

                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;

                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;

                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;

                // Makes the editor take up the new data source and column at once.
                this.Properties.ForceInitialize();
                DisplayColumn = null;
                IsSuccess = true;
            }
            catch (Exception err)
            {

            }
            return IsSuccess;
        }

        #endregion


        /// <summary>
        /// Defaults to true; when false, Enter still reaches the base handling but focus stays on
        /// this editor.
        /// </summary>
        public Boolean EnableAutoFocus
        {
            get
            {
                return this.m_EnableAutoFocus;
            }
            set
            {
                this.m_EnableAutoFocus = value;
            }
        }

        private bool m_EnableAutoFocus = true;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Base handling runs first, so KeyDown subscribers handle Enter before focus moves
                // away.
                base.OnKeyDown((KeyEventArgs)e);
                if (e.KeyCode == Keys.Return)
                {
                    if (m_EnableAutoFocus)
                    {
                        // The parent's runtime type must equal one of the four types exactly;
                        // otherwise focus does not move. SelectNextControl starts from the
                        // parent's active control, goes forward over tab stops, enters nested
                        // containers and wraps; any exception is caught and ignored.
                        if (this.Parent.GetType().Equals(typeof(TxLayoutControl)))
                        {
                            ((TxLayoutControl)(this.Parent as TxLayoutControl)).SelectNextControl(((TxLayoutControl)(this.Parent as TxLayoutControl)).ActiveControl, true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                        {
                            ((DevExpress.XtraBars.Docking.DockPanel)(this.Parent as DevExpress.XtraBars.Docking.DockPanel)).SelectNextControl(((DevExpress.XtraBars.Docking.DockPanel)(this.Parent as DevExpress.XtraBars.Docking.DockPanel)).ActiveControl, true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(XtraForm)))
                        {
                            ((XtraForm)(this.Parent as XtraForm)).SelectNextControl(((XtraForm)(this.Parent as XtraForm)).ActiveControl, true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(XtraUserControl)))
                        {
                            ((XtraUserControl)(this.Parent as XtraUserControl)).SelectNextControl(((XtraUserControl)(this.Parent as XtraUserControl)).ActiveControl, true, true, true, true);
                        }
                    }
                }
            }
            catch
            {

            }
        }
    }
}
