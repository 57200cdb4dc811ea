/*
 * A DevExpress lookup editor for strategy statuses, shown as one column with no header or footer
 * that filters as the user types. One BindControl overload reads the cached
 * CacheManager.StrategyWraperDB.StrategyStatus list and the other takes a caller's source; both
 * clear and rebuild the columns, so the last call wins. Either overload returns false rather than
 * throwing when a step fails. Pressing Enter moves focus to the next tab stop of a recognized
 * parent while EnableAutoFocus is true.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.Strategy.BaseControls
{
    [System.Drawing.ToolboxBitmap(typeof(ComboBoxEdit))]
    public class TxStrategyStatus : LookUpEdit
    {
        private System.ComponentModel.IContainer components;

        public TxStrategyStatus()
        {
            // A blank NullText keeps the edit box empty until a status is chosen.
            Properties.NullText = "";
        }

        /// <summary>
        /// Binds the cached strategy-status list with DisplayName as field and caption; with the
        /// default, each item must expose DisplayString for text to show. Returns true only after
        /// every step has run.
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

                // Read from the cache each time this runs, so a second call picks up a replaced
                // list.
                this.Properties.DataSource = FenbeNor.Strategies.CacheManager.CacheManager.StrategyWraperDB.StrategyStatus;

                //Add DisplayMember
                this.Properties.DisplayMember = DisplayName;

                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;

                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                // Zero width plus the 10 by 10 minimum leaves popup sizing to the best-fit column
                // instead of a fixed width.
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;

                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                // The only column is index 0, so typed text filters against the display field.
                this.Properties.AutoSearchColumnIndex = 0;

                // Forces the editor to apply the rebuilt settings immediately instead of on first
                // display.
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
        /// Identical to the overload above except that the data source comes from the caller, so
        /// this editor can list items other than the cached statuses. Rebinding replaces any
        /// earlier column and source; an exception mid-way returns false with the editor partly
        /// set.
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
                // The source must expose a member named DisplayName for the single column to show
                // text.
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

                // Applies the caller's source and column straight away.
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
        /// Defaults to true; turning it off keeps focus here after Enter while the base Enter
        /// handling still runs.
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
                // The base call runs first so the editor and KeyDown subscribers see Enter before
                // focus leaves.
                base.OnKeyDown((KeyEventArgs)e);
                if (e.KeyCode == Keys.Return)
                {
                    if (m_EnableAutoFocus)
                    {
                        // Only a parent whose runtime type equals one of these four moves focus;
                        // derived types fall through. SelectNextControl goes forward from the
                        // parent's active control, over tab stops, into nested containers,
                        // wrapping at the end; exceptions, such as one from a missing parent, are
                        // swallowed.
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

        /// <summary>
        /// Disposes the components container if present and disposal comes from code, then always
        /// calls the base.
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
    }
}
