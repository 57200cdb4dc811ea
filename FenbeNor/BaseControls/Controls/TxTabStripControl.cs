/*
 * An XtraTabControl with headers on the right whose pages each carry a "symbol|link" tag. AddTab
 * creates a page with that tag, moving onto the control's thread when needed. When the selected
 * page changes, the tag is split back into USymbol and Link for the current page. USymbolList and
 * USymbolStringList collect the symbols of every tagged page. Appearance and style changes resize
 * the control to its header height plus a fixed margin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;


namespace FenbeNor.BaseControls.Controls
{
    public class TxTabStripControl : XtraTabControl
    {
        private System.ComponentModel.IContainer components = null;
        private string _uSymbol = null;
        private string _link = null;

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

        public TxTabStripControl()
        {
            HeaderLocation = TabHeaderLocation.Right;

            // The height is reduced by the height of the view info bounds, read after the header
            // location is set to the right.
            int refOrgHeight = this.Height;
            Rectangle refNullSize = (this.ViewInfo.Bounds);
            

            this.Height = refOrgHeight - refNullSize.Height;

            this.ClosePageButtonShowMode = ClosePageButtonShowMode.InActiveTabPageHeader;
        }

        private delegate XtraTabPage AddTabStribs(string USymbol, string Link, string Caption);

        public XtraTabPage AddTab(string USymbol, string Link, string Caption)
        {
            XtraTabPage workArea = null;
            // Called from another thread, the call is re-run on the control's thread through
            // Invoke, which blocks until the page exists and then returns it.
            if (this.InvokeRequired)
            {
                workArea = (XtraTabPage)this.Invoke(new AddTabStribs(AddTab), new object[] { USymbol, Link, Caption });
            }
            else
            {
                // Ampersands are doubled so they are shown literally instead of marking a mnemonic
                // key: the caption "R&D" shows as "R&D".
                workArea = this.TabPages.Add(Caption.Replace("&", "&&"));
                // OnSelectedPageChanged and both symbol lists split this "symbol|link" tag apart
                // again.
                workArea.Tag = USymbol + "|" + Link; 
            }
            return workArea;
        }


        protected override void OnAppearanceChanged(object sender, EventArgs e)
        {
            this.BeginUpdate();
            // The first height, font size times the screen's bits per pixel, is overwritten at
            // once. The final height is the header bounds read after it plus TABHEADER, all inside
            // one BeginUpdate and EndUpdate pair.
            this.Height = (int)AppearancePage.Header.Font.Size * Screen.PrimaryScreen.BitsPerPixel;
            Rectangle refNullSize = (this.ViewInfo.HeaderInfo.Bounds);
            this.Height = refNullSize.Height + TxLayoutConstants.TABHEADER;
            this.EndUpdate();
            base.OnAppearanceChanged(sender, e);
        }

        protected override void OnLookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            this.BeginUpdate();
            // Style changes resize the control the same way appearance changes do.
            this.Height = (int)AppearancePage.Header.Font.Size * Screen.PrimaryScreen.BitsPerPixel;
            Rectangle refNullSize = (this.ViewInfo.HeaderInfo.Bounds);
            this.Height = refNullSize.Height + TxLayoutConstants.TABHEADER;
            this.EndUpdate();
            base.OnLookAndFeel_StyleChanged(sender, e);
        }

        protected override void OnSelectedPageChanged(object sender, DevExpress.XtraTab.ViewInfo.ViewInfoTabPageChangedEventArgs e)
        {
            if (e.Page != null)
            {
                XtraTabPage selected = e.Page as XtraTabPage;
                if (selected.Tag != null)
                {
                    // A tag "ABC|x|y" splits into three parts and sets USymbol to "ABC" and Link
                    // to "x". Tags made by AddTab hold a '|', so symbol[1] exists for them.
                    String[] symbol = selected.Tag.ToString().Split(new Char[] { '|' });
                    if (symbol.Length > 0)
                    {
                        _uSymbol = symbol[0];
                        _link = symbol[1];
                    }
                }
                else
                {
                    // A selected page without a tag clears both values.
                    _uSymbol = null;
                    _link = null;
                }
            }
            else
            {
                // No page is selected, so the symbol and the link are cleared.
                _uSymbol = null;
                _link = null;
            }
            base.OnSelectedPageChanged(sender, e);
        }

        protected override void OnTabPageAdded(XtraTabPage page)
        {
            base.OnTabPageAdded(page);
        }

        public string Link
        {
            get { return _link; }
            // These setters change only the stored values, not any page tag, and the next page
            // change overwrites them.
            set { _link = value; }
        }

        public string USymbol
        {
            get { return _uSymbol; }
            set { _uSymbol = value; }
        }

        public string USymbolList
        {
            get
            {
                // Symbols are gathered in tab order, and untagged pages are skipped.
                List<string> uniqueSymbols = new List<string>();
                foreach (XtraTabPage xp in TabPages)
                {
                    if (xp.Tag != null)
                    {
                        String[] symbol = xp.Tag.ToString().Split(new Char[] { '|' });
                        if (symbol.Length > 0)
                        {
                            uniqueSymbols.Add(symbol[0]);
                        }
                    }
                }

                // Without a selected page that has a tag, the part after "~" is empty. With tabs
                // ABC and DEF and DEF selected, the result is "ABC,DEF~DEF".
                String[] sym = (SelectedTabPage != null && SelectedTabPage.Tag != null) ? (SelectedTabPage.Tag).ToString().Split(new Char[] { '|' }) : new String[] { "" };

                return string.Join(",", uniqueSymbols.ToArray()) + "~" + sym[0];
            }
        }

        public List<string> USymbolStringList
        {
            get
            {
                // Symbols are listed in tab order, and a symbol used on several pages appears once
                // for each page. Untagged pages are skipped.
                List<string> uniqueSymbols = new List<string>();
                foreach (XtraTabPage xp in TabPages)
                {
                    if (xp.Tag != null)
                    {
                        String[] symbol = xp.Tag.ToString().Split(new Char[] { '|' });
                        if (symbol.Length > 0)
                        {
                            uniqueSymbols.Add(symbol[0]);
                        }
                    }
                }
                return uniqueSymbols;
            }
        }
    }
}
