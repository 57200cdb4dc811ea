/*
 * Handles the market watch's header actions and data export: a quick-add dialog whose callback
 * puts an instrument into the bound symbol list after duplicate and count-limit checks, loading a
 * saved watch from a file, saving, toggling header items, printing with a page header and footer,
 * and assigning keyboard shortcuts to bar items. Export runs two ways: the grid writes a plain CSV
 * file, or a spreadsheet of live-link formulas is built cell by cell while a wait form reports
 * progress. The list ObjSymbol is both the grid's data source and the row source for the live
 * export, so adds, loads and exports all go through it. The wait form must be shown before its
 * caption is updated and closed afterwards, and those helpers move themselves onto the UI thread.
 */
namespace FenbeNor.BaseUI.Common
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraCharts;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraSplashScreen;
    using DevExpress.XtraVerticalGrid;
    using Dapfor.Net.Data;
    using Dapfor.Net.Ui;
    using FenbeNor.BaseControls.Controls;
    using FenbeNor.ObjectFactory;
    using FenbeNor.ObjectFactory.DB_Layers;
    using FenbeNor.Utilities;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Web;
    using System.Runtime.CompilerServices;
    using System.Web.Script.Serialization;
    using System.Windows.Forms;
    using FenbeNor.Interfaces;
    using System.IO;

    public partial class MarketWatch : XtraUserControl, IMarketwatch, IPersistentWidget
    {

        #region"Public Functions--------"

        /// <summary>
        /// Function to show the quick add instrument form
        /// </summary>
        public void ShowQuickAddScript()
        {
            try
            {
                // Nothing opens unless some market watch is active, so the quick-add call does
                // nothing when none is.
                if (CacheManager.CacheManager.ActiveMarketwatch != null)
                {
                    InstrumentAdd ObjQuickAdd = new InstrumentAdd();

                    // The handler is removed before it is added so it is attached only once. The
                    // add callback runs Header_OnAddButtonClicked on this instance, which puts the
                    // chosen instrument into this watch's list.
                    ObjQuickAdd.OnAddButtonClicked -= new AddButtonClick(Header_OnAddButtonClicked);
                    ObjQuickAdd.OnAddButtonClicked += new AddButtonClick(Header_OnAddButtonClicked);

                    // A borderless host form with no taskbar entry and manual positioning, so
                    // LeftBottomToScreen can place it. KeyPreview lets the form's KeyPress handler
                    // see keys before the child control does.
                    Form ObjForm = new TxForm(true)
                    {
                        StartPosition = FormStartPosition.Manual,
                        ShowInTaskbar = false,
                        FormBorderStyle = FormBorderStyle.None,
                        MinimizeBox = false,
                        MaximizeBox = false,
                        KeyPreview = true
                    };

                    // The order-entry group and its header are collapsed before the dialog opens.
                    this.OrderEntry.Expanded = false;
                    this.layGroupOEHeader.Expanded = false;

                    // The host form takes the control's own size, then the control fills it.
                    ObjForm.Size = new Size(ObjQuickAdd.Width, ObjQuickAdd.Height);
                    ObjForm.Controls.Add(ObjQuickAdd);
                    ObjQuickAdd.Dock = DockStyle.Fill;
                    ObjForm.KeyPress += new KeyPressEventHandler(ObjForm_KeyPress);
                    ObjForm.Text = CacheManager.CacheManager.LanguageResource.GetString("TITLE_QUICKINSTRUMENTADD");
                    // Placed near the bottom-left corner of the window that holds this control.
                    LeftBottomToScreen(ObjForm);

                    // Modal call: it returns only when the quick-add form closes.
                    ObjForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Fucntion to show /  Hide the marketwatch header
        /// </summary>
        public void ShowHideHeader()
        {
            // Each of the three header items is flipped on its own according to its current
            // Visible state, so a call swaps each item's state rather than setting all three to
            // one value.
            try
            {
                // The toggle is skipped when no market watch is active.
                if (CacheManager.CacheManager.ActiveMarketwatch != null)
                {
                    if (this.layScript.Visible == true)
                    {
                        layScript.Visibility = LayoutVisibility.Never;
                    }

                    else
                    {
                        layScript.Visibility = LayoutVisibility.Always;
                    }

                    if (this.layOptions.Visible == true)
                    {
                        this.layOptions.Visibility = LayoutVisibility.Never;
                    }

                    else
                    {
                        this.layOptions.Visibility = LayoutVisibility.Always;
                    }

                    if (this.layScriptCount.Visible == true)
                    {
                        this.layScriptCount.Visibility = LayoutVisibility.Never;
                    }

                    else
                    {
                        this.layScriptCount.Visibility = LayoutVisibility.Always;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

     
        #endregion


        #region"Private Functions-------"

        /// <summary>
        /// Function to handle the instrument selctiom
        /// </summary>
        private void InstrumentScriptSelctionCompleted(IList<InstrumentMaster> Items)
        {
            // The selection goes to the currently active market watch, which can be a different
            // instance from this one; the `as` cast gives null if the active watch is not a
            // MarketWatch.
            if (CacheManager.CacheManager.ActiveMarketwatch != null)
            {
                (CacheManager.CacheManager.ActiveMarketwatch as MarketWatch).ProcessAddScript(Items);
            }
        }

        /// <summary>
        /// Function to move the form to center
        /// </summary>
        /// <param name="Item">form to whihc the center funbction to be appliled</param>
        private void CenterToScreen(Form Item)
        {
            // The position uses only the primary screen's working-area size. Example: a 1920x1040
            // working area and a 400x300 form give a location of (760, 370).
            Item.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - Item.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - Item.Height / 2);
        }

        /// <summary>
        /// Function to move the form to the left bottom of the screen
        /// </summary>
        /// <param name="Item">form to whihc the center funbction to be appliled</param>
        private void LeftBottomToScreen(Form Item)
        {
            // The form sits 5 pixels in from the left and 5 pixels above the bottom of the parent
            // form, or of this control when no parent form is found. Example: parent Left 100, Top
            // 50, Height 800 and a 300-high item give Left 105 and Top 545.
            Form ObjForm = CacheManager.CacheManager.FindParentForm(this);

            if (ObjForm != null)
            {
                Item.Left = ObjForm.Left + 5;
                Item.Top = ObjForm.Top + ObjForm.Height - Item.Height - 5;
            }
            else
            {
                Item.Left = this.Left + 5;
                Item.Top = this.Top + this.Height - Item.Height - 5;
            }

            // Inside an MDI client the Top is pushed down by the client's Top less 5, and Left is
            // shifted by the X origin of the screen that shows the parent form. Example: client
            // Top 60 moves Top from 545 to 600; a screen at X 1920 moves Left from 105 to 2025.
            Control ObjControl = CacheManager.CacheManager.FindControlParent(this, typeof(MdiClient));
            if (ObjControl != null)
            {
                Item.Top += ObjControl.Top - 5; 

                if (ObjForm != null)
                {
                    Screen ObjScreen = Screen.FromControl(ObjForm);

                    if (ObjScreen != null)
                    {
                        Point ObjPoint = ObjScreen.Bounds.Location;
                        Item.Left = ObjPoint.X + Item.Left;
                    }
                }
            }
        }

        /// <summary>
        /// Function to handle the operation performed for the order window
        /// </summary>
        /// <param name="Item"></param>
        private void ObjBSEOrderEntry_OperationCompleted(BaseObject Item, string Type)
        {
            // The order window's result is passed on to any subscriber of _processCompleted; with
            // no subscriber it is dropped.
            if (_processCompleted != null)
                _processCompleted(Item, Type);
        }
    
        /// <summary>
        /// Function to assign shortcut to the item
        /// </summary>
        /// <param name="Shortcut">short curt name to which the short cut to be applied</param>
        /// <param name="Item">item to which the shortcut to be applied</param>
        private void AssignShortcut(string Shortcut, string menuName, ref object Item)
        {
            // Any conversion or cast error is logged and the item keeps its old shortcut.
            try
            {
                // Concerting short curt to item short curt
                if (Shortcut != null && !string.IsNullOrEmpty(Shortcut))
                {
                    // The text is normalised to the form KeysConverter parses. Example: "Ctrl, S"
                    // loses its space to "Ctrl,S", then the comma becomes a plus, giving "Ctrl+S";
                    // any "0+" substring is removed.
                    KeysConverter ObjKey = new KeysConverter();
                    Keys EnumKeys = Keys.None;

                    Shortcut = Shortcut.Replace(" ", "").Replace(",", "+").Replace("0+", "");

                    // A user-defined entry for this menu name replaces the configured shortcut. If
                    // that entry is empty, EnumKeys stays Keys.None and the item gets an empty
                    // shortcut.
                    if (CacheManager.CacheManager.ShortcutDictonary.ContainsKey(menuName))
                    {
                        CacheManager.CacheManager.ShortcutDictonary.TryGetValue(menuName, out Shortcut);
                    }

                    if(!string.IsNullOrEmpty(Shortcut)) 
                        EnumKeys = (Keys)ObjKey.ConvertFromString(Shortcut);

                    // The item is matched by its runtime type name against the two constants; any
                    // other type is left unchanged.
                    switch (Item.GetType().Name)
                    {
                        case BUTTON_ITEM:
                            ((BarButtonItem)Item).ItemShortcut = new BarShortcut(EnumKeys);
                            break;
                        case SUB_ITEM:
                            ((BarSubItem)Item).ItemShortcut = new BarShortcut(EnumKeys);
                            break;
                    }

                    ObjKey = null;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        ///  Function to handle the print click event
        /// </summary>
        private void OrderBookSettings_OnPrintButtonClicked(object sender, EventArgs e)
        {
            // The grid is set to print landscape, with the column header repeated on every page
            // and no row selector. The page text itself is drawn by OnPrintPage.
            try
            {
                MarketWatchGrid.PrintSettings.PageSettings.Landscape = true;
                MarketWatchGrid.PrintSettings.PrintHeader = true;
                MarketWatchGrid.PrintSettings.RepeatHeader = true;
                MarketWatchGrid.PrintSettings.PrintRowSelector = false;
                MarketWatchGrid.PrintSettings.RepeatRowSelector = false;

                // The preview dialog shows the grid's own print document and is disposed when it
                // closes.
                using (PrintPreviewDialog PPDlg = new PrintPreviewDialog())
                {
                    PPDlg.Document = MarketWatchGrid.PrintDocument;
                    PPDlg.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Print page event
        /// </summary>
        private void OnPrintPage(object sender, PrintGridPageEventArgs e)
        {
            // The header is drawn in the strip between the page top and the top margin, and the
            // footer in the strip between the bottom margin and the page bottom. Each strip is
            // inset 10 pixels at top and bottom. Example: page Y 0 and margin Top 100 give a
            // 100-high strip, which becomes Y 10 and height 80.
            Rectangle rect, rect2;
            StringFormat sf;
            StringFormat rsf;

            // Get the bounds of the report header.
            rect = new Rectangle(e.MarginBounds.X, e.PageBounds.Y,
                   e.MarginBounds.Width, e.MarginBounds.Top - e.PageBounds.Y);

            // Create a StringFormat object to center the text.
            sf = new StringFormat();
            // The finally block disposes the StringFormat even if drawing throws.
            try
            {
                // Inset the bounds of the report header.
                rect.Inflate(0, -10);

                // Set the alignment of the text to Bottom-Center.
                sf.LineAlignment = StringAlignment.Far;
                // LineAlignment Far puts the title on the bottom edge of the header strip, just
                // above the grid.
                sf.Alignment = StringAlignment.Center;

                // Print the header string.
                e.Graphics.DrawString("MarketWatch - " + _watchName, SystemFonts.MenuFont, SystemBrushes.GrayText, rect, sf);
            }
            finally
            {
                // The footer is built the same way, but aligned to the strip's top edge so it sits
                // just below the grid.
                if (sf != null) { sf.Dispose(); }
            }

            rect2 = new Rectangle(e.MarginBounds.X, e.MarginBounds.Bottom,
                    e.MarginBounds.Width, e.PageBounds.Bottom - e.MarginBounds.Bottom);

            // Create a StringFormat object to align the text.
            rsf = new StringFormat();
            try
            {
                // Inset the bounds of the report footer.
                rect2.Inflate(0, -10);

                // Set the alignment of the text to Top-Center.
                rsf.LineAlignment = StringAlignment.Near;
                // Three footer lines: the user code, the current local time, then "Page n of m"
                // from the grid's page counters.
                rsf.Alignment = StringAlignment.Center;

                // Print the page number inside the report footer.
                e.Graphics.DrawString("Trader ID : " + CacheManager.CacheManager.UserContext.UserCode + "\nDateTime : " +
                                     DateTime.Now.ToString() + "\nPage " + e.PageNumber + " of " + e.PagesCount, SystemFonts.MenuFont, SystemBrushes.GrayText, rect2, rsf);
            }
            finally
            {
                if (rsf != null) { rsf.Dispose(); }
            }
        }

        /// <summary>
        ///  Function to handle the export click event
        /// </summary>
        private void OrderBookSettings_OnExportButtonClicked(object sender, EventArgs e)
        {
            // The export button always takes the CSV path, not the live spreadsheet export.
            MarketwatchExport();
        }


        /// <summary>
        ///  Function to Export data to external excel using CSV excel
        /// </summary>
        public void MarketwatchExport()
        {
            // Any failure while choosing the file or writing is logged, and no file is written.
            try
            {
                string m_FileName = null;

                string MWExportHeader = CacheManager.CacheManager.LanguageResource.GetString("MWExport_Header");

                SaveFileDialog SFG = new SaveFileDialog();
                SFG.Title = MWExportHeader;
                SFG.Filter = "Text CSV (*.csv) | *.csv";
                SFG.FilterIndex = 0;
                // The flag is set only while the save dialog is open.
                CacheManager.CacheManager.IsDockPanelPopupMenuShown = true;
                SFG.ShowDialog(this);
                CacheManager.CacheManager.IsDockPanelPopupMenuShown = false;
                // Cancelling leaves FileName empty, so nothing is exported.
                m_FileName = SFG.FileName.ToString();

                if (!string.IsNullOrEmpty(m_FileName))
                {
                    // The extension is added only if ".csv" appears nowhere in the name, checked
                    // case-insensitively. Example: "prices" becomes "prices.csv", while
                    // "Prices.CSV" and "a.csv.bak" stay as they are.
                    if (!(m_FileName.ToLower().Contains(".csv")))
                    {
                        m_FileName = m_FileName + ".csv";
                    }

                    MarketWatchGrid.ExportToCSV(m_FileName, true, true, null);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Invoke method to set the wait form caption. Using this mehod we can update the wait form 
        /// caption from other threads.
        /// </summary>
        /// <param name="caption">wait form caption </param>
        private void SetWaitFormCaption(string caption)
        {
            // Called from another thread, the method re-invokes itself on the UI thread and
            // returns. ShowProcessSpashForm must have run first, because it creates
            // _processSplashForm.
            if (InvokeRequired)
            {
                this.Invoke(new InvokeThreadSafeString(SetWaitFormCaption), new object[] { caption });
                return;
            }
            _processSplashForm.SetWaitFormCaption(caption);
        }


        /// <summary>
        /// Invoke method to show the wait form while the data is exported.
        /// </summary>
        private void ShowProcessSpashForm()
        {
            // Both texts fall back to built-in English when the language resource has no entry.
            string exportData  = null;
            exportData = CacheManager.CacheManager.LanguageResource.GetString("STREXPORTINGDATA");

            if (exportData == null)
                exportData = "Exporting Data...";


            string waitMsg = CacheManager.CacheManager.LanguageResource.GetString("LOGON_WAIT");

            if (waitMsg == null)
                waitMsg = "Please wait";



            // The UI-thread check comes after the texts are read, so when marshalled the method
            // runs again on the UI thread and reads them a second time.
            if (InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(ShowProcessSpashForm));
                return;
            }

            // The wait form is owned by the form holding this control, or by the main UI form when
            // this control has no parent form.
            Form ParentForm = CacheManager.CacheManager.FindParentForm(this);

            if (ParentForm == null)
                ParentForm = CacheManager.CacheManager.UIManagerForm;

            // The TxWaitForm instance is used only to pass its type to the splash manager. Each
            // call makes a new manager and overwrites _processSplashForm.
            TxWaitForm WI =  new TxWaitForm();
            _processSplashForm = new TxSplashScreenManager(ParentForm,WI.GetType(), false, false);
            _processSplashForm.ShowWaitForm();

            _processSplashForm.SetWaitFormDescription(exportData);
            _processSplashForm.SetWaitFormCaption(waitMsg);

        }

        /// <summary>
        /// Invoke method to close the wait form.
        /// </summary>
        private void CloaseProcessSpashForm()
        {
            if (InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(CloaseProcessSpashForm));
                return;
            }

            // It closes only if a wait form exists and is visible, so calling it when nothing was
            // shown does nothing.
            if (_processSplashForm != null && _processSplashForm.IsSplashFormVisible)
            {
                _processSplashForm.CloseWaitForm();
            }
        }


        /// <summary>
        ///  Function to Export data to external excel using XL realtime
        /// </summary>
        public void MarketwatchExportRealTime() 
        {
            // The file is opened, a header row and one row per instrument are written, columns are
            // auto-fitted and the document is closed. The wait form shows progress throughout.
            try
            {
                string sData = null;
                string[] sArrData = null;

                CreateXL ObjXL = new CreateXL();

                if (ObjXL == null)
                {
                    // Each message text holds its body and its caption split by '~'. Example:
                    // "Unable to create the XL file~Error" gives body "Unable to create the XL
                    // file" and caption "Error".
                    sData = CacheManager.CacheManager.LanguageResource.GetString("MSGMWUNABLETOCREATEXLFILE");
                    if (sData == null)
                    {
                        sData = "Unable to create the XL file~Error";
                    }
                    sArrData = sData.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // If the spreadsheet application is missing, the message is shown through the main
                // UI form's thread when needed, and the export stops before the wait form appears.
                if (!ObjXL.IsXLInstalled)
                {
                    if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                    {
                        CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)delegate
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("MSGMWINSTALEXCEL");
                            if (sData == null)
                            {
                                sData = "To use this feature MS-Excel must be installed~Error";
                            }
                            sArrData = sData.Split('~');
                            CacheManager.CacheManager.CustomMessageBox.Show(this, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                        });
                    }
                    else
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MSGMWINSTALEXCEL");
                        if (sData == null)
                        {
                            sData = "To use this feature MS-Excel must be installed~Error";
                        }
                        sArrData = sData.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                // From here on the wait form is open; CloaseProcessSpashForm after the outer catch
                // closes it even when the export throws.
                ShowProcessSpashForm();

                // Output starts at row 2, column 2. Only Symbol and Exch, matched by Name, and
                // eight market-data fields, matched by Id, become columns, in the grid's header
                // order. Example: Symbol, Exch, BuyEntryPx become cells (2,2), (2,3), (2,4).
                int iRow = 2;
                int icol = 2;

                foreach (Header header in MarketWatchGrid.Headers)
                {
                    foreach (Column Cellcol in header)
                    {
                        if (Cellcol.Name.ToString() == "Symbol" || Cellcol.Name.ToString() == "Exch" ||
                            Cellcol.Id == "BuyEntrySize" ||
                            Cellcol.Id == "BuyEntryPx" || Cellcol.Id == "SellEntryPx" ||
                            Cellcol.Id == "SellEntrySize" || Cellcol.Id == "MarketTradePrice" ||
                            Cellcol.Id == "MarketTradeQty" || Cellcol.Id == "MarketNetChangePercentage" ||
                             Cellcol.Id == "MarketNetChangeValue")
                        {
                            ObjXL.CreateHeaders(iRow, icol, Cellcol.Name.ToString(), "", "", 0, "YELLOW", true, 12, "n");
                            icol = icol + 1;
                        }
                    }
                }

                // Each instrument fills the next row from row 3 on. A null entry is skipped
                // without using up a row.
                int iCount = 1;
                foreach (InstrumentMaster ObjIns in ObjSymbol)
                {
                    try
                    {
                        if (ObjIns != null)
                        {
                            iRow = iRow + 1;

                            // Example caption: "Exporting Row [3] of [40]". The total is the list
                            // count, including any null entries.
                            SetWaitFormCaption("Exporting Row [" + iCount.ToString() + "] of [" + ObjSymbol.Count.ToString() + "]");

                            iCount++;

                            string strrealtimedata = null;
                            // Each cell gets a live-link formula rather than a value. For example,
                            // symbol ABC and column BuyEntryPx give =FENBENOR|'ABC'!'BuyEntryPx'.
                            strrealtimedata = "=FENBENOR|'" + ObjIns.MarketItemData.UniqueSymbol + "'!'";

                            // The column index restarts at 2 for each row. The same Name and Id
                            // tests as the header pass keep the data cells under their headers.
                            icol = 2;

                            foreach (Header hder in MarketWatchGrid.Headers)
                            {
                                foreach (Column Cellcol in hder)
                                {                                   
                                    try
                                    {
                                        // Symbol and Exch are written as fixed text from the
                                        // instrument, not as live links.
                                        if (Cellcol.Name.ToString() == "Symbol")
                                        {
                                            ObjXL.AddData(iRow, icol, ObjIns.StockItemData.DisplayName.ToString(), "", "", "");
                                            icol = icol + 1;
                                        }

                                        else if (Cellcol.Name.ToString() == "Exch")
                                        {
                                            ObjXL.AddData(iRow, icol, ObjIns.StockItemData.ExDestination.ToString(), "", "", "");
                                            icol = icol + 1;
                                        }
                                        else if (Cellcol.Id == "BuyEntrySize" ||
                                            Cellcol.Id == "BuyEntryPx" || Cellcol.Id == "SellEntryPx" ||
                                            Cellcol.Id == "SellEntrySize" || Cellcol.Id == "MarketTradePrice" ||
                                            Cellcol.Id == "MarketTradeQty" || Cellcol.Id == "MarketNetChangePercentage" ||
                                            Cellcol.Id == "MarketNetChangeValue")
                                        {
                                            // The eight market-data columns get a live formula,
                                            // not a value, so the sheet keeps updating after
                                            // export.
                                            string rtdata = null;
                                         
                                            string format1Value = null;

                                            // Forming the Data to get the real-Time data in XL
                                            rtdata = strrealtimedata + Cellcol.Id.ToString() + "'";

                                            // Sizes and traded quantity use "#,#0" and the
                                            // percentage column uses the number format for both
                                            // kinds. Price-like columns use the currency format
                                            // for currency instruments and the number format for
                                            // others.
                                            if (ObjIns.StockItemData.IsCurrency)
                                            {

                                                if (Cellcol.Id == "MarketNetChangePercentage")
                                                {
                                                    format1Value = FenbeNor.CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                                                }
                                                else if (Cellcol.Id == "BuyEntrySize" || Cellcol.Id == "SellEntrySize"
                                                       || Cellcol.Id == "MarketTradeQty")
                                                {
                                                    format1Value = "#,#0";
                                                }
                                                else
                                                {
                                                    format1Value = FenbeNor.CacheManager.CacheManager.ActiveLanguage.CurrencyFormat; 
                                                }
                                            }
                                            else
                                            {
                                                if(Cellcol.Id == "MarketNetChangePercentage")
                                                {
                                                    format1Value = FenbeNor.CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                                                }
                                                else if (Cellcol.Id == "BuyEntrySize" || Cellcol.Id == "SellEntrySize" 
                                                        || Cellcol.Id == "MarketTradeQty")
                                                {
                                                    format1Value = "#,#0";
                                                }
                                                else
                                                
                                                {
                                                    format1Value = FenbeNor.CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                                                }
                                            }

                                            ObjXL.AddData(iRow, icol, rtdata, "", "", format1Value);
                                            icol = icol + 1;
                                        }
                                    }
                                    catch (Exception exXL)
                                    {
                                        // A failing cell is logged and the row continues with the
                                        // next column. A failing row is logged by the outer catch,
                                        // and the loop moves to the next instrument.
                                        Log4FenbeNor.LogError(exXL.ToString());
                                    }
                                }
                            }
                        }
                    }

                    catch (Exception eXL)
                    {
                        Log4FenbeNor.LogError(eXL.ToString());
                    }
                  
                }

            SetWaitFormCaption("Saving document...");

                // Column widths are fitted after all rows are written, then the document is
                // closed.
                ObjXL.ColumnAutoFit();
                ObjXL.CloseDocument();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            CloaseProcessSpashForm();
        }

        /// <summary>
        /// Function to handle the marketwatch add click
        /// </summary>
        /// <param name="Exchange">Exchange of the instrument</param>
        /// <param name="UniqueSymbol">Unique symbol of the instrument to be added</param>
        private void Header_OnAddButtonClicked(string Exchange, string UniqueSymbol)
        {
            // The flag records a duplicate so the add event is not raised for it.
            bool CheckSymbolPresent = false;

            try
            {
                string _message = null;
                string[] _sarraymessage = null;

                // Checking whether the symbol is present in the grid. If not presnt then adding the symbol
                if (ObjSymbol == null)
                {
                    // The first add creates the list with just this instrument and binds it. This
                    // path makes no duplicate or count-limit check.
                    ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
                    ObjSymbol.Add(CacheManager.CacheManager.GetInstrumentMaster[UniqueSymbol]);
                    MarketWatchGrid.DataSource = ObjSymbol;
                    MarketWatchGrid.Focus();
                }

                else
                {
                    // If the same symbol is already available in the grid , giving the message 
                    // Else adding the syumobol to the grid
                    InstrumentMaster item = CacheManager.CacheManager.GetInstrumentMaster[UniqueSymbol];

                    // Grid rows are compared by their trimmed UniqueSymbol. On a match the user is
                    // told, and that row is selected, focused and scrolled into view instead of
                    // adding it again.
                    for (int i = 0; i <= MarketWatchGrid.Rows.Count; i++)
                    {
                        Row row = MarketWatchGrid.Rows[i];
                        if (row != null && (row.DataObject as InstrumentMaster).StockItemData.UniqueSymbol.Trim() == item.StockItemData.UniqueSymbol.Trim())
                        {
                            CheckSymbolPresent = true;
                            _message = CacheManager.CacheManager.LanguageResource.GetString("MSGMWSYMOBLEXIST");
                            if (_message == null)
                            {
                                _message = "Symbol Already Added in the Marketwatch~Scrip Add";
                            }
                            _sarraymessage = _message.Split('~');
                            CacheManager.CacheManager.CustomMessageBox.Show(this, _sarraymessage[0], _sarraymessage[1], MessageBoxButtons.OK, MessageBoxIcon.Information);

                            MarketWatchGrid.Selection.Clear();
                            row.Selected = true;
                            row.Focused = true;
                            row.EnsureVisible();                            
                            break;
                           
                        }
                    }

                    // The limit counts the new item. Example: a limit of 50 with 50 symbols gives
                    // 51 > 50, and the message reads "You can add only 50script(s) " with the
                    // third part as caption.
                    if (!CheckSymbolPresent)
                    {
                        // If user rights is not authorised for adding more symbols.. it will give message 
                        if (ObjSymbol.Count + 1 > CacheManager.CacheManager.MarketwatchScriptCount)
                        {
                            _message = CacheManager.CacheManager.LanguageResource.GetString("MSGMWSCRIPTS");
                            if (_message == null)
                            {
                                _message = "You can add only~script(s)~Warning";
                            }

                            _sarraymessage = _message.Split('~');

                            CacheManager.CacheManager.CustomMessageBox.Show(this, _sarraymessage[0] + " " + CacheManager.CacheManager.MarketwatchScriptCount.ToString() + _sarraymessage[1] + " ", _sarraymessage[2], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            MarketWatchGrid.Focus();
                            return;
                        }

                        string SelectedCode = null;

                        // With a selection, the new instrument is inserted at the first selected
                        // row's data-source index, pushing that row down. Without one it is
                        // appended, and a grid of one row gets that row selected.
                        List<Row> ObjRow = new List<Row>(MarketWatchGrid.Selection);

                        if (ObjRow.Count > 0)
                        {
                            MarketWatchGrid.Selection.Clear();
                            ObjSymbol.Insert(ObjRow[0].DataSourceIndex, item);
                            SelectedCode = item.StockItemData.UniqueSymbol;
                        }
                        else
                        {
                            ObjSymbol.Add(item);

                            if (MarketWatchGrid.Rows.Count <= 1)
                            {
                                MarketWatchGrid.Selection.Clear();
                                MarketWatchGrid.Rows[0].Selected = true;
                                MarketWatchGrid.Rows[0].EnsureVisible();
                                MarketWatchGrid.Rows[0].Focused = true;
                            }
                        }

                        // The list is bound to the grid again, then the grid goes to the row of
                        // the inserted symbol; after an append SelectedCode is still null.
                        MarketWatchGrid.DataSource = ObjSymbol;

                        LocateRowUniqueSymbol(SelectedCode);
                    }
                }
                
                // Invoking scrip add method
                if (_scriptEvent != null && !CheckSymbolPresent)
                {
                    _scriptEvent(UniqueSymbol, "MarketwatchScriptAdd");
                }
                MarketWatchGrid.Focus();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Function to handle the marketwatch load click
        /// </summary>
        /// <param name="sender">Source object of that perticlaur control</param>
        /// <param name="e">Document of the event</param>

        private void Header_OnLoadButtonClicked(object sender, EventArgs e)
        {
            // A volatile watch can't load a file; the click does nothing.
            if (_isVolatile)
                return;

            try
            {
                OpenFileDialog OpenFileDialog = new OpenFileDialog();

                string MWLoadHeader = CacheManager.CacheManager.LanguageResource.GetString("MWLoad_Header");

                OpenFileDialog.Title = MWLoadHeader;
                OpenFileDialog.Filter = "Fabrikam FenbeNor MarketWatch File(*.XML)|*.XML";
                OpenFileDialog.FilterIndex = 0;
                OpenFileDialog.ShowDialog(this);

                // Cancelling the dialog leaves FileName empty and the grid unchanged.
                if (!string.IsNullOrEmpty(OpenFileDialog.FileName))
                {
                    // Clearing scrips from the grid
                    if (ObjSymbol != null)
                    {
                        ObjSymbol.Clear();
                    }
                    else
                        ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
                    
                    // fetching the xLM values to the grid
                    MarketWatchDataWrapper _xmldataWrapper = CacheManager.CacheManager.LoadMarketWatchFile(OpenFileDialog.FileName.ToString());

                    if (_xmldataWrapper != null)
                    {
                        // The loaded list replaces ObjSymbol, and its saved theme is applied if a
                        // theme by that name exists. An unknown name falls back to "Default";
                        // "Default" and empty names apply no theme.
                        ObjSymbol = _xmldataWrapper.ScriptListToLoad;
                        _themeName = _xmldataWrapper.ThemeName;

                        // Checking if the selected theme name is already present is the collection
                        if (_themeName != "Default" && !string.IsNullOrEmpty(_themeName))
                        {
                            if (CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(_themeName))
                            {
                                MarketWatchGrid.ApplyUserDefinedTheme(CacheManager.CacheManager.MarketWatchThemes.ThemeMaster[_themeName]);
                            }
                            else//if the theme name is not present setting to default theme
                            {
                                _themeName = "Default";
                            }
                        }
                    }
                                        
                    //Updating the grid
                    MarketWatchGrid.DataSource = ObjSymbol;

                    // Subscribers get the new list tagged "LoadWatch".
                    if (_loadScript != null)
                    {
                        _loadScript(this, ObjSymbol, "LoadWatch");
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Function to handle the marketwatch save click
        /// </summary>
        /// <param name="sender">Source of the button</param>
        /// <param name="e">Document of that button clicked</param>
        private void Header_OnSaveButtonClicked(object sender, EventArgs e)
        {
            // Saving is skipped for a volatile watch, the same rule as loading.
            if (!_isVolatile)
            {
                MarketwatchSave(true, false);
            }
        }
        #endregion
    }
}
