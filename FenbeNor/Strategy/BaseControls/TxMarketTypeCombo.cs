/*
 * A DevExpress lookup editor for market types with Enter-to-advance navigation. BindControl clears
 * the column list, adds one column named by DisplayName and sets the data source, by default the
 * cached MarketType collection. It then configures a header-less, auto-filtering popup sized to
 * its content, forces initialization and reports success as a bool. OnKeyDown moves focus to the
 * next tab stop of the parent container when EnableAutoFocus is set and the parent is one of four
 * exact types.
 */
namespace FenbeNor.Strategy.BaseControls
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using DevExpress.XtraEditors.Repository;
    using FenbeNor.CacheManager;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.Utils;
    using DevExpress.XtraLayout;
    using DevExpress.XtraBars.Docking;
    using FenbeNor.ObjectFactory;
    using FenbeNor.BaseControls.Controls;

    /// <summary>
    /// TxMarketTypeCombo
    /// </summary>
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class TxMarketTypeCombo : DevExpress.XtraEditors.LookUpEdit
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
        }
        private Boolean m_EnableAutoFocus = true;

        public TxMarketTypeCombo()
        {
            // A blank NullText keeps the box empty whenever nothing is selected, before and after
            // binding.
            this.Properties.NullText = "";
        }

        /// <summary>
        ///  Bind control data
        /// </summary>
        /// <returns></returns>
        public bool BindControl(string DisplayName = "DisplayString")
        {
            // Becomes true only after the last configuration step; an exception anywhere returns
            // false without undoing the earlier steps.
            bool Success = false;

            try
            {
                // Removing existing columns first means a second BindControl call replaces the
                // column instead of adding another.
                this.Properties.Columns.Clear();

                LookUpColumnInfo DisplayNameCol = new LookUpColumnInfo(DisplayName, DisplayName);

                this.Properties.Columns.Add(DisplayNameCol);

                // Uses the shared cached MarketType collection; the DisplayName column reads the
                // member of that name from each item.
                this.Properties.DataSource = FenbeNor.Strategies.CacheManager.CacheManager.StrategyWraperDB.MarketType;
                this.Properties.DisplayMember = DisplayName;

                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;

                // A small minimum and a zero PopupWidth leave the popup width to the best-fit pass
                // configured above.
                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;

                this.Properties.SearchMode = SearchMode.AutoFilter;
                // Auto-search targets column 0, which is the only column after the Clear and Add
                // above.
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.ForceInitialize();

                // Only drops the local reference; the column stays in the Columns collection.
                DisplayNameCol = null;

                Success = true;
            }
            catch (Exception)
            {
            }

            return Success;
        }


        /// <summary>
        /// Overload that takes the data source from the caller instead of the cache, with identical
        /// column and popup settings.
        /// </summary>
        public bool BindControl(Object Source, string DisplayName = "DisplayString")
        {
            bool Success = false;

            try
            {
                this.Properties.Columns.Clear();

                LookUpColumnInfo DisplayNameCol = new LookUpColumnInfo(DisplayName, DisplayName);

                this.Properties.Columns.Add(DisplayNameCol);

                this.Properties.DataSource = Source;
                this.Properties.DisplayMember = DisplayName;

                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;

                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;

                this.Properties.SearchMode = SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.ForceInitialize();

                DisplayNameCol = null;

                Success = true;
            }
            catch (Exception)
            {
            }

            return Success;
        }

        /// <summary>
        /// When Enter pressed, auto focus to next control
        /// </summary>
        public Boolean EnableAutoFocus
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

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);

                if (e.KeyCode == Keys.Enter)
                {
                    if (m_EnableAutoFocus)
                    {
                        // The type comparison is exact: a parent of any other class, including
                        // subclasses of these four, falls through and focus does not move. Each
                        // call walks forward from the container's ActiveControl, visits only tab
                        // stops, enters nested containers and wraps past the last control.
                        if (this.Parent.GetType().Equals(typeof(TxLayoutControl)))
                        {
                            (this.Parent as TxLayoutControl).SelectNextControl
                                ((this.Parent as TxLayoutControl).ActiveControl,
                                true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DockPanel)))
                        {
                            (this.Parent as DockPanel).SelectNextControl
                                ((this.Parent as DockPanel).ActiveControl,
                                true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraForm)))
                        {
                            (this.Parent as DevExpress.XtraEditors.XtraForm).SelectNextControl
                                ((this.Parent as DevExpress.XtraEditors.XtraForm).ActiveControl,
                                true, true, true, true);
                        }
                        else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraUserControl)))
                        {
                            (this.Parent as DevExpress.XtraEditors.XtraUserControl).SelectNextControl
                                ((this.Parent as DevExpress.XtraEditors.XtraUserControl).ActiveControl,
                                true, true, true, true);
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
