/*
 * Shows an option chain for one underlying instrument: a header control above a call grid and a
 * put grid placed side by side. All data comes from CacheManager.OptionChainMap, which nests
 * symbol, then expiry key, then a category key ("FX", "OCE", "OPE"), then a list of instruments.
 * "OCE" lists are bound to the call grid, "OPE" lists to the put grid and "FX" lists to the
 * header. Every gathered list is also passed to LoadScript tagged "LoadWatch" or
 * "UnloadLoadWatch", so the host can start or stop feeds for those instruments. The two grids are
 * kept on the same scroll position and the same selected row by index, and a double-click on a "+"
 * or "-" cell raises OptionChainClicked to request a buy or sell order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using DevExpress.XtraLayout;

using DevExpress.Utils;

using DevExpress.XtraBars.Docking;

using FenbeNor.ObjectFactory;


using FenbeNor.CacheManager;

using DevExpress.XtraLayout.Utils;

using FenbeNor.Utilities;

using FenbeNor.Interfaces;

using FenbeNor.ObjectFactory.Transactional;

using Dapfor.Net.Ui;

using Dapfor.Net.Data;

using FenbeNor.BaseUI.Common;



using DevExpress.XtraBars;

using FenbeNor.ObjectFactory.MarketDetails;

using Dapfor.Net.Theming;



namespace FenbeNor.BaseUI.Common
{
    public partial class OptionChain : DevExpress.XtraEditors.XtraUserControl,IPersistentWidget
    {
        /// <summary>
        /// Raised with this control, a list of instruments and either "LoadWatch" or
        /// "UnloadLoadWatch". Every raise site checks for subscribers first, so with no subscriber
        /// nothing is loaded or unloaded.
        /// </summary>
        public event MarketWatchScriptLoad LoadScript;

        /// <summary>
        /// Raised by OptionChainGrid_ShowOE with the instrument as sender. The clicked item's Name
        /// ("MNU_OCBUYORDERENTRY" or "MNU_OCSELLORDERENTRY") tells the handler which side was
        /// picked.
        /// </summary>
        public event ItemClickEventHandler OptionChainClicked;

        /// <summary>
        /// Raised with the order and a status text after the cached depth selections are cleared.
        /// </summary>
        public event OperationCompeled OperationCompleted;

        /// <summary>
        /// Scratch holder for grid settings while LoadOCGrids runs. It holds the call grid's
        /// settings first, then the put grid's, and is set to null in that method's finally block,
        /// so it is null after construction.
        /// </summary>
        GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();
        Orders m_Orders;

        /// <summary>
        /// Instrument whose chain is shown. It is replaced on each refresh from the header, and
        /// WidgetClassUSymbol reads it.
        /// </summary>
        InstrumentMaster m_SelectedInstrument;

        /// <summary>
        /// Expiry key of the chain currently shown, matched exactly against the raw keys of
        /// OptionChainMap. It stays null until the header's refresh event sets it, so populating
        /// before then matches no expiry.
        /// </summary>
        string m_sExpDate;

        /// <summary>
        /// Reentrancy guard for selection mirroring. While one grid's handler selects the matching
        /// row in the other grid, any SelectionChanged raised by that grid sees true and does not
        /// mirror back.
        /// </summary>
        private bool blSelected = false;

        /// <summary>
        /// Key into OptionChainMap. For "IDF" instruments it holds the exchange symbol, otherwise
        /// the unique symbol.
        /// </summary>
        string mUniqueSymbol;

        Row Objselecteditem;
        /// <summary>
        /// True when the pointer last moved over the put grid. The scroll handlers use it to decide
        /// which grid leads and which follows.
        /// </summary>
        bool _isInPUTGrid = false;

        public OptionChain()
        {
            // Layout must exist before LoadOCGrids, which restores layouts and applies settings to
            // the designer-created grids.
            InitializeComponent();
            LoadOCGrids();
        }

        /// <summary>
        /// Builds the grids through the parameterless constructor first, then records the
        /// instrument and its map key. Scroll syncing is wired only here, so a control built with
        /// the parameterless constructor does not keep the grids' scroll positions together.
        /// </summary>
        public OptionChain(InstrumentMaster ObjItems)
            : this()
        {
            m_SelectedInstrument = ObjItems;
            // Index futures ("IDF") are keyed in the chain map by exchange symbol. All other
            // derivative types use the unique symbol. The refresh handler repeats this choice.
            if (m_SelectedInstrument.StockItemData.DerivativeType == "IDF")
            {
                mUniqueSymbol = m_SelectedInstrument.StockItemData.ExchangeSymbol;
            }
            else
            {
                mUniqueSymbol = m_SelectedInstrument.StockItemData.UniqueSymbol;
            }
            OptionChainGrid_PUT.Scroll += new EventHandler<System.Windows.Forms.ScrollEventArgs>(OptionChainGrid_PUT_Scroll);
            OptionChainGrid_CALL.Scroll += new EventHandler<System.Windows.Forms.ScrollEventArgs>(OptionChainGrid_CALL_Scroll);
        }

        /// <summary>
        /// Fills the header's expiry list with every expiry key of the current symbol, in the map's
        /// enumeration order, and then hands the instrument to the header. Nothing happens if the
        /// symbol has no entry in the map. Calling it twice appends the same expiries again.
        /// </summary>
        public void PopulateHeaderDeatils()
        {
            if (CacheManager.CacheManager.OptionChainMap.ContainsKey(mUniqueSymbol))
            {
                long serverDate = 0;
                foreach (KeyValuePair<string, Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>> item in CacheManager.CacheManager.OptionChainMap[mUniqueSymbol])
                {
                    serverDate = 0;
                    // A key that parses to a nonzero number is treated as a server date and shown
                    // as dd-MMM-yyyy. A key such as "ABC" fails to parse and leaves serverDate at
                    // 0, so it is added as written, and so is "0".
                    long.TryParse(item.Key, out serverDate);
                    if (serverDate != 0)
                    {
                        OCHeader.ExpDateList.Add(CacheManager.CacheManager.ConvertServerDateToLocal(serverDate, "YYYYMMdd").ToString("dd-MMM-yyyy"));
                    }
                    else
                    {
                        OCHeader.ExpDateList.Add(item.Key);
                    }
                }

                OCHeader.SetExpDate();
                OCHeader.SetInstDeatils(m_SelectedInstrument);
            }
        }
        /// <summary>
        /// Gathers the "FX" instruments of the current expiry into a new list. The header is bound
        /// to that list and LoadScript is asked to start feeds for it. If m_sExpDate matches no
        /// key, the list is empty but is still bound and still raised.
        /// </summary>
        public void PopulateOptionExpDate()
        {
            if (CacheManager.CacheManager.OptionChainMap.ContainsKey(mUniqueSymbol))
            {
                ThreadSafeBindingList<InstrumentMaster> objLoad = new ThreadSafeBindingList<InstrumentMaster>();
               foreach (KeyValuePair<string, Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>> item in CacheManager.CacheManager.OptionChainMap[mUniqueSymbol])
               {
                   if (item.Key == m_sExpDate)
                   {
                       foreach (KeyValuePair<string, ThreadSafeBindingList<InstrumentMaster>> item2 in item.Value)
                       {
                           if (item2.Key == "FX")
                           {
                               foreach (InstrumentMaster item3 in item2.Value)
                               {
                                   objLoad.Add(item3);
                               }
                           }
                       }
                   }
               }

               // The header's data source is set only when LoadScript has a subscriber, so with
               // none attached the header keeps its previous data.
               if (LoadScript != null)
               {
                   this.OCHeader.SetDataSource(objLoad);
                   LoadScript(this, objLoad,"LoadWatch");
               }
            }
        }
        /// <summary>
        /// Mirror of PopulateOptionExpDate that uses the symbol and expiry passed in rather than
        /// the stored ones. It raises "UnloadLoadWatch" even when the gathered list is empty, and
        /// it does not change the header's binding.
        /// </summary>
        public void UnloadOptionExpDate(string Symbol, string ExpiryDate)
        {
            if (CacheManager.CacheManager.OptionChainMap.ContainsKey(Symbol))
            {
                ThreadSafeBindingList<InstrumentMaster> objLoad = new ThreadSafeBindingList<InstrumentMaster>();
                foreach (KeyValuePair<string, Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>> item in CacheManager.CacheManager.OptionChainMap[Symbol])
                {
                    if (item.Key == ExpiryDate)
                    {
                        foreach (KeyValuePair<string, ThreadSafeBindingList<InstrumentMaster>> item2 in item.Value)
                        {
                            if (item2.Key == "FX")
                            {
                                foreach (InstrumentMaster item3 in item2.Value)
                                {
                                    objLoad.Add(item3);
                                }
                            }
                        }
                    }
                }

                if (LoadScript != null)
                {
                    LoadScript(this, objLoad, "UnloadLoadWatch");
                }
            }
        }

        /// <summary>
        /// Unbinds both grids. Only the call grid is wrapped in BeginUpdate/EndUpdate.
        /// </summary>
        public void ClearOptionChain()
        {
            OptionChainGrid_CALL.BeginUpdate();
            OptionChainGrid_CALL.DataSource = null;
            OptionChainGrid_PUT.DataSource = null;
            OptionChainGrid_CALL.EndUpdate();

        }
        /// <summary>
        /// Binds the current expiry's "OCE" list to the call grid and its "OPE" list to the put
        /// grid. The grids get the cached lists themselves, not copies, and stay bound to them
        /// until cleared. Both lists are also merged into one list for LoadScript.
        /// </summary>
        public void PopulateOptionChain()
        {
            if (CacheManager.CacheManager.OptionChainMap.ContainsKey(mUniqueSymbol))
            {
                foreach (KeyValuePair<string, Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>> item in CacheManager.CacheManager.OptionChainMap[mUniqueSymbol])
                {
                    if (item.Key == m_sExpDate)
                    {
                        ThreadSafeBindingList<InstrumentMaster> objLoad=new ThreadSafeBindingList<InstrumentMaster>();
                        foreach (KeyValuePair<string, ThreadSafeBindingList<InstrumentMaster>> item2 in item.Value)
                        {
                            if (item2.Key == "OCE")
                            {
                                this.OptionChainGrid_CALL.BeginUpdate();
                                // The put grid has no BeginUpdate/EndUpdate around its binding,
                                // unlike this one.
                                this.OptionChainGrid_CALL.DataSource = item2.Value;
                                this.OptionChainGrid_CALL.EndUpdate();
                                foreach (InstrumentMaster item3 in item2.Value)
                                {
                                    objLoad.Add(item3);
                                }
                            }
                            if (item2.Key == "OPE")
                            {
                                this.OptionChainGrid_PUT.DataSource = item2.Value;
                                foreach (InstrumentMaster item3 in item2.Value)
                                {
                                    objLoad.Add(item3);
                                }
                            }
                        }

                        // Unlike the unload paths, loading is requested only when at least one
                        // option instrument was found, so an expiry with no OCE or OPE entries
                        // raises nothing.
                        if (LoadScript != null && objLoad.Count>0)
                        {
                            LoadScript(this, objLoad, "LoadWatch");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gathers the call and put instruments of the given symbol and expiry and passes them to
        /// LoadScript as "UnloadLoadWatch". The grids are left bound. Any exception is logged and
        /// not rethrown.
        /// </summary>
        public void UnloadOptionChain(string Symbol, string ExpiryDate)
        {
            try
            {
                if (CacheManager.CacheManager.OptionChainMap.ContainsKey(Symbol))
                {
                    ThreadSafeBindingList<InstrumentMaster> objLoad;
                    foreach (KeyValuePair<string, Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>> item in CacheManager.CacheManager.OptionChainMap[Symbol])
                    {
                        if (item.Key == ExpiryDate)
                        {
                            objLoad = new ThreadSafeBindingList<InstrumentMaster>();
                            foreach (KeyValuePair<string, ThreadSafeBindingList<InstrumentMaster>> item2 in item.Value)
                            {
                                if (item2.Key == "OCE")
                                {
                                    foreach (InstrumentMaster item3 in item2.Value)
                                    {
                                        objLoad.Add(item3);
                                    }
                                }
                                if (item2.Key == "OPE")
                                {
                                    foreach (InstrumentMaster item3 in item2.Value)
                                    {
                                        objLoad.Add(item3);
                                    }
                                }
                            }

                            if (LoadScript != null)
                            {
                                LoadScript(this, objLoad, "UnloadLoadWatch");
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {

                Log4FenbeNor.LogError(exp.ToString());
            }
        }


        #region OptionChainGridEvents
        /// <summary>
        /// Runs only while the pointer was last over the call grid, and copies the new vertical
        /// position to the put grid. If setting that position raises the put grid's Scroll, its
        /// handler sees _isInPUTGrid false and does not echo the position back.
        /// </summary>
        private void OptionChainGrid_CALL_Scroll(object sender, ScrollEventArgs e)
        {
            Console.WriteLine((e.Type).ToString() + "\n" + (e.ScrollOrientation).ToString());
            if (!_isInPUTGrid)
            {
                OptionChainGrid_PUT.ScrollManager.VerticalPosition = e.NewValue;
            }
        }

        /// <summary>
        /// Counterpart of the call handler. It drives the call grid only while the pointer was last
        /// over the put grid, which also keeps the two handlers from feeding each other.
        /// </summary>
        private void OptionChainGrid_PUT_Scroll(object sender, ScrollEventArgs e)
        {
            Console.WriteLine((e.Type).ToString() + "\n" + (e.ScrollOrientation).ToString());
            if (_isInPUTGrid)
            {
                OptionChainGrid_CALL.ScrollManager.VerticalPosition = e.NewValue;
            }
        }
        #endregion

        #region OptionChainEvents
        /// <summary>
        /// UniqueSymbol must contain a '~', and the text after the first one is the underlying's
        /// cache key, so "A~B" gives "B" and "A~B~C" also gives "B". The instrument, expiry and map
        /// key must all be updated before the populate calls, because both read them.
        /// </summary>
        private void OCHeader_OnRefreshButtonClicked(string UniqueSymbol, string ExpDate)
        {
            string[] syInsWithUnderlying = UniqueSymbol.Split('~');
            string SelectedInstrumentUnderlyingKey = syInsWithUnderlying[1];//underlying

            InstrumentMaster ObjItems = CacheManager.CacheManager.GetInstrumentMaster[SelectedInstrumentUnderlyingKey];
            m_SelectedInstrument = ObjItems;
            m_sExpDate = ExpDate;
            if (m_SelectedInstrument.StockItemData.DerivativeType == "IDF")
            {
                mUniqueSymbol = m_SelectedInstrument.StockItemData.ExchangeSymbol;
            }
            else
            {
                mUniqueSymbol = m_SelectedInstrument.StockItemData.UniqueSymbol;
            }
            // Order matters: the old bindings are dropped, then header FX data is loaded, then the
            // option grids are rebound and their feeds requested.
            ClearOptionChain();
            PopulateOptionExpDate();
            PopulateOptionChain();
        }

        /// <summary>
        /// Wires events, restores each grid's saved layout and applies cached settings to both
        /// grids. Every handler is removed before it is added, so a second call leaves one
        /// subscription per event rather than two. An exception stops the remaining setup, is
        /// logged, and is not rethrown.
        /// </summary>
        private void LoadOCGrids()
        {
            try
            {
                // The call grid's scroll bars are hidden. It is scrolled mainly by following the
                // put grid through the scroll handlers.
                OptionChainGrid_CALL.HideScroolBars = true;
                LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
                OptionChainGrid_CALL.MouseDoubleClick -= new MouseEventHandler(OptionChainGrid_CALL_MouseDoubleClick);
                OptionChainGrid_CALL.MouseDoubleClick += new MouseEventHandler(OptionChainGrid_CALL_MouseDoubleClick);
                OptionChainGrid_PUT.MouseDoubleClick -= new MouseEventHandler(OptionChainGrid_PUT_MouseDoubleClick);
                OptionChainGrid_PUT.MouseDoubleClick += new MouseEventHandler(OptionChainGrid_PUT_MouseDoubleClick);


                OptionChainGrid_CALL.MouseMove -= new MouseEventHandler(OptionChainGrid_CALL_MouseMove);
                OptionChainGrid_CALL.MouseMove += new MouseEventHandler(OptionChainGrid_CALL_MouseMove);
                OptionChainGrid_PUT.MouseMove -= new MouseEventHandler(OptionChainGrid_PUT_MouseMove);
                OptionChainGrid_PUT.MouseMove += new MouseEventHandler(OptionChainGrid_PUT_MouseMove);


                OCHeader.OnClearGridData -= new ButtonClick(OCHeader_OnClearGridData);
                OCHeader.OnClearGridData += new ButtonClick(OCHeader_OnClearGridData);

                m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("OptionChain_CALL");

                // The layout comes from CFG\Layout\<grid name>.xml under the application's startup
                // folder. The header is made non-configurable straight after restoring, and again
                // at the end of setup.
                OptionChainGrid_CALL.RestoreLayout(Application.StartupPath + @"\CFG\Layout\" + "OptionChainGrid_CALL" + ".xml");
                OptionChainGrid_CALL.Headers[0].Configurable = false;

                OptionChainGrid_PUT.RestoreLayout(Application.StartupPath + @"\CFG\Layout\" + "OptionChainGrid_PUT" + ".xml");
                OptionChainGrid_PUT.Headers[0].Configurable = false;

                OptionChainGrid_CALL.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;

                OptionChainGrid_CALL.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                OptionChainGrid_CALL.ColumnSettings = m_GridSettingMaster.ColumnSettings;

                OptionChainGrid_CALL.LayoutChanged = m_GridSettingMaster.LayoutChangeWarning;
                OptionChainGrid_CALL.LayoutFilePath = m_GridSettingMaster.LayoutFileName;
                OptionChainGrid_CALL.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                OptionChainGrid_CALL.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;

                OptionChainGrid_CALL.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                OptionChainGrid_CALL.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                OptionChainGrid_CALL.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;

                OptionChainGrid_CALL.SearchField = m_GridSettingMaster.SearchField;
                OptionChainGrid_CALL.SearchType = m_GridSettingMaster.SearchType;
                OptionChainGrid_CALL.MatchType = m_GridSettingMaster.MatchType;

                OptionChainGrid_CALL.Selection.MultipleEnabled = false;

                OptionChainGrid_CALL.ShowNegative = m_GridSettingMaster.ShowNegative;

                OptionChainGrid_CALL.Headers[0].StretchMode = ColumnStretchMode.All;

                // Application-wide fonts win only when both the row font and the header font are
                // set. If either is null, both fonts come from this grid's own settings.
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (var headers in OptionChainGrid_CALL.Headers)
                    {
                        headers.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        headers.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (var headers in OptionChainGrid_CALL.Headers)
                    {
                        headers.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        headers.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }

                // Zero values are hidden whatever the settings say, and the designer's true is
                // overridden.
                OptionChainGrid_CALL.ShowZeroValue = false;

                OptionChainGrid_CALL.Selection.Color = m_GridSettingMaster.HighlightColor;

                OptionChainGrid_CALL.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                OptionChainGrid_CALL.UpdateHeaderSettings();

                // The same field is reused for the put grid's settings, so anything from
                // "OptionChain_CALL" must be applied before this line.
                m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("OptionChain_PUT");

                OptionChainGrid_PUT.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;

                OptionChainGrid_PUT.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                OptionChainGrid_PUT.ColumnSettings = m_GridSettingMaster.ColumnSettings;

                OptionChainGrid_PUT.LayoutChanged = m_GridSettingMaster.LayoutChangeWarning;
                OptionChainGrid_PUT.LayoutFilePath = m_GridSettingMaster.LayoutFileName;
                OptionChainGrid_PUT.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                OptionChainGrid_PUT.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;

                OptionChainGrid_PUT.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                OptionChainGrid_PUT.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                OptionChainGrid_PUT.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;

                OptionChainGrid_PUT.SearchField = m_GridSettingMaster.SearchField;
                OptionChainGrid_PUT.SearchType = m_GridSettingMaster.SearchType;
                OptionChainGrid_PUT.MatchType = m_GridSettingMaster.MatchType;

                OptionChainGrid_PUT.Selection.MultipleEnabled = false;

                OptionChainGrid_PUT.Headers[0].StretchMode = ColumnStretchMode.All;

                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (var headers in OptionChainGrid_PUT.Headers)
                    {
                        headers.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        headers.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (var headers in OptionChainGrid_PUT.Headers)
                    {
                        headers.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        headers.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }
                // Only the put grid also takes the settings' grid font as its control font.
                OptionChainGrid_PUT.Font = m_GridSettingMaster.GridFont;

                OptionChainGrid_PUT.Selection.Color = m_GridSettingMaster.HighlightColor;

                OptionChainGrid_PUT.ShowZeroValue = false;
                OptionChainGrid_PUT.ShowNegative = m_GridSettingMaster.ShowNegative;

                OptionChainGrid_PUT.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                OptionChainGrid_PUT.UpdateHeaderSettings();

                OCHeader.OnRefreshButtonClicked -= new AddButtonClick(OCHeader_OnRefreshButtonClicked);
                OCHeader.OnRefreshButtonClicked += new AddButtonClick(OCHeader_OnRefreshButtonClicked);
                OCHeader.OnScriptSearchEditValueChanged -= new ButtonClick(OCHeader_OnScriptSearchEditValueChanged);
                OCHeader.OnScriptSearchEditValueChanged += new ButtonClick(OCHeader_OnScriptSearchEditValueChanged);
                // The selection handlers mirror a selected row into the other grid, so picking a
                // strike in either grid highlights the same row position in both.
                OptionChainGrid_CALL.SelectionChanged -= new EventHandler<GridRowEventArgs>(DepthGrid_Buy_SelectionChanged);
                OptionChainGrid_CALL.SelectionChanged += new EventHandler<GridRowEventArgs>(DepthGrid_Buy_SelectionChanged);

                OptionChainGrid_PUT.SelectionChanged -= new EventHandler<GridRowEventArgs>(DepthGrid_Sell_SelectionChanged);
                OptionChainGrid_PUT.SelectionChanged += new EventHandler<GridRowEventArgs>(DepthGrid_Sell_SelectionChanged);

                OCHeader.OnValueChange -= new AddButtonClick(OCHeader_OnValueChange);
                OCHeader.OnValueChange += new AddButtonClick(OCHeader_OnValueChange);


                OptionChainGrid_CALL.Headers[0].Configurable = false;
                OptionChainGrid_PUT.Headers[0].Configurable = false;

            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
                
            }
            finally
            {
                // Clearing the field here, even on failure, means no other member may rely on it
                // after construction.
                m_GridSettingMaster = null;
            }
        }

        /// <summary>
        /// Unbinds both grids without requesting that any feeds stop, unlike the header's
        /// value-change path.
        /// </summary>
        void OCHeader_OnClearGridData(object sender, EventArgs e)
        {
            OptionChainGrid_CALL.DataSource = null;
            OptionChainGrid_PUT.DataSource = null;
        }

        /// <summary>
        /// Stops the feeds for both the FX and the option instruments of the given symbol and
        /// expiry. The grids and the header are left bound.
        /// </summary>
        void OCHeader_OnValueChange(string Symbol, string ExpiryDate)
        {
            System.Threading.Thread.Sleep(5);
            UnloadOptionExpDate(Symbol, ExpiryDate);
            UnloadOptionChain(Symbol, ExpiryDate);
        }

        /// <summary>
        /// Acts only on cells whose value equals the string "+" (buy) or "-" (sell). After the user
        /// answers Yes, the row's data object, which must be an InstrumentMaster, is sent on as an
        /// order request. A No answer or any other cell value does nothing.
        /// </summary>
        void OptionChainGrid_PUT_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cell cell = OptionChainGrid_PUT.HitTests.CellTest(e.Location);
            DialogResult dlgResult = DialogResult.Cancel;
            if (cell != null && cell.Value != null)
            {
                if (cell.Value.Equals("+"))
                {
                    InstrumentMaster tempInstrument = (InstrumentMaster)cell.Row.DataObject;
                    dlgResult = FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want to place PUT Buy Order", "Warning", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Yes)
                    {
                        OptionChainGrid_ShowOE(tempInstrument, "Buy");
                    }

                }
                if (cell.Value.Equals("-"))
                {
                    InstrumentMaster tempInstrument = (InstrumentMaster)cell.Row.DataObject;
                    dlgResult = FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want to place PUT Sell Order", "Warning", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Yes)
                    {
                        OptionChainGrid_ShowOE(tempInstrument, "Sell");
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as the put grid's double-click, applied to the call grid and with call wording
        /// in the prompts.
        /// </summary>
        void OptionChainGrid_CALL_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cell cell = OptionChainGrid_CALL.HitTests.CellTest(e.Location);
            DialogResult dlgResult = DialogResult.Cancel;
            if (cell != null && cell.Value != null)
            {
                if (cell.Value.Equals("+"))
                {
                    InstrumentMaster tempInstrument = (InstrumentMaster)cell.Row.DataObject;
                    dlgResult = FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want to place Call Buy Order", "Warning", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Yes)
                    {
                        OptionChainGrid_ShowOE(tempInstrument, "Buy");
                    }
                }
                if (cell.Value.Equals("-"))
                {
                    InstrumentMaster tempInstrument = (InstrumentMaster)cell.Row.DataObject;
                    dlgResult = FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want to place Call Sell Order", "Warning", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Yes)
                    {
                        OptionChainGrid_ShowOE(tempInstrument, "Sell");
                    }
                }
            }
        }
        /// <summary>
        /// Sets the caption of the grandparent control to the chosen instrument's display name and
        /// exchange destination, or to plain "Option Chain" when nothing is selected. The sender is
        /// expected to be a TxOptionChainScriptSearch. If it is not, or Parent is null, the
        /// exception is swallowed and the caption is left as it was.
        /// </summary>
        void OCHeader_OnScriptSearchEditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Parent.Parent != null)
                {
                    InstrumentMaster ObjInstrument = (sender as FenbeNor.BaseControls.Controls.TxOptionChainScriptSearch).GetSelectedRow();
                    if (ObjInstrument != null)
                    {
                        this.Parent.Parent.Text = "Option Chain - " + ObjInstrument.StockItemData.DisplayName + " [" + ObjInstrument.StockItemData.ExDestination + "]";
                    }
                    else
                    {
                        this.Parent.Parent.Text = "Option Chain";
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds a throwaway bar button only to carry a menu name in ItemClickEventArgs. The
        /// instrument is passed as sender. A side other than "Buy" or "Sell" leaves the item's Name
        /// at its default.
        /// </summary>
        void OptionChainGrid_ShowOE(object sender, string side)
        {
            BarButtonItem barButton = new BarButtonItem();
            ItemClickEventArgs itemClickEventArgs = new ItemClickEventArgs(barButton, null);
            if (side == "Buy")
                itemClickEventArgs.Item.Name = "MNU_OCBUYORDERENTRY";
            if (side == "Sell")
                itemClickEventArgs.Item.Name = "MNU_OCSELLORDERENTRY";

            OptionChainClicked(sender, itemClickEventArgs);
        }

        /// <summary>
        /// Clears the cached depth selection, bid and offer items before reporting that the order
        /// was requested.
        /// </summary>
        void depthOrderEntry1_OnDepthBuyOrderClicked(object sender, Orders Item)
        {
            CacheManager.CacheManager.DepthSelectedItem = null;
            CacheManager.CacheManager.MarketDepthBidItem = null;
            CacheManager.CacheManager.MarketDepthOfferItem = null;

            if (OperationCompleted != null)
            {
                OperationCompleted(Item, "Order Requested ");
            }
        }


        #endregion



#region IPersistentWidget
        /// <summary>
        /// Holds an order object for the host to read and write. The control itself never changes
        /// it.
        /// </summary>
        public Orders RequestOrderObject
        {
            get
            {
                return m_Orders;
            }
            set
            {
                m_Orders = value;

            }
        }
        
        public void FillSelectedRow(InstrumentMaster ObjInsMaster)
        {
            if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
            {
                BindingList<InstrumentMaster> temp = new BindingList<InstrumentMaster>();
                temp.Add(ObjInsMaster);
            }
        }
        public void FillSelectedRow(InstrumentMaster ObjInsMaster, string LinkName)
        {
            if (!string.IsNullOrEmpty(LinkName) && LinkName != "None")
            {
                BindingList<InstrumentMaster> temp = new BindingList<InstrumentMaster>();
                temp.Add(ObjInsMaster);
            }
        }


        #region GridFunctionality
        /// <summary>
        /// Selects, focuses and scrolls to the put row at the same visible index as the chosen call
        /// row. This relies on both grids listing strikes in the same order. The guard is set
        /// around the mirroring so the put grid's own SelectionChanged does not mirror back. Any
        /// exception, such as an index the put grid lacks, is logged.
        /// </summary>
        private void DepthGrid_Buy_SelectionChanged(object sender, GridRowEventArgs e)
        {
            try
            {
                if (!blSelected)
                {
                    blSelected = true;

                    if (OptionChainGrid_PUT.Rows[e.Row.VisibleIndex] != null)
                    {
                        OptionChainGrid_PUT.Selection.Clear();
                        OptionChainGrid_PUT.Rows[e.Row.VisibleIndex].Selected = true;
                        OptionChainGrid_PUT.Rows[e.Row.VisibleIndex].Focused = true;
                        OptionChainGrid_PUT.Rows[e.Row.VisibleIndex].EnsureVisible();
                    }
                    blSelected = false;
                }

                Objselecteditem = e.Row;
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
        }
        /// <summary>
        /// Put-to-call counterpart of the handler above. The call grid's selection is cleared
        /// before the matching row is selected, so one row stays selected.
        /// </summary>
        private void DepthGrid_Sell_SelectionChanged(object sender, GridRowEventArgs e)
        {
            try
            {
                if (!blSelected)
                {
                    blSelected = true;
                    OptionChainGrid_CALL.Selection.Clear();
                    Row temp = OptionChainGrid_CALL.Rows[e.Row.VisibleIndex];
                    if (temp != null)
                    {
                        temp.Selected = true;
                        temp.Focused = true;
                        temp.EnsureVisible();
                    }
                    blSelected = false;
                }

                Objselecteditem = e.Row;
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
        }
        private void DepthGrid_Sell_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                blSelected = true;
                Row temp = OptionChainGrid_PUT.HitTests.RowTest(e.Location);
                if (temp == null)
                {
                    OptionChainGrid_CALL.Selection.Clear();
                }

                temp = null;
                blSelected = false;
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
        }
        private void DepthGrid_Buy_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                blSelected = true;
                Row temp = OptionChainGrid_CALL.HitTests.RowTest(e.Location);
                if (temp == null)
                {
                    OptionChainGrid_PUT.Selection.Clear();
                }

                temp = null;
                blSelected = false;
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
        }
        /// <summary>
        /// Marks the call grid as the scroll leader and shows a hand cursor over "+" or "-" cells.
        /// Off a row, on a cell-less spot or over a null value, the cursor is left as it was.
        /// </summary>
        private void OptionChainGrid_CALL_MouseMove(object sender, MouseEventArgs e)
        {
            _isInPUTGrid = false;
            Row temp = OptionChainGrid_CALL.HitTests.RowTest(e.Location);
            Cell cell = OptionChainGrid_CALL.HitTests.CellTest(e.Location);
            if (cell != null && temp != null && cell.Value != null)
            {
                if (cell.Value.Equals("+")||cell.Value.Equals("-"))
                {
                    OptionChainGrid_CALL.Cursor = Cursors.Hand;
                }
                else
                {
                    OptionChainGrid_CALL.Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Marks the put grid as the scroll leader. The cursor rule is the same as for the call
        /// grid.
        /// </summary>
        private void OptionChainGrid_PUT_MouseMove(object sender, MouseEventArgs e)
        {
            _isInPUTGrid = true;
            Row temp = OptionChainGrid_PUT.HitTests.RowTest(e.Location);
            Cell cell = OptionChainGrid_PUT.HitTests.CellTest(e.Location);
            if (cell != null && temp != null && cell.Value != null)
            {
                if (cell.Value.Equals("+") || cell.Value.Equals("-"))
                {
                    OptionChainGrid_PUT.Cursor = Cursors.Hand;
                }
                else
                {
                    OptionChainGrid_PUT.Cursor = Cursors.Default;
                }
            }
        }


        /// <summary>
        /// Applies the application's grid theme to both grids by name, ignoring case, and only when
        /// the put grid's theme name differs. A name that matches no KnownTheme makes Enum.Parse
        /// throw, which this handler does not catch. With no current theme, both grids fall back to
        /// YellowNight.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (FenbeNor.CacheManager.CacheManager.CurrentTheme != null)
            {
                if (OptionChainGrid_PUT.Theme.Name != FenbeNor.CacheManager.CacheManager.CurrentTheme.GridThemeName)
                {
                    KnownTheme knownTheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);

                    OptionChainGrid_PUT.Theme = Theme.FromKnownTheme(knownTheme);
                    OptionChainGrid_CALL.Theme = Theme.FromKnownTheme(knownTheme);
                }
            }
            else
            {
                OptionChainGrid_PUT.Theme = Theme.YellowNight;
                OptionChainGrid_CALL.Theme = Theme.YellowNight;
            }
        }
        #endregion




        public void RestoreIDefaultGridLayout()
        {

        }

        public void SaveIGridLayout()
        {

        }

        /// <summary>
        /// Always false, so the host offers no layout menu for this control.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        #region Widget Details
        /// <summary>
        /// Fixed class name the host uses to identify this widget.
        /// </summary>
        public string WidgetClassName
        {
            get { return "OptionChain"; }
        }

        /// <summary>
        /// Null until an instrument is set. For "IDF" instruments it returns the unique symbol, not
        /// the exchange symbol used as the map key.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get 
            {
                String tempUSymbol = null;
                if (m_SelectedInstrument != null)
                {
                    tempUSymbol = m_SelectedInstrument.StockItemData.UniqueSymbol;
                }
                return tempUSymbol;
            }
        }
        #endregion



        public void ResetData()
        {

        }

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
        string _uiMode = string.Empty;

        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }
        string _syncLink = string.Empty;

        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }

        #endregion




    }
}
