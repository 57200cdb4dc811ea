/*
 * Exports, saves, loads and edits the instrument list of a split market watch control. The user
 * can export the grid once to a CSV file, or build a spreadsheet whose cells hold live links for
 * each instrument and column; a wait form shows progress during that build, and its caption is
 * updated through calls moved onto the UI thread. The header button handlers add one instrument,
 * load a saved watch from XML, save or delete, while MarketwatchSaveAs and MarketwatchSave write
 * three files for a watch into the user's workspace folder: the grid layout, the data (instrument
 * list, theme and split widths) and the layout control. ObjSymbol, _themeName, _splitWidth and
 * _splitWidthFix are the state these methods read and replace, and the grid's DataSource is set to
 * ObjSymbol again after each change to the list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using DevExpress.XtraRichEdit;
using FenbeNor.Interfaces;
using DevExpress.XtraBars.Docking;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Utilities;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ResourceManager;
using FenbeNor.UIFocusHelper;
using System.IO;
using DevExpress.LookAndFeel;
using FenbeNor.DataLayer;


namespace FenbeNor.BaseUI.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class SplitMarketWatch : DevExpress.XtraEditors.XtraUserControl, IMarketwatch,IPersistentWidget
    {
        #region Methods

        // This method exports the marketwatch to the text file

        public void MarketwatchExport()
        {
            // Any failure, including one from the dialog or from the grid's CSV writer, is logged
            // and swallowed, so the caller never sees an exception.
            try
            {
                String FullPath = null;
                // Unlike the message strings further down, this title has no built-in fallback
                // text.
                string Title = CacheManager.LanguageResource.GetString("MWExport_Header");
                SaveFileDialog MWFile = new SaveFileDialog();
                MWFile.Title = Title;
                MWFile.Filter = "Text CSV (*.csv) | *.csv";
                MWFile.FilterIndex = 0;
                // The shared flag is raised only while the modal dialog is open and is reset right
                // after ShowDialog returns.
                CacheManager.IsDockPanelPopupMenuShown = true;
                MWFile.ShowDialog(this);
                CacheManager.IsDockPanelPopupMenuShown = false;
                // The dialog result is not checked. Cancelling leaves FileName empty, and the test
                // below treats that as nothing to export.
                FullPath = MWFile.FileName.ToString();

                if (!String.IsNullOrEmpty(FullPath))
                {
                    // An extension is added only when .csv appears nowhere in the path, in any
                    // case. For example, report becomes report.csv, while REPORT.CSV or a.csv.bak
                    // is kept as typed.
                    if (!FullPath.ToLower().Contains(".csv"))
                    {
                        FullPath = FullPath + ".csv";
                    }

                    // The whole grid is written in one call, and only when a path was chosen.
                    MarketWatchGrid.ExportToCSV(FullPath, true, true, null);
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }

        }
        /// <summary>
        /// When called from another thread, this method runs itself again on the UI thread, so only
        /// the thread that owns this control touches the wait form. It expects ShowProcessSpashForm
        /// to have already created _processSplashForm.
        /// </summary>
        private void SetWaitFormCaption(string caption)
        {
            if (InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the call, so progress captions are
                // applied in the order the export loop sends them.
                Invoke(new InvokeThreadSafeString(SetWaitFormCaption), new object[] { caption });
                return;
            }
            _processSplashForm.SetWaitFormCaption(caption);
        }
        private void ShowProcessSpashForm()
        {
            string tierOwnerText = null;
            string processDescription = null;
                       

            //Get the Description Caption from the Resource File
            processDescription = CacheManager.LanguageResource.GetString("STREXPORTINGDATA");
            // The built-in English text is used when the resource key gives null.
            if (processDescription == null)
                processDescription = "Exporting Data...";

            //Get the Caption from the Resource File and set it to Description
            tierOwnerText = CacheManager.LanguageResource.GetString("LOGON_WAIT");
            if (tierOwnerText == null)
                tierOwnerText = "Please wait";

            // Both texts are read before this thread check. On a worker thread they are read once
            // there, then read again after the call moves to the UI thread.
            if (InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(ShowProcessSpashForm));
                return;
            }

            //Get the form where the splash form has to be shown.
            Form _parentForm = CacheManager.FindParentForm(this);
            // If the control is not hosted in a form, the application's main UI manager form
            // becomes the owner of the wait form.
            if (_parentForm == null)
                _parentForm = CacheManager.UIManagerForm;
            
            // This instance is created only so that its type can be passed to the splash manager.
            TxWaitForm color = new TxWaitForm();
            // Each call replaces _processSplashForm with a new manager, so CloaseProcessSpashForm
            // acts only on the one shown most recently.
            _processSplashForm = new TxSplashScreenManager(_parentForm, color.GetType(), false, false);
            _processSplashForm.ShowWaitForm();            
            // The description keeps the exporting text, while the caption set next is later
            // overwritten by SetWaitFormCaption with row progress.
            _processSplashForm.SetWaitFormDescription(processDescription);
            _processSplashForm.SetWaitFormCaption(tierOwnerText);
            
        }
        /// <summary>
        /// Does nothing when no manager exists or its form is not visible, so it can run at the end
        /// of an export that failed early.
        /// </summary>
        private void CloaseProcessSpashForm()
        {

            if (InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(CloaseProcessSpashForm));
                return;
            }
            if (_processSplashForm != null)
            {
                if (_processSplashForm.IsSplashFormVisible)
                {
                    _processSplashForm.CloseWaitForm();
                }
            }
        }

        // This method export the Marketwatch contents in Real Time
        public void MarketwatchExportRealTime()
        {
            // Checks that a spreadsheet can be created, writes one header row and one row of live
            // link formulas per instrument, then auto-fits and closes the document. Failures are
            // logged at three levels (cell, instrument and whole export), so one bad cell or
            // instrument does not stop the rest.
            try
            {
                CreateXL objCreateXL;
                //Checking whether MS-Excel application is installed.
                {
                    string strData = null;
                    string[] sArrData = null;

                    objCreateXL = new CreateXL();

                    if (objCreateXL == null)
                    {
                        strData = CacheManager.LanguageResource.GetString("MSGMWUNABLETOCREATEXLFILE");
                        if (strData == null)
                            strData = "Unable to create the XL file~Error";
                        // Message resources hold the text and the box title separated by '~'.
                        // Index 0 is the message and index 1 is the title.
                        sArrData = strData.Split(new char[] { '~' });
                        CacheManager.CustomMessageBox.Show(this, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;
                    }
                    else if (objCreateXL.IsXLInstalled == false)
                    {

                        // When this runs off the UI thread, the message box is shown through the
                        // main UI manager form's Invoke, so it appears on the UI thread.
                        if (CacheManager.UIManagerForm.InvokeRequired)
                        {
                            CacheManager.UIManagerForm.Invoke(new MethodInvoker(delegate
                              {

                                  strData = CacheManager.LanguageResource.GetString("MSGMWINSTALEXCEL");
                                  if (strData == null)
                                      strData = "To use this feature MS-Excel must be installed~Error";

                                  sArrData = strData.Split(new char[] { '~' });
                                  CacheManager.CustomMessageBox.Show(this, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                                  // This return leaves only the anonymous delegate. The method
                                  // itself ends at the return after the if/else.
                                  return;
                              }));
                        }
                        else
                        {
                            strData = CacheManager.LanguageResource.GetString("MSGMWINSTALEXCEL");
                            if (strData == null)
                                strData = "To use this feature MS-Excel must be installed~Error";
                            sArrData = strData.Split(new char[] { '~' });
                            CacheManager.CustomMessageBox.Show(this, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                        // Both branches end the export here, before any wait form is shown, so
                        // there is nothing to close.
                        return;
                    }
                }

                //Show the wait form
                ShowProcessSpashForm();

                // Row 2 is the header row and columns start at 2. Each data row pre-increments
                // rowIndex, so the first instrument lands on row 3.
                int rowIndex = 2;
                // This index advances once per exported column, and walks the headers in the same
                // order as the data loop below, so each value lands under its header.
                int iSymbolDataIndex = 2;
                // Create Header First
                foreach (Header item in MarketWatchGrid.Headers)
                {
                    foreach (Column dtCol in item)
                    {
                        // Symbol and Exch are matched by Name and the eight market fields by Id.
                        // The data loop uses the same tests, which keeps the header count and the
                        // value count per row equal.
                        if (dtCol.Name.ToString() == "Symbol" || dtCol.Name.ToString() == "Exch" || dtCol.Id == "BuyEntrySize" || dtCol.Id == "BuyEntryPx" || dtCol.Id == "SellEntryPx" || dtCol.Id == "SellEntrySize" ||
                             dtCol.Id == "MarketTradePrice" || dtCol.Id == "MarketTradeQty" || dtCol.Id == "MarketNetChangePercentage" || dtCol.Id == "MarketNetChangeValue")
                        {
                            // The header cell text is the column's Name, not its Id, so the sheet
                            // shows the grid's captions.
                            objCreateXL.CreateHeaders(rowIndex, iSymbolDataIndex, dtCol.Name.ToString(), "", "", 0, "YELLOW", true, 12, "n");

                            iSymbolDataIndex++;
                        }
                    }
                }


                // Only non-null instruments are counted, but the total shown is ObjSymbol.Count.
                // Null entries therefore leave the last caption short of the total: with A, null,
                // B the captions are row [1] of [3], then row [2] of [3].
                int itemIndex = 1; //to display the item number in the progress bar
                // If ObjSymbol is null this loop throws. The outer catch logs it and the wait form
                // is still closed at the end.
                foreach (InstrumentMaster item in ObjSymbol)
                {
                    // Header started with row number = 2, 1st row starts with 3
                    try
                    {
                        if (item != null)
                        {
                            // rowIndex advances only for non-null instruments, so null entries
                            // leave no blank rows in the sheet.
                            rowIndex++;

                            //this is used to update the current progress of export
                            SetWaitFormCaption("Exporting Row [" + itemIndex.ToString() + "] of [" + ObjSymbol.Count.ToString() + "]");
                            itemIndex++;


                            string formula = null;
                            // Builds an Excel DDE-style link of the form
                            // =FENBENOR|'<UniqueSymbol>'!'<column Id>'. For symbol ABC and column
                            // MarketTradePrice the cell gets =FENBENOR|'ABC'!'MarketTradePrice', so
                            // the sheet keeps pulling live values rather than a snapshot.
                            formula = @"=FENBENOR|'" + item.MarketItemData.UniqueSymbol + @"'!'"; //symbol with quotes

                            // This index is reset for every instrument, so each row starts in the
                            // same column as the headers.
                            int iColIndex = 2;
                            foreach (Header header in MarketWatchGrid.Headers)
                            {
                                foreach (Column dtCol in header)
                                {
                                    try
                                    {
                                        // Symbol and Exch get plain text copied from the
                                        // instrument at export time. Only the eight market fields
                                        // become live links.
                                        if (dtCol.Name.ToString() == "Symbol")
                                        {
                                            objCreateXL.AddData(rowIndex, iColIndex, item.StockItemData.DisplayName.ToString(),
                                                       "", "", "");

                                            iColIndex++;
                                        }
                                        else if (dtCol.Name.ToString() == "Exch")
                                        {
                                            objCreateXL.AddData(rowIndex, iColIndex, item.StockItemData.ExDestination.ToString(),
                                                        "", "", "");

                                            iColIndex++;
                                        }
                                        else if (dtCol.Id == "BuyEntrySize" || dtCol.Id == "BuyEntryPx" || dtCol.Id == "SellEntryPx"
                                            || dtCol.Id == "SellEntrySize" || dtCol.Id == "MarketTradePrice" || dtCol.Id == "MarketTradeQty" ||
                                            dtCol.Id == "MarketNetChangePercentage" || dtCol.Id == "MarketNetChangeValue")
                                        {
                                            string formula1 = null;
                                            // Adds the column Id and the closing quote to the
                                            // prefix built above for this instrument.
                                            formula1 = formula + dtCol.Id.ToString() + "'";
                                            string numFormat;

                                            // The two branches differ only for prices and
                                            // MarketNetChangeValue. Currency instruments use the
                                            // active language's CurrencyFormat and others use its
                                            // NumberFormat. MarketNetChangePercentage always uses
                                            // NumberFormat, and the three size and quantity fields
                                            // always use #,#0.
                                            if (item.StockItemData.IsCurrency == true)
                                            {
                                                if (dtCol.Id == "MarketNetChangePercentage")
                                                    numFormat = CacheManager.ActiveLanguage.NumberFormat;
                                                else if (dtCol.Id == "BuyEntrySize" || dtCol.Id == "SellEntrySize" || dtCol.Id == "MarketTradeQty")
                                                    numFormat = "#,#0";
                                                else
                                                    numFormat = CacheManager.ActiveLanguage.CurrencyFormat;
                                            }
                                            else
                                            {
                                                if (dtCol.Id == "MarketNetChangePercentage")
                                                    numFormat = CacheManager.ActiveLanguage.NumberFormat;
                                                else if (dtCol.Id == "BuyEntrySize" || dtCol.Id == "SellEntrySize" || dtCol.Id == "MarketTradeQty")
                                                    numFormat = "#,#0";
                                                else
                                                    numFormat = CacheManager.ActiveLanguage.NumberFormat;
                                            }


                                            // The formula goes through the same AddData call used
                                            // for plain text, with numFormat as the last argument.
                                            objCreateXL.AddData(rowIndex, iColIndex, formula1, "", "", numFormat);

                                            iColIndex++;

                                        }

                                    }
                                    catch (Exception Ex)
                                    {
                                        // A failure on one column is logged, and the loop
                                        // continues with the next column of the same row.
                                        Log4FenbeNor.LogError(Ex.ToString());
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        // An error on one instrument, such as a null MarketItemData while the
                        // prefix is built, is logged, and the export continues with the next
                        // instrument.
                        Log4FenbeNor.LogError(Ex.ToString());
                    }

                }





                // Auto-fit and close run only once the whole list has been written. An exception
                // in either is caught below, and the wait form is still closed.
                SetWaitFormCaption("Saving document...");
                objCreateXL.ColumnAutoFit();
                objCreateXL.CloseDocument();
            }
            catch (Exception Ex)
            {
                // The wait form is closed after this catch, so it also closes when the export
                // fails midway. The early returns above never showed it.
                Log4FenbeNor.LogError(Ex.ToString());
            }

            //Close the wait form
            CloaseProcessSpashForm();

        }

        // This method adds a script to the marketwatch
        private void Header_OnAddButtonClicked(string Exchange, string UniqueSymbol)
        {
            // The workspace is marked changed before any check, so the flag is set even when the
            // add is then rejected for an alert, news, default, RSS or sector watch.
            CacheManager.IsWorkSpaceChanged = true;//macro
            if (_watchType == CustomisedWatchType.AlertWatch ||_watchType == CustomisedWatchType.News || _watchType == CustomisedWatchType.DefaultMarketWatch ||
                _watchType == CustomisedWatchType.RSS)
                return;

            bool isScriptAlreadyExist = false;
            try
            {
                if (IsSectorWatch)
                    return;
                string strData;
                string[] strAraData;
                // The first add to a watch with no list creates the list with this one instrument
                // and sets it as the grid's data source, skipping the duplicate and limit checks.
                if (ObjSymbol == null)
                {
                    ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
                    // The instrument is looked up by UniqueSymbol in the shared
                    // CacheManager.GetInstrumentMaster.
                    ObjSymbol.Add(CacheManager.GetInstrumentMaster[UniqueSymbol]);
                    MarketWatchGrid.DataSource = ObjSymbol;
                    MarketWatchGrid.Focus();
                }
                else
                {
                    // Checking whether the script is already added in the marketwatch.
                    InstrumentMaster objInstrumentMaster = CacheManager.GetInstrumentMaster[UniqueSymbol];
                    // The scan runs over the grid's rows rather than ObjSymbol, and compares
                    // trimmed UniqueSymbol values, so ' ABC' and 'ABC' count as the same
                    // instrument.
                    for (int rowIndex = 0; rowIndex <= MarketWatchGrid.Rows.Count; rowIndex++)
                    {
                        Row row = MarketWatchGrid.Rows[rowIndex];
                        //added to avoid if row is null clear ctrl+i at settlement watch will give exception
                        if (row == null)
                        {
                            continue;
                        }
                        // The grid is bound to ObjSymbol, so each row's DataObject is cast to
                        // InstrumentMaster.
                        InstrumentMaster itemInstrumentMaster = (InstrumentMaster)row.DataObject;

                        if (itemInstrumentMaster.StockItemData.UniqueSymbol.Trim() == objInstrumentMaster.StockItemData.UniqueSymbol.Trim())
                        {
                            isScriptAlreadyExist = true;
                            strData = CacheManager.LanguageResource.GetString("MSGMWSYMOBLEXIST");
                            if (strData == null)
                                strData = "Symbol Already Added in the Marketwatch~Scrip Add";

                            strAraData = strData.Split(new char[] { '~' });
                            CacheManager.CustomMessageBox.Show(this, strAraData[0], strAraData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // For a duplicate, the selection moves to the existing row and scrolls
                            // it into view instead of adding a second copy.
                            MarketWatchGrid.Selection.Clear();
                            row.Selected = true;
                            row.Focused = true;
                            row.EnsureVisible();
                            break;
                        }
                    }

                    if (!isScriptAlreadyExist)
                    {
                        // The limit check counts the instrument about to be added. With
                        // MarketwatchScriptCount 50, a list of 50 gives 51 > 50 and is rejected,
                        // while a list of 49 is allowed.
                        if (ObjSymbol.Count + 1 > CacheManager.MarketwatchScriptCount)
                        {
                            strData = CacheManager.LanguageResource.GetString("MSGMWSCRIPTS");
                            if (strData == null)
                                strData = "You can add only~script(s)~Warning";

                            strAraData = strData.Split(new char[] { '~' });
                            // The message is built from three '~' parts: the text before the
                            // count, the text after it, and the box title. With the fallback text
                            // and a limit of 50, it reads 'You can add only 50script(s) ' under
                            // 'Warning'.
                            CacheManager.CustomMessageBox.Show(this, strAraData[0] + " " + CacheManager.MarketwatchScriptCount.ToString() + strAraData[1] + " ", strAraData[2], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            MarketWatchGrid.Focus();

                            return;
                        }
                        string strUniqueSymbolNameSelectedInMarket = null;
                        // The selection is copied into a list before it is cleared, so the first
                        // selected row's DataSourceIndex is still there for the insert.
                        List<Row> selectedRows = new List<Row>(MarketWatchGrid.Selection);
                        if (selectedRows.Count > 0)
                        {
                            MarketWatchGrid.Selection.Clear();
                            // With a selection, the new instrument is inserted at the first
                            // selected row's position, which pushes that row down. Its symbol is
                            // kept so the row can be found again.
                            ObjSymbol.Insert(selectedRows[0].DataSourceIndex, objInstrumentMaster);
                            strUniqueSymbolNameSelectedInMarket = objInstrumentMaster.StockItemData.UniqueSymbol;
                        }
                        else
                        {
                            ObjSymbol.Add(objInstrumentMaster);
                            // With no selection the instrument is appended. Only when the grid
                            // then has at most one row is that first row selected, scrolled to and
                            // focused.
                            if (MarketWatchGrid.Rows.Count <= 1)
                            {
                                MarketWatchGrid.Selection.Clear();
                                MarketWatchGrid.Rows[0].Selected = true;
                                MarketWatchGrid.Rows[0].EnsureVisible();
                                MarketWatchGrid.Rows[0].Focused = true;
                            }
                        }

                        // The grid's data source is set to the list again after the insert or
                        // append.
                        MarketWatchGrid.DataSource = ObjSymbol;

                        // On the append path strUniqueSymbolNameSelectedInMarket is still null
                        // when it is passed here.
                        LocateRowUniqueSymbol(strUniqueSymbolNameSelectedInMarket);
                    }
                }
                // ScriptEventHandlers is notified only for an instrument actually added. Duplicates and the
                // over-limit path return or skip it.
                if (ScriptEventHandlers != null && !isScriptAlreadyExist)
                {
                    // Subscribers get the requested UniqueSymbol and the fixed action text
                    // MarketwatchScriptAdd.
                    ScriptEventHandlers.Invoke(UniqueSymbol, "MarketwatchScriptAdd");
                }
                MarketWatchGrid.Focus();
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        // This method loads the marketwatch
        private void Header_OnLoadButtonClicked(object sender, EventArgs e)
        {
            // A volatile watch ignores the load button.
            if (_isVolatile) return;

            try
            {
                OpenFileDialog MWFile = new OpenFileDialog();
                string Title = CacheManager.LanguageResource.GetString("MWLoad_Header");
                MWFile.Title = Title;
                MWFile.Filter = "Northwind FenbeNor MarketWatch File(*.XML)|*.XML";
                MWFile.FilterIndex = 0;

                // The dialog result is not checked. Cancelling leaves FileName empty, and the
                // watch is left unchanged.
                MWFile.ShowDialog(this);
                //Loads the selected marketwatch file 

                if (!String.IsNullOrEmpty(MWFile.FileName))
                {
                    // The current list is cleared or created before the file is read, so a file
                    // that gives no data leaves an empty watch bound to the grid.
                    if (ObjSymbol != null)
                    {
                        ObjSymbol.Clear();
                    }
                    else
                    {
                        ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
                    }

                    MarketWatchDataWrapper objMarketWatchData = CacheManager.LoadMarketWatchFile(MWFile.FileName.ToString());
                    if (objMarketWatchData != null)
                    {
                        // On success ObjSymbol is replaced by the loaded list rather than filled,
                        // so this method no longer uses the list cleared above.
                        ObjSymbol = objMarketWatchData.ScriptListToLoad;
                        _themeName = objMarketWatchData.ThemeName;
                        // A named theme is applied only when ThemeMaster contains it; an unknown
                        // name is reset to Default without applying anything. Default or an empty
                        // name leaves the grid's current theme unchanged.
                        if (_themeName != "Default" && !string.IsNullOrEmpty(_themeName))
                        {
                            if (CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(_themeName))
                                MarketWatchGrid.ApplyUserDefinedTheme(CacheManager.MarketWatchThemes.ThemeMaster[_themeName]);
                            else
                                _themeName = "Default";
                        }
                        if (!string.IsNullOrEmpty(objMarketWatchData.InternalLayoutFile))
                        {
                            // InternalLayoutFile holds 'file,splitWidth,splitWidthFix', as written
                            // by the save methods. For 'W1_Marketwatch_Layout.xml,300,120', the
                            // layout file is W1_Marketwatch_Layout.xml and the widths become 300
                            // and 120.
                            string[] layoutInfo = objMarketWatchData.InternalLayoutFile.Split(new char[] { ',' });
                            // Any other number of comma-separated parts makes the layout entry be
                            // ignored completely.
                            if (layoutInfo.Length == 3)
                            {
                                // The layout file is looked up in the logged-in user's active
                                // workspace folder, not next to the XML file that was loaded.
                                string FullPathOfLayoutFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.ActiveWSName + "\\" + layoutInfo[0];
                                // A width that is not a number makes TryParse set the field to 0.
                                int.TryParse(layoutInfo[1], out _splitWidth);
                                int.TryParse(layoutInfo[2], out _splitWidthFix);
                                // If the layout file is missing, the current layout stays, but the
                                // parsed widths are still kept.
                                if (File.Exists(FullPathOfLayoutFile))
                                    txLayoutControl1.RestoreLayoutFromXml(FullPathOfLayoutFile);
                            }
                        }
                    }
                    MarketWatchGrid.DataSource = ObjSymbol;
                    if (LoadScriptHandlers != null)
                    {
                        // Listeners get this control, the list just bound and the action text
                        // LoadWatch.
                        LoadScriptHandlers.Invoke(this, ObjSymbol, "LoadWatch");
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        ///     This method saves the marketwatch to the XML.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs e </param>
        private void Header_OnSaveButtonClicked(object sender, EventArgs e)
        {
            // A volatile watch is never saved from the header button.
            if (_isVolatile == false)
                MarketwatchSave();
        }

        // This method saves the marketwatch under a new name.
        public void MarketwatchSaveAs()
        {
            // Asks for a name and checks it, writes the grid, data and layout files under that
            // name in the active workspace, then announces the new watch through
            // MenuClickedHandlers.
            try
            {
                string strData = null;
                string[] strAraData = null;
                strData = CacheManager.LanguageResource.GetString("MSGENTERMWNAME");
                if (strData == null)
                    strData = "Enter the Watch Name~Enter the New Market watch Name";
                strAraData = strData.Split(new char[] { '~' });
                // The two '~' parts of the resource text give the prompt and the dialog title.
                InputBox NewWatch = new InputBox(strAraData[0], strAraData[1]);
                NewWatch.ShowDialog();
                NewWatch.MaxLength = 15;
                if (NewWatch.Data == null) return; //if cancel is pressed it returns null
                // The name is upper-cased before any check, so 'mywatch' and 'MyWatch' both become
                // MYWATCH, for the duplicate test and for the file names.
                string upperNewWatchName = NewWatch.Data.ToUpper();
                bool isCreateMktWatch = false;
                // Only an OK result continues. Any other result falls through and does nothing.
                if (NewWatch.m_MWResult == DialogResult.OK)
                {
                    // Validity is checked before length, so an invalid name gets the valid-name
                    // warning even if it is also too long.
                    bool isvalidFilename = UtilitiesBase.IsValidFilename(upperNewWatchName);
                    if (isvalidFilename)
                    {
                        // A 16-character name is rejected; 15 characters or fewer pass.
                        if (upperNewWatchName.Length > 15)
                        {
                            strData = CacheManager.LanguageResource.GetString("MSGMWMAXLENTH");
                            if (strData == null)
                                strData = "Maximum length should be 15 characters only~New Watch";
                            strAraData = strData.Split(new char[] { '~' });
                            CacheManager.CustomMessageBox.Show(this, strAraData[0], strAraData[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return; // ends the function

                        }


                        // For a user who has a workspaces entry, the check looks for a control
                        // with the same upper-cased name in _workspaceName. A user with no entry
                        // skips the check and the watch is created.
                        if (CacheManager.WorkspacesManager.ContainsKey(CacheManager.LoggedInUser))
                        {
                            if (!CacheManager.WorkspacesManager[CacheManager.LoggedInUser][_workspaceName].WorkspaceControls.ContainsKey(upperNewWatchName))
                            {
                                isCreateMktWatch = true;
                            }
                            else
                            {
                                strData = CacheManager.LanguageResource.GetString("MSGMWEXIST");
                                if (strData == null)
                                    strData = "Watch already found~New Watch";
                                strAraData = strData.Split(new char[] { '~' });
                                CacheManager.CustomMessageBox.Show(this, strAraData[0], strAraData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }



                        }

                        else
                        {
                            isCreateMktWatch = true;
                        }

                        if (isCreateMktWatch)
                        {
                            // All three file names start with the upper-cased name and use the
                            // same fixed suffixes that MarketwatchSave uses with _watchName.
                            string FullPathOfLayoutFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.ActiveWSName + "\\" + upperNewWatchName + "_Marketwatch_Layout.xml";
                            string FullPathOfGridFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.ActiveWSName + "\\" + upperNewWatchName + "_Marketwatch_Grid.xml";
                            string FullPathOfDataFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.ActiveWSName + "\\" + upperNewWatchName + "_DATA.xml";

                            if (!_isVolatile)
                            {
                                // Writes the grid layout first, then the data file, then the
                                // layout control. ToList builds a new list, so the saved wrapper
                                // does not hold ObjSymbol itself.
                                MarketWatchGrid.SaveLayout(FullPathOfGridFile);
                                MarketWatchDataWrapper objMarketWatchData = new MarketWatchDataWrapper();
                                objMarketWatchData.ScriptListToSave = new BindingList<InstrumentMaster>(ObjSymbol.ToList());
                                objMarketWatchData.ThemeName = _themeName;
                                // Packs the layout file name and both split widths into the three
                                // comma-separated parts that the load handler splits apart again.
                                objMarketWatchData.InternalLayoutFile = upperNewWatchName + "_Marketwatch_Layout.xml" + "," + _splitWidth.ToString() + "," + _splitWidthFix.ToString();
                                CacheManager.SaveMarketwatch(FullPathOfDataFile, objMarketWatchData);
                                txLayoutControl1.SaveLayoutToXml(FullPathOfLayoutFile);
                            }

                            // The new watch is announced through MenuClickedHandlers as a synthetic bar item: Name
                            // is MARKETWATCH_SAVEAS, Caption is the new name and Tag is the data
                            // file path. This is raised even for a volatile watch, whose files
                            // were not written.
                            BarButtonItem pBarButtonItem = new BarButtonItem();
                            ItemClickEventArgs pItemClickEventArgs = new ItemClickEventArgs(pBarButtonItem, null);

                            pItemClickEventArgs.Item.Name = "MARKETWATCH_SAVEAS";
                            pItemClickEventArgs.Item.Caption = upperNewWatchName;
                            pItemClickEventArgs.Item.Tag = FullPathOfDataFile;
                            // Handlers run synchronously on this thread, with this control as
                            // sender.
                            if (this.MenuClickedHandlers != null)
                                this.MenuClickedHandlers(this, pItemClickEventArgs);

                        }




                    }
                    else
                    {

                        // An invalid name ends with a warning, and no files are written.
                        strData = CacheManager.LanguageResource.GetString("MSGVALIDWATCH");
                        if (strData == null)
                            strData = "Please enter a valid Market watch Name~Warning";
                        strAraData = strData.Split(new char[] { '~' });
                        CacheManager.CustomMessageBox.Show(this, strAraData[0], strAraData[1], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }

        }

        /// <summary>
        /// Does nothing unless the grid reports LayoutChanged. ShowMsg controls the confirmation
        /// box, and IsMarketWatchClosing turns the save into a question to the user.
        /// </summary>
        public void MarketwatchSave(bool ShowMsg = true,bool IsMarketWatchClosing=false)
        {
            try
            {
                if (MarketWatchGrid.LayoutChanged)
                {
                    string strData = null;
                    string[] strAraData = null;
                    if (IsMarketWatchClosing)
                    {
                        string strCaption = "Transaction Books";
                        strData = null;
                        // The fixed caption is a default that this call can replace through the
                        // ref argument, looking for a parent DockPanel.
                        CacheManager.GetParentControlText(ref strCaption, this, typeof(DockPanel));
                        strData = CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                        if (strData == null)
                            strData = "Layout changed. Do you want to save the current layout";

                        // When closing, CSE and SPOTWATCH are never saved and the question is not
                        // shown; any other watch saves only on Yes. Otherwise the grid goes back
                        // to its stored layout and the flag is cleared, so nothing is asked again.
                        if (string.Equals(WatchName, "CSE") || string.Equals(WatchName, "SPOTWATCH") || CacheManager.CustomMessageBox.Show(null, strData, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        {
                            MarketWatchGrid.RestoreLayout(CacheManager.GetMarketwatchLayoutFileName(_watchName), null);
                            
                            MarketWatchGrid.LayoutChanged = false;
                            return;
                        }
                    }

                    string FullPathOfLayoutFile;
                    string FullPathOfGridFile;
                    string FullPathOfDataFile;
                    // Without a _workspaceName the files go under the active workspace; with one
                    // they go under that workspace. The three file names are the same in both
                    // cases.
                    if (string.IsNullOrEmpty(_workspaceName))
                    {
                        FullPathOfLayoutFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.ActiveWSName + "\\" + _watchName + "_Marketwatch_Layout.xml";
                        FullPathOfGridFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.ActiveWSName + "\\" + _watchName + "_Marketwatch_Grid.xml";
                        FullPathOfDataFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.ActiveWSName + "\\" + _watchName + "_DATA.xml";
                    }
                    else
                    {
                        FullPathOfLayoutFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + _workspaceName + "\\" + _watchName + "_Marketwatch_Layout.xml";
                        FullPathOfGridFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + _workspaceName + "\\" + _watchName + "_Marketwatch_Grid.xml";
                        FullPathOfDataFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + _workspaceName + "\\" + _watchName + "_DATA.xml";
                    }

                    // A non-volatile watch writes the grid layout and, except for CSE and
                    // SPOTWATCH, the data file with the list, theme and split widths.
                    if (_isVolatile == false)
                    {

                        //write changed marketwatch to xml file

                        MarketWatchGrid.SaveLayout(FullPathOfGridFile);

                        MarketWatchDataWrapper objMarketWatchData = new MarketWatchDataWrapper();
                        objMarketWatchData.ScriptListToSave = new BindingList<InstrumentMaster>(ObjSymbol.ToList());
                        objMarketWatchData.ThemeName = _themeName;
                        objMarketWatchData.InternalLayoutFile = _watchName + "_Marketwatch_Layout.xml" + "," + _splitWidth.ToString() + "," + _splitWidthFix.ToString();
                        // CSE and SPOTWATCH still get their grid and layout files, but no data
                        // file is written for them.
                        if (!string.Equals(WatchName, "CSE") && !string.Equals(WatchName, "SPOTWATCH"))
                            CacheManager.SaveMarketwatch(FullPathOfDataFile, objMarketWatchData);
                    }
                    else
                    {
                        // A volatile watch writes only the grid layout, and creates the folder if
                        // it is missing for the layout control file written next.
                        MarketWatchGrid.SaveLayout(FullPathOfGridFile);
                        string FileDirectory = System.IO.Path.GetDirectoryName(FullPathOfLayoutFile).ToString();
                        if (!System.IO.Directory.Exists(FileDirectory))
                        {
                            System.IO.Directory.CreateDirectory(FileDirectory);
                        }
                    }
                    // The layout control file is written for volatile and non-volatile watches
                    // alike.
                    txLayoutControl1.SaveLayoutToXml(FullPathOfLayoutFile);

                    if (ShowMsg)
                    {
                        strData = CacheManager.LanguageResource.GetString("MWSaveTo");
                        if (strData == null)
                            strData = "Marketwatch Saved to ~Information";

                        strAraData = strData.Split(new char[] { '~' });
                        // The first '~' part is followed directly by the data file path, and the
                        // second part is the title.
                        CacheManager.CustomMessageBox.Show(this, strAraData[0] + FullPathOfDataFile, strAraData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // The flag is cleared only after every write has finished. An exception skips
                    // this, so the flag stays set and a later call tries again.
                    MarketWatchGrid.LayoutChanged = false;
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        // This method deletes the requested marketwatch.
        private void Header_OnDeleteButtonClicked(object sender, EventArgs e)
        {
            // The workspace is marked changed even when a volatile watch then skips the delete.
            CacheManager.IsWorkSpaceChanged = true;//macro
            if (!_isVolatile)
            {
                MarketwatchDelete();
            }
        }

        #endregion
    }
}
