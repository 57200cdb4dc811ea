/*
 * Shows a fixed list of exchange registration lines in a single-column grid with its header
 * hidden, and themes the grid from the cached grid theme name. The constructor builds a binding
 * list of eight entries, binds it to the grid and hooks theme changes. Pressing Escape hands the
 * form to the focus helper for closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using Dapfor.Net.Ui;
using Dapfor.Net.Theming;
namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    public partial class SEBIRegistratonInfo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Rows for grid1. The designer's only column has Id "DisplayString", so each entry's
        /// DisplayString is the text shown in its row.
        /// </summary>
        BindingList<FenbenorEnum> _data = new BindingList<FenbenorEnum>();
        public SEBIRegistratonInfo()
        {
            InitializeComponent();
            // Removing before adding keeps exactly one StyleChanged handler attached. The
            // constructor also calls the handler once, so the grid starts with the current
            // theme.
            this.LookAndFeel.StyleChanged -= LookAndFeel_StyleChanged;
            this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            LookAndFeel_StyleChanged(this, EventArgs.Empty);
            FenbenorEnum e = new FenbenorEnum();
            // Tabs and spaces inside each string line up the fields as visual columns within the
            // one grid column, so editing the padding shifts that alignment.
            e.DisplayString = "BSE Cash\t\t\t                : SAMPLE BROKERAGE CO\t        User Id : 726\t\t    SEBI  Reg No : INB 010770130";
            _data.Add(e);
            e = new FenbenorEnum();
            e.DisplayString = "NSE Cash\t\t\t                : SAMPLE BROKERAGE CO\t        User Id : 18714\t\t    SEBI  Reg No : INB 230770138";
            _data.Add(e);
            e = new FenbenorEnum();
            e.DisplayString = "NSE Equity Derivative\t\t    : SAMPLE BROKERAGE CO\t        User Id : 10589\t\t    SEBI  Reg No : INF 230770138";
            _data.Add(e);
            e = new FenbenorEnum();
            e.DisplayString = "Equity Derivative\t\t        : SAMPLE BROKERAGE CO\t        User Id : 10589\t\t    SEBI  Reg No : INF 230770138";
            _data.Add(e);
            e = new FenbenorEnum();
            e.DisplayString = "NSE Currency Derivative\t    : SAMPLE BROKERAGE CO\t        User Id : 2641\t\t    SEBI  Reg No : INE 230770138";
            _data.Add(e);
            e = new FenbenorEnum();
            e.DisplayString = "MCX-SX Currency Derivative\t    : SAMPLE BROKERAGE CO\t        User Id : 6031\t\t    SEBI  Reg No : INE 260770138";
            _data.Add(e);
            e = new FenbenorEnum();
            e.DisplayString = "NCDEX Commodity  Derivative\t: SAMPLE COMMODITIES CO\t        User Id : 10518\t\t    FMC No : NCDEX:NCDEX/TCM/CORP/0306";
            _data.Add(e);
            e = new FenbenorEnum();
            e.DisplayString = "MCX Commodity  Derivative\t    : SAMPLE COMMODITIES CO\t        User Id : 24093\t\t    FMC No : MCX:MCX/TCM/CORP/0021";
            _data.Add(e);

            grid1.DataSource = _data;
            // Hiding the header leaves only the row text visible.
            grid1.Headers[0].Visible = false;
        }

        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (CacheManager.CacheManager.CurrentTheme != null)
            {

                // Parsing ignores case, so a cached name that differs from a KnownTheme member
                // only in letter case still matches. A name matching no member makes Enum.Parse
                // throw ArgumentException, which this handler does not catch.
                KnownTheme en = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                grid1.Theme = Theme.FromKnownTheme(en);
            }
            else
            {
                // Used when no theme is cached.
                grid1.Theme = Theme.YellowNight;
            }
        }
        private void SEBIRegistratonInfo_KeyUp(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so this key-up reaches the form even while the grid
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                FenbeNor.UIFocusHelper.ApplicationFocus.ProcessFormClosureFocus(this);

            }
        }
    }
}
