/*
 * Part of a market top-N control that shows five grids (gainer, loser, volume, value and trade),
 * each with an "All" or "Index" scope option. Choosing a scope in one group sets the same scope in
 * the other four, and each change is passed on to m_OptionChanged. Refresh clicks are passed on to
 * m_RefreshClicked. Each print button stores a page title in _printTitle, sets up its grid's print
 * settings and opens a print preview. OnPrintPage reads _printTitle when it draws each page's
 * header, then adds a footer with the user code, the time and the page count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    public partial class TopNpage : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region eventHandler

        /// <summary>
        /// When Volume switches to "All", the "All" option in each of the other four groups is
        /// checked too. Setting those Checked values can run their own handlers, which repeat the
        /// sync. When the option is unchecked, the handler only passes the event on.
        /// </summary>
        private void rbtnVolumeAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnVolumeAll.Checked)
            {
                rbtnGainerAll.Checked = true;
                rbtnLooserAll.Checked = true;               
                rbtnValueAll.Checked = true;
                rbtnTradeAll.Checked = true;
            }

            // The m_OptionChanged handler runs on both check and uncheck, so one user click can fire it several
            // times across the groups.
            if (this.m_OptionChanged != null)
            {
                this.m_OptionChanged(sender, e);
            }
        }

        /// <summary>
        /// Same as the Volume "All" handler, but for the "Index" scope. Checking Volume "Index"
        /// checks "Index" in the gainer, loser, value and trade groups.
        /// </summary>
        private void rbtnVolumeIndex_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnVolumeIndex.Checked)
            {
                rbtnGainerIndex.Checked = true;
                rbtnLooserIndex.Checked = true;
                rbtnValueIndex.Checked = true;
                rbtnTradeIndex.Checked = true;
            }

            if (this.m_OptionChanged != null)
            {
                this.m_OptionChanged(sender, e);
            }
        }

        /// <summary>
        /// Checking Value "All" puts the other four groups on "All", in the same way as the Volume
        /// handler.
        /// </summary>
        private void rbtnValueAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnValueAll.Checked)
            {
                rbtnGainerAll.Checked = true;
                rbtnLooserAll.Checked = true;
                rbtnVolumeAll.Checked = true;
                rbtnTradeAll.Checked = true;
            }

            if (this.m_OptionChanged != null)
            {
                this.m_OptionChanged(sender, e);
            }
        }

        /// <summary>
        /// Checking Value "Index" puts the other four groups on "Index".
        /// </summary>
        private void rbtnValueIndex_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnValueIndex.Checked)
            {
                rbtnGainerIndex.Checked = true;
                rbtnLooserIndex.Checked = true;
                rbtnVolumeIndex.Checked = true;
                rbtnTradeIndex.Checked = true;
            }

            if (this.m_OptionChanged != null)
            {
                this.m_OptionChanged(sender, e);
            }
        }

        /// <summary>
        /// Checking Trade "All" puts the other four groups on "All". Each group's handler lists the
        /// four groups other than its own.
        /// </summary>
        private void rbtnTradeAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnTradeAll.Checked)
            {
                rbtnGainerAll.Checked = true;
                rbtnLooserAll.Checked = true;
                rbtnVolumeAll.Checked = true;
                rbtnValueAll.Checked = true;
            }

            if (this.m_OptionChanged != null)
            {
                this.m_OptionChanged(sender, e);
            }
        }

        /// <summary>
        /// Checking Trade "Index" puts the other four groups on "Index", which completes the set of
        /// six scope handlers.
        /// </summary>
        private void rbtnTradeIndex_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnTradeIndex.Checked)
            {
                rbtnGainerIndex.Checked = true;
                rbtnLooserIndex.Checked = true;
                rbtnVolumeIndex.Checked = true;
                rbtnValueIndex.Checked = true;
            }

            if (this.m_OptionChanged != null)
            {
                this.m_OptionChanged(sender, e);
            }
        }

        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose. On the finalizer path
            // (disposing false) only the base class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IPersistentWidget

        /// <summary>
        /// Turns the customisation menu on or off for the main layout and all five grid layouts
        /// with one flag, so their states cannot drift apart.
        /// </summary>
        private void EnableLayoutCustomisation(bool blnEnable)
        {
            layoutMain.AllowCustomizationMenu = blnEnable;
            layoutGainer.AllowCustomizationMenu = blnEnable;
            layoutLooser.AllowCustomizationMenu = blnEnable;
            layoutVolume.AllowCustomizationMenu = blnEnable;
            layoutValue.AllowCustomizationMenu = blnEnable;
            layoutTrade.AllowCustomizationMenu = blnEnable;
        }
        /// <summary>
        /// Reads and writes _wsName directly, with no checks, so null or an empty name is stored as
        /// given.
        /// </summary>
        public string WorkspaceName
        {
            get
            {
                return _wsName;
            }
            set
            {
                _wsName = value;
            }
        }

        #endregion

        #region IWidget Member

        private void Refresh_Click(object sender, EventArgs e)
        {
            // Refresh only forwards to m_RefreshClicked; when nothing is subscribed the click does nothing.
            if (this.m_RefreshClicked != null)
            {
                m_RefreshClicked(sender, e);
            }
        }

        /// <summary>
        /// The title is set before the preview opens so that OnPrintPage can draw "GAINER" in the
        /// header. It stays set after the dialog closes. The grid prints in landscape with its
        /// column header repeated on every page and no row selector. The using block disposes the
        /// preview dialog. Any exception during setup or preview is logged and swallowed, so the
        /// user gets no message.
        /// </summary>
        private void btnGainerPrint_Click(object sender, EventArgs e)
        {
            _printTitle = "GAINER";
            try
            {
                gridGainer.PrintSettings.PageSettings.Landscape = true;
                gridGainer.PrintSettings.PrintHeader = true;
                gridGainer.PrintSettings.RepeatHeader = true;
                gridGainer.PrintSettings.PrintRowSelector = false;
                gridGainer.PrintSettings.RepeatRowSelector = false;

                using (PrintPreviewDialog ppd = new PrintPreviewDialog())
                {
                    ppd.Document = gridGainer.PrintDocument;
                    ppd.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Same steps as the gainer print, with "LOSER" as the header title.
        /// </summary>
        private void btnLooserPrint_Click(object sender, EventArgs e)
        {
            _printTitle = "LOSER";
            try
            {
                gridLooser.PrintSettings.PageSettings.Landscape = true;
                gridLooser.PrintSettings.PrintHeader = true;
                gridLooser.PrintSettings.RepeatHeader = true;
                gridLooser.PrintSettings.PrintRowSelector = false;
                gridLooser.PrintSettings.RepeatRowSelector = false;

                using (PrintPreviewDialog ppd = new PrintPreviewDialog())
                {
                    ppd.Document = gridLooser.PrintDocument;
                    ppd.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Same steps as the gainer print for the volume grid, with "VOLUME" as the header title.
        /// </summary>
        private void btnVolumePrint_Click(object sender, EventArgs e)
        {
            _printTitle = "VOLUME";
            try
            {
                gridVolume.PrintSettings.PageSettings.Landscape = true;
                gridVolume.PrintSettings.PrintHeader = true;
                gridVolume.PrintSettings.RepeatHeader = true;
                gridVolume.PrintSettings.PrintRowSelector = false;
                gridVolume.PrintSettings.RepeatRowSelector = false;

                using (PrintPreviewDialog ppd = new PrintPreviewDialog())
                {
                    ppd.Document = gridVolume.PrintDocument;
                    ppd.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Same steps as the gainer print for the value grid, with "VALUE" as the header title.
        /// </summary>
        private void btnValuePrint_Click(object sender, EventArgs e)
        {
            _printTitle = "VALUE";
            try
            {
                gridValue.PrintSettings.PageSettings.Landscape = true;
                gridValue.PrintSettings.PrintHeader = true;
                gridValue.PrintSettings.RepeatHeader = true;
                gridValue.PrintSettings.PrintRowSelector = false;
                gridValue.PrintSettings.RepeatRowSelector = false;

                using (PrintPreviewDialog ppd = new PrintPreviewDialog())
                {
                    ppd.Document = gridValue.PrintDocument;
                    ppd.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Same steps as the gainer print for the trade grid, with "TRADE" as the header title.
        /// </summary>
        private void btnTradePrint_Click(object sender, EventArgs e)
        {
            _printTitle = "TRADE";
            try
            {
                gridTrade.PrintSettings.PageSettings.Landscape = true;
                gridTrade.PrintSettings.PrintHeader = true;
                gridTrade.PrintSettings.RepeatHeader = true;
                gridTrade.PrintSettings.PrintRowSelector = false;
                gridTrade.PrintSettings.RepeatRowSelector = false;

                using (PrintPreviewDialog ppd = new PrintPreviewDialog())
                {
                    ppd.Document = gridTrade.PrintDocument;
                    ppd.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The header box spans the top margin: it runs from the top of the page to the top of the
        /// margin and is as wide as the margin area. For example, with PageBounds.Y 0,
        /// MarginBounds.Y 100 and MarginBounds.X 50, it starts at (50, 0) with height 100.
        /// </summary>
        private void OnPrintPage(object sender, PrintGridPageEventArgs e)
        {
            Rectangle rcHeader = new Rectangle(e.MarginBounds.X, e.PageBounds.Y, e.MarginBounds.Width, e.MarginBounds.Y - e.PageBounds.Y);
            using (StringFormat sfHeaderFormat = new StringFormat())
            {
                // Inflate(0, -10) moves the top and bottom edges in by 10 each, so the 100-high
                // box becomes y 10 with height 80. With far line alignment, the text sits just
                // above the printed grid.
                rcHeader.Inflate(0, -10);
                //header
                sfHeaderFormat.LineAlignment = StringAlignment.Far;
                sfHeaderFormat.Alignment = StringAlignment.Center;

                // The caption is the Text of the control five levels up the parent chain, or empty
                // when that ancestor is null. The title goes first: "VALUE" with ancestor text
                // "Top N" gives "VALUE Top N". An empty ancestor gives "VALUE " with a trailing
                // space.
                string widgetName = (this.Parent.Parent.Parent.Parent.Parent != null) ? this.Parent.Parent.Parent.Parent.Parent.Text : string.Empty;
                widgetName = string.Format("{0} {1}", this._printTitle, widgetName);

                e.Graphics.DrawString(widgetName
                                    , SystemFonts.MenuFont
                                    , SystemBrushes.GrayText
                                    , rcHeader
                                    , sfHeaderFormat);
            }

            // The footer box covers the bottom margin. With MarginBounds.Bottom 1000 and
            // PageBounds.Bottom 1100 it starts at y 1000 with height 100. After Inflate it becomes
            // y 1010 with height 80, and near alignment puts the text at its top.
            Rectangle rcFooter = new Rectangle(e.MarginBounds.X, e.MarginBounds.Bottom, e.MarginBounds.Width, e.PageBounds.Bottom - e.MarginBounds.Bottom);
            using (StringFormat sfFooterFormat = new StringFormat())
            {
                rcFooter.Inflate(0, -10);
                //footer
                sfFooterFormat.LineAlignment = StringAlignment.Near;
                sfFooterFormat.Alignment = StringAlignment.Center;
                // Draws three lines: the logged-in user's code from the cache user context, the
                // current time in the current culture's default format, and "Page n of m". The
                // time is read each time a page is drawn, so a preview and a later print can show
                // different times.
                e.Graphics.DrawString(string.Format("Trader ID : {0}\nDateTime : {1}\nPage {2} of {3}"
                                , FenbeNor.CacheManager.CacheManager.UserContext.UserCode, DateTime.Now.ToString(), e.PageNumber, e.PagesCount)
                                , SystemFonts.MenuFont
                                , SystemBrushes.GrayText
                                , rcFooter
                                , sfFooterFormat);
            }
        }

        #endregion
    }
}
