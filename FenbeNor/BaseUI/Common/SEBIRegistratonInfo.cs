/*
 * Shows the cached registration rows in a read-only grid whose four columns are set up in the
 * designer. The constructor builds the controls, applies the cached grid theme and fonts, binds
 * the cached data and locks the columns. Later look-and-feel changes reapply the theme through the
 * style handler. Escape passes the form to the focus helper, and Dispose hands it to the cache
 * manager before the usual cleanup.
 */
using System;
using System.Windows.Forms;
using FenbeNor.CacheManager;
using DevExpress.XtraEditors;
using Dapfor.Net.Ui;
using System.Drawing;
using Dapfor.Net.Theming;

namespace FenbeNor.BaseUI.Common
{
    public partial class SEBIRegistratonInfo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary
        /// 
        /// 
        /// >
        /// Initialize form UI and appearance
        /// </summary>
        public SEBIRegistratonInfo()
        {           
            InitializeComponent();           
            // Unsubscribing before subscribing leaves exactly one attachment of the handler.
            this.LookAndFeel.StyleChanged -= new EventHandler(LookAndFeel_StyleChanged);
            this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);

            KnownTheme _knownTheme;
            if (FenbeNor.CacheManager.CacheManager.CurrentTheme != null)
            {
                // Parsing ignores case; a theme name matching no KnownTheme member makes
                // Enum.Parse throw.
                _knownTheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), FenbeNor.CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                grid1.Theme = Theme.FromKnownTheme(_knownTheme);
            }

            // Fonts change only when both are set; if either is null the designer fonts stay.
            if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
            {
                foreach (Header _gridHeader in grid1.Headers)
                {
                    _gridHeader.Appearance.RowFont = (Font)CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                    _gridHeader.Appearance.ColumnCaptionFont = (Font)CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                }
            }
            grid1.DataSource=FenbeNor.CacheManager.CacheManager.SEBIRegistratonInfo;
          
            grid1.Headers[0].Visible = true;
            if(grid1.Headers !=null &&grid1.Headers.Count>0)
            {
                // Only the first header is locked, which is the single header the designer adds.
                foreach (Column col in grid1.Headers[0].Columns)
                {
                    col.Configurable = false;
                    col.Movable = false;
                }
            }
           

        }
        /// <summary
        /// 
        /// 
        /// >
        /// apply the style change theme to grid
        /// </summary>
        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (FenbeNor.CacheManager.CacheManager.CurrentTheme != null)
            {
                KnownTheme _knownTheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), FenbeNor.CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                grid1.Theme = Theme.FromKnownTheme(_knownTheme);
            }
            else
            {
                // Unlike the constructor, which keeps the default theme when none is cached, this
                // handler falls back to YellowNight.
                grid1.Theme = Theme.YellowNight;
            }
        }

        private void SEBIRegistratonInfo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                UIFocusHelper.ApplicationFocus.ProcessFormClosureFocus(this);
            }
        }

        /// <summary
        /// 
        /// 
        /// >
        /// Dispose the contro / free unmanaged memory
        /// </summary>           
        protected override void Dispose(bool disposing)
        {
            // Runs for both disposing values, before the components and base cleanup.
            CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
