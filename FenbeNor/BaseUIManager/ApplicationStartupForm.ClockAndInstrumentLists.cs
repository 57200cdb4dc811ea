/*
 * Adds a live clock to the ribbon toolbar and builds the instrument lists that market watches
 * display. It opens a market watch in the active workspace, shows a single reusable market-making
 * order entry window, keeps the ribbon's workspace list combo in step with the open documents, and
 * creates named panel market watches. State shared across calls lives in the form fields (_clock,
 * frmMMOE, _wsListItem, riWSLCombo, IsWSLModify) and in the static CacheManager. CreateClock must
 * run before UpdateClock or ShowClock do anything. The Get…InstrumentMaster and SectorMWBindData
 * lists are the kind of data passed as MwData to OpenMarketwatchControl.
 */
using System;
using System.Windows.Forms;

using Dapfor.Net.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.CustomEditors.IndexMonitor;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;
using FenbeNor.Workspace;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, FenbeNor.ObjectFactory.IUIManager
    {
        #region Clock Implementation

        /// <summary>
        /// Creates and adds Clock to toolbar
        /// </summary>
        private void CreateClock()
        {
            // The clock item is built only once and then reused, so the name check below can
            // recognise it on later calls.
            if (_clock == null)
            {
                // The name "clock" is what the toolbar check compares against, so it must stay
                // unique among toolbar items.
                _clock = new BarEditItem
                    {
                        Edit = null,
                        Id = 199,
                        Name = "clock",
                        PaintStyle = BarItemPaintStyle.Caption,
                        AutoFillWidth = true,
                        Width = 125
                    };
                _clock.Appearance.BackColor = System.Drawing.Color.Transparent;
            }
            // Inserts the clock at the front unless the first link already is the clock. An empty
            // toolbar gets the clock, a toolbar whose first link is another item gets it in front,
            // and a toolbar whose first link is "clock" is left alone.
            if (ribbon.Toolbar.ItemLinks.Count == 0 || (ribbon.Toolbar.ItemLinks.Count > 0 && ribbon.Toolbar.ItemLinks[0].Item.Name != _clock.Name))
            {
                ribbon.Toolbar.ItemLinks.Insert(0, _clock);
            }

            // Each call attaches a fresh CustomRepositoryItem hosting TxClock, which replaces any
            // earlier editor. Disabling the item keeps it for display only, with no user input.
            CustomRepositoryItem clockRepositoryItem = new CustomRepositoryItem { ControlType = typeof(TxClock) };
            _clock.Edit = clockRepositoryItem;
            _clock.Enabled = false;

            // Passing null clears CacheManager.ClockData before the first repaint. The item is
            // then shown with Always visibility.
            UpdateClock(null);
            ShowClock(BarItemVisibility.Always);

        }

        /// <summary>
        /// Updates clock
        /// </summary>
        private void UpdateClock(string _clockData)
        {
            MethodInvoker del = null;
            // Nothing happens until the form is visible and CreateClock has built the item, so
            // early calls are dropped, including the store of _clockData. The value goes to the
            // shared cache, not to the bar item, and the item is then repainted.
            if (Visible && _clock != null)
            {
                CacheManager.CacheManager.ClockData = _clockData;
                // Invoke runs the refresh on the UI thread and blocks the calling thread until it
                // finishes.
                if (InvokeRequired)
                {
                    if (del == null)
                        del = new MethodInvoker(() =>
                        {
                            _clock.Refresh();
                            return;
                        });
                    Invoke(del);
                }
                else
                {
                    _clock.Refresh();
                }
            }
        }

        /// <summary>
        /// Shows or Hides the clock according to the Visibility verb
        /// </summary>
        /// <param name="_visibility"></param>
        private void ShowClock(BarItemVisibility _visibility)
        {
            MethodInvoker del = null;
            // Uses the same guard as UpdateClock: while the form is hidden or before CreateClock
            // runs, visibility changes are ignored.
            if (Visible && _clock != null)
            {
                // Setting Visibility from a worker thread is marshalled through a synchronous
                // Invoke onto the UI thread.
                if (InvokeRequired)
                {
                    if (del == null)
                        del = new MethodInvoker(() =>
                        {
                            _clock.Visibility = _visibility;
                            return;
                        });
                    Invoke(del);
                }
                else
                {
                    _clock.Visibility = _visibility;
                }
            }
        }
        #endregion

        #region SubscribeScript & Open Marketwatch
        /// <summary>
        /// Function returns all normal boards scrips
        /// </summary>
        /// <returns></returns>
        public ThreadSafeBindingList<InstrumentMaster> GetAllNormalBoardInstruments()
        {
            // Each call builds a new list by looking up every key of AllNormalInstrumentKeys in
            // GetInstrumentMaster, in key order.
            ThreadSafeBindingList<InstrumentMaster> _instrumentcoll = new ThreadSafeBindingList<InstrumentMaster>();
            try
            {
                foreach (string _scriptKey in CacheManager.CacheManager.AllNormalInstrumentKeys)
                {
                    _instrumentcoll.Add(CacheManager.CacheManager.GetInstrumentMaster[_scriptKey]);
                    // Stops once the list reaches MarketwatchScriptCount. With a cap of 500 and
                    // 800 keys, 500 entries come back. With fewer keys than the cap, the loop ends
                    // without logging. A cap of 0 never matches, because Count is already 1 after
                    // the first add, so every key is added.
                    if (_instrumentcoll.Count == CacheManager.CacheManager.MarketwatchScriptCount)
                    {
                        Log4FenbeNor.LogInformation(string.Format("Added Normal Instrument Master with {0} of {1} scrips", _instrumentcoll.Count, CacheManager.CacheManager.SMEInstrumentMasterKeys.Count));
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the caller receives the instruments
                // added before the failure instead of an error.
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _instrumentcoll;
        }
        /// <summary>
        /// Works like GetAllNormalBoardInstruments, with the same cap and error handling, but reads
        /// AllDebtNormalInstrumentKeys.
        /// </summary>
        public ThreadSafeBindingList<InstrumentMaster> GetAllDebtNormalBoardInstruments()
        {
                ThreadSafeBindingList<InstrumentMaster> _instrumentcoll = new ThreadSafeBindingList<InstrumentMaster>();
            try            {
                foreach (string _scriptKey in CacheManager.CacheManager.AllDebtNormalInstrumentKeys)
                {
                    _instrumentcoll.Add(CacheManager.CacheManager.GetInstrumentMaster[_scriptKey]);
                    if (_instrumentcoll.Count == CacheManager.CacheManager.MarketwatchScriptCount)
                    {
                        Log4FenbeNor.LogInformation(string.Format("Added Debt Normal Instrument Master with {0} of {1} scrips", _instrumentcoll.Count, CacheManager.CacheManager.SMEInstrumentMasterKeys.Count));
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _instrumentcoll;
        }

        /// <summary>
        /// Function returns SME Instrument Masters
        /// </summary>
        /// <returns></returns>
        public ThreadSafeBindingList<InstrumentMaster> GetSMEInstrumentMaster()
        {
            // Same capped build as the board lists, driven by SMEInstrumentMasterKeys.
            ThreadSafeBindingList<InstrumentMaster> _instrumentcoll = new ThreadSafeBindingList<InstrumentMaster>();
            try
            {
                foreach (string _scriptKey in CacheManager.CacheManager.SMEInstrumentMasterKeys)
                {
                    _instrumentcoll.Add(CacheManager.CacheManager.GetInstrumentMaster[_scriptKey]);
                    if (_instrumentcoll.Count == CacheManager.CacheManager.MarketwatchScriptCount)
                    {
                        Log4FenbeNor.LogInformation(string.Format("Added SME Instrument Master with {0} of {1} scrips", _instrumentcoll.Count, CacheManager.CacheManager.SMEInstrumentMasterKeys.Count));
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _instrumentcoll;
        }

        /// <summary>
        /// Opens the Marketwatch control into the active workspace control
        /// </summary>
        /// <param name="WatchName">Marketwatch name</param>
        /// <param name="MwData">Instruments to show in the marketwatch</param>
        public bool OpenMarketwatchControl(string WatchName, ThreadSafeBindingList<InstrumentMaster> MwData)
        {
            // The result becomes true only after the active document's OpenMarketwatch call
            // returns. Every earlier exit, and any exception before that point, yields false.
            bool _result = false;
            try
            {
                TxWorkspace _workspace = GetActiveWorkspaces();
                // With no active workspace the user gets an alert, a Workspace entry is added to
                // the message center using _wsMsg, and nothing opens.
                if (_workspace == null)
                {
                    CacheManager.CacheManager.ShowAlertMessage("Workspace", _wsMsg, true);
                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Workspace, _wsMsg, Severity.Information);
                    return false;
                }

                // Check Max Books Count.
                if (_workspace.BooksCount >= CacheManager.CacheManager.WorkspaceBooksCount)
                {
                    // The resource string is expected as "text~caption": part [0] is the message
                    // body and part [1] the caption. With the fallback, the body is "Max Book(s)
                    // already opened, close existing books and then try" and the caption is
                    // "Warning".
                    _resData = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("MSGVALIDMAXBOOKOPENED");
                    if (_resData == null) _resData = "Max Book(s) already opened, close existing books and then try~Warning";
                    _resDataArray = _resData.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, _resDataArray[0], _resDataArray[1], MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return _result;
                }

                //Getting markerwatch control from active window
                FenbeNor.BaseUI.Common.SplitMarketWatch activeWatch;
                // The watch opens in the view's active document control, not in the workspace
                // returned by GetActiveWorkspaces. With no active document, nothing opens and
                // false is returned.
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    _workspace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    _workspace.OpenMarketwatch(WatchName);
                    _result = true;
                    // If the active watch is not a SplitMarketWatch the cast gives null, so wiring
                    // is skipped while the result stays true.
                    activeWatch = (viewWorkspace.ActiveDocument.Control as TxWorkspace).GetActiveMarketWatch() as FenbeNor.BaseUI.Common.SplitMarketWatch;

                    if (activeWatch != null)
                    {

                        // Clears the global selection and publishes this watch as the cache's
                        // active market watch before its data is bound.
                        CacheManager.CacheManager.MarketWatchSelectedItem = null;
                        CacheManager.CacheManager.ActiveMarketwatch = activeWatch;
                        activeWatch.IsVolatile = true;
                        
                        // The watch type is picked by name in this order: fixed names, then sector
                        // keys, then CSE, then DEBTWATCH, and the first match wins. "SMEWATCH"
                        // becomes SMEWatch even if a sector used that key. A name matching none
                        // leaves WatchType unchanged.
                        if (WatchName == "SMEWATCH")
                            activeWatch.WatchType = CustomisedWatchType.SMEWatch;
                        else if (WatchName == "SPOTWATCH")
                            activeWatch.WatchType = CustomisedWatchType.SPOTWatch;
                        else if (WatchName == "ATBWATCH")
                            activeWatch.WatchType = CustomisedWatchType.AtbWatch;
                        else if (CacheManager.CacheManager.SectorInstrumentList.ContainsKey(WatchName))
                            activeWatch.WatchType = CustomisedWatchType.SectorWatch;
                        else if (WatchName == "CSE")
                            activeWatch.WatchType = CustomisedWatchType.CSE;
                        else if (WatchName == "DEBTWATCH")
                            activeWatch.WatchType = CustomisedWatchType.DEBTWatch;
                        // Data is bound after the type is set, so the watch already knows its type
                        // when the list arrives.
                        activeWatch.SetDataSource = MwData;
                        // Each handler is removed and then added. Reopening the same watch object
                        // therefore keeps exactly one subscription per event, and removing a
                        // handler that was never attached does nothing.
                        activeWatch.ScriptEvent -= new FenbeNor.ObjectFactory.ScriptOperations(ObjMktWatch_ScriptEvent);
                        activeWatch.ScriptEvent += new FenbeNor.ObjectFactory.ScriptOperations(ObjMktWatch_ScriptEvent);
                        activeWatch.LoadScript -= new FenbeNor.ObjectFactory.MarketWatchScriptLoad(MarketktWatch_LoadScript);
                        activeWatch.LoadScript += new FenbeNor.ObjectFactory.MarketWatchScriptLoad(MarketktWatch_LoadScript);
                        activeWatch.LinkWindow -= new FenbeNor.ObjectFactory.OperationCompeled(ObjMktWatch_LinkWindow);
                        activeWatch.LinkWindow += new FenbeNor.ObjectFactory.OperationCompeled(ObjMktWatch_LinkWindow);
                        activeWatch.MarketWatchMenuClicked -= new DevExpress.XtraBars.ItemClickEventHandler(MenuItemClick);
                        activeWatch.MarketWatchMenuClicked += new DevExpress.XtraBars.ItemClickEventHandler(MenuItemClick);
                        activeWatch.OnQuickOrderEntry -= Widget_OnQuickOrderEntry;
                        activeWatch.OnQuickOrderEntry += Widget_OnQuickOrderEntry;
                        activeWatch.ProcessCompleted -= new FenbeNor.ObjectFactory.OperationCompeled(UI_OperationCompleted);
                        activeWatch.ProcessCompleted += new FenbeNor.ObjectFactory.OperationCompeled(UI_OperationCompleted);
                        if (viewWorkspace.ActiveDocument != null)
                        {

                            // The watch records the caption of the workspace document it was
                            // opened in.
                            activeWatch.WorkspaceName = viewWorkspace.ActiveDocument.Caption;
                        }
                        // Controls are activated last, after data, type and event handlers are all
                        // in place.
                        activeWatch.ActivateControls();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _result;
        }
        /// <summary>
        /// Function returns all SPOT Instruments
        /// </summary>
        /// <returns></returns>
        public ThreadSafeBindingList<InstrumentMaster> GetSPOTInstrumentMaster()
        {
            // Capped build over SPOTInstrumentMasterKeys, logging the SPOT key total when the cap
            // is hit.
            ThreadSafeBindingList<InstrumentMaster> _instrumentcoll = new ThreadSafeBindingList<InstrumentMaster>();
            try
            {
                foreach (string _scriptKey in CacheManager.CacheManager.SPOTInstrumentMasterKeys)
                {
                    _instrumentcoll.Add(CacheManager.CacheManager.GetInstrumentMaster[_scriptKey]);
                    if (_instrumentcoll.Count == CacheManager.CacheManager.MarketwatchScriptCount)
                    {
                        Log4FenbeNor.LogInformation(string.Format("Added SPOT Instrument Master with {0} of {1} scrips", _instrumentcoll.Count, CacheManager.CacheManager.SPOTInstrumentMasterKeys.Count));
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _instrumentcoll;
        }
        /// <summary>
        /// Function returns all ATB Instruments
        /// </summary>
        /// <returns></returns>
        public ThreadSafeBindingList<InstrumentMaster> GetATBInstrumentMaster()
        {
            // Capped build over ATBInstrumentMasterKeys, logging the ATB key total when the cap is
            // hit.
            ThreadSafeBindingList<InstrumentMaster> _instrumentcoll = new ThreadSafeBindingList<InstrumentMaster>();
            try
            {
                foreach (string _scriptKey in CacheManager.CacheManager.ATBInstrumentMasterKeys)
                {
                    _instrumentcoll.Add(CacheManager.CacheManager.GetInstrumentMaster[_scriptKey]);
                    if (_instrumentcoll.Count == CacheManager.CacheManager.MarketwatchScriptCount)
                    {
                        Log4FenbeNor.LogInformation(string.Format("Added ATB Instrument Master with {0} of {1} scrips", _instrumentcoll.Count, CacheManager.CacheManager.ATBInstrumentMasterKeys.Count));
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _instrumentcoll;
        }
        /// <summary>
        /// Function returns Instrument Masters belonging to specific sector
        /// </summary>
        /// <returns></returns>
        public ThreadSafeBindingList<InstrumentMaster> SectorMWBindData(string IndexKey)
        {
            // Unlike the other lists this one has no MarketwatchScriptCount cap. A null, empty or
            // unknown IndexKey returns an empty list.
            ThreadSafeBindingList<InstrumentMaster> _instrumentcoll = new ThreadSafeBindingList<InstrumentMaster>();
            try
            {
                if (!string.IsNullOrEmpty(IndexKey) && CacheManager.CacheManager.SectorInstrumentList.ContainsKey(IndexKey))
                {
                    foreach (string _scriptKey in CacheManager.CacheManager.SectorInstrumentList[IndexKey])
                    {
                        _instrumentcoll.Add(CacheManager.CacheManager.GetInstrumentMaster[_scriptKey]);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _instrumentcoll;
        }
        #endregion SubscribeScript & Open Marketwatch
        #region Marketwatch Order Entry

        /// <summary>
        /// Creates an instance of MMOrderEntry and shows it on MMOrderEntry form
        /// </summary>
        private void CreateMMOrderEntry(object Orders = null)
        {
            try
            {
                // The single argument is tested against three types with as, so a null or
                // unrelated object falls through to the market watch selection below.
                FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry_MM _itemform = null;
                FenbeNor.ObjectFactory.Transactional.Orders _data = Orders as FenbeNor.ObjectFactory.Transactional.Orders;
                InstrumentMaster _itemIM = Orders as InstrumentMaster; 
                BaseObject _obj = Orders as BaseObject;

                // The window is built only when none is open. frmMMOE keeps it until FormClosed
                // clears the field, so later calls reuse the same window.
                if (frmMMOE == null)
                {
                    _itemform = new FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry_MM();
                    _itemform.Dock = DockStyle.Fill;
                    _itemform.OperationCompleted -= new FenbeNor.ObjectFactory.OperationCompeled(UI_OperationCompleted);
                    _itemform.OperationCompleted += new FenbeNor.ObjectFactory.OperationCompeled(UI_OperationCompleted);
                    frmMMOE = new TxForm();
                    // The form is 15 pixels wider and 36 taller than the hosted control, so the
                    // docked control fits inside the dialog frame.
                    frmMMOE.Size = new System.Drawing.Size(_itemform.Width + 15, _itemform.Height + 36);
                    frmMMOE.FormBorderStyle = FormBorderStyle.FixedDialog;
                    frmMMOE.MinimizeBox = false;
                    frmMMOE.MaximizeBox = false;
                    ResetFormLocation(frmMMOE);
                    frmMMOE.ShowInTaskbar = false;
                    frmMMOE.Text = "Market Making Order Entry";
                    frmMMOE.KeyPreview = true;
                    frmMMOE.KeyPress += new KeyPressEventHandler(frmMMOE_KeyPress);
                    frmMMOE.FormClosing += new FormClosingEventHandler(frmMMOE_FormClosing);
                    frmMMOE.FormClosed += new FormClosedEventHandler(frmMMOE_FormClosed);
                    frmMMOE.Controls.Add(_itemform);
                    ResetFormLocation(frmMMOE);
                    // Show(this) makes the main form the owner. From a worker thread it is
                    // marshalled through Invoke.
                    if (InvokeRequired)
                    {
                        MethodInvoker del = new MethodInvoker(() => { frmMMOE.Show(this); });
                        Invoke(del);
                    }
                    else
                        frmMMOE.Show(this);
                }

                // Whether the window is new or reused, the order entry control is read back as the
                // form's first child.
                if (frmMMOE.Controls.Count > 0)
                    _itemform = frmMMOE.Controls[0] as FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry_MM;


                // Prefill precedence: an Orders object uses the transactional fill, then an
                // InstrumentMaster, then a BaseObject that carries a ParamObject. Otherwise the
                // market watch's current selection is used. The first match wins.
                if (_data != null)
                {
                    _itemform.FillTransactionalSelectedRow(_data, false);
                }
                else if (_itemIM != null)
                {
                    _itemform.FillSelectedRow(_itemIM);
                }
                else if (_obj != null && _obj.ParamObject != null)
                {
                    _itemform.FillSelectedRow(_obj);
                }
                else
                {
                    _itemform.FillSelectedRow(CacheManager.CacheManager.MarketWatchSelectedItem, "", false);
                }
                // Activate brings a reused window to the front, after it has been refilled.
                frmMMOE.Activate();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// KeyPreview lets the form see key presses before its child controls, so Escape closes the
        /// window from any field.
        /// </summary>
        void frmMMOE_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (frmMMOE != null)
            {
                if (e.KeyChar == (char)Keys.Escape)
                {
                    frmMMOE.Close();
                }
            }
        }

        private void frmMMOE_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Before the window goes away, focus is handed back through ApplicationFocus for the
            // owner and then the application.
            ApplicationFocus.ProcessOwnerFocus(sender);
            ApplicationFocus.ProcessApplicationFocus();
        }


        void frmMMOE_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (frmMMOE != null)
            {
                // Clearing the field lets the next CreateMMOrderEntry call build a new window
                // instead of touching a disposed one.
                frmMMOE = null;
            }
        }

        #endregion
        #region WorkSpaceListItem Implementation

        /// <summary>
        /// Creates and adds the Workspace list item the Ribbon
        /// </summary>
        private void CreateWSListItem()
        {
            // The first call builds the combo. HideTextEditor lets the user pick an entry but not
            // type one. The handler is detached before it is attached so it runs once per change.
            if (_wsListItem == null)
            {
                riWSLCombo = new RepositoryItemComboBox
                {
                    TextEditStyle = TextEditStyles.HideTextEditor
                };
                riWSLCombo.EditValueChanged -= riCombo_EditValueChanged;
                riWSLCombo.EditValueChanged += riCombo_EditValueChanged;
                _wsListItem = new BarEditItem();
                // With the standard menu UI the list is appended to the page header; otherwise it
                // is placed first.
                if (CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                {
                    ribbon.PageHeaderItemLinks.Add(_wsListItem);
                }
                else
                {
                    ribbon.PageHeaderItemLinks.Insert(0, _wsListItem);
                }
                _wsListItem.Edit = riWSLCombo;
                _wsListItem.Id = 101;
                _wsListItem.Name = "wslistitem";
                _wsListItem.AutoFillWidth = true;
                _wsListItem.Width = 90;
                _wsListItem.SuperTip = new DevExpress.Utils.SuperToolTip();
                _wsListItem.SuperTip.Items.AddTitle("Workspace List");
            }
            else
            {
                // On later calls the existing item is added back only when the header holds
                // exactly two links. Any other count leaves the header untouched.
                if (ribbon.PageHeaderItemLinks.Count == 2)
                {
                    if (CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                    {
                        ribbon.PageHeaderItemLinks.Add(_wsListItem);
                    }
                    else
                    {
                        ribbon.PageHeaderItemLinks.Insert(0, _wsListItem);
                    }
                }
            }
        }

        /// <summary>
        /// Shows or Hides the Workspacelist according to the Visibility verb
        /// </summary>
        /// <param name="_visibility"></param>
        private void ShowWSListBox(BarItemVisibility _visibility)
        {
            MethodInvoker del = null;
            // Uses the same guard and thread marshalling as ShowClock, applied to the workspace
            // list item.
            if (Visible && _wsListItem != null)
            {
                if (InvokeRequired)
                {
                    if (del == null)
                        del = new MethodInvoker(() =>
                        {
                            _wsListItem.Visibility = _visibility;
                            return;
                        });
                    Invoke(del);
                }
                else
                {
                    _wsListItem.Visibility = _visibility;
                }
            }
        }

        /// <summary>
        /// Fills the Workspacelist with all the workspaces
        /// </summary>
        private void AddWSLText()
        {
            try
            {
                // BeginUpdate and EndUpdate batch the rebuild. IsWSLModify stays raised for its
                // whole duration, and the finally block clears the flag and ends the update even
                // if adding fails.
                riWSLCombo.BeginUpdate();
                IsWSLModify = true;
                riWSLCombo.Items.Clear();
                // One entry is added per document caption, in the view's order. Duplicate captions
                // appear twice.
                foreach (BaseDocument _document in viewWorkspace.Documents)
                {
                    riWSLCombo.Items.Add(_document.Caption);
                }
            }
            finally
            {
                IsWSLModify = false;
                riWSLCombo.EndUpdate();
            }
        }
        /// <summary>
        /// For the active wokrspace set the Name in the workspacelist
        /// </summary>
        /// <param name="_name">Workspacename</param>
        private void SetWSLText(string _name)
        {
            try
            {
                // The flag is raised around the programmatic EditValue change and cleared in
                // finally even if the assignment throws.
                IsWSLModify = true;
                _wsListItem.EditValue = _name;
            }
            finally
            {
                IsWSLModify = false;
            }
        }

        /// <summary>
        /// Activates the workspace with the given name
        /// </summary>
        /// <param name="WorkSpaceName"></param>
        /// <returns></returns>
        private bool WorkSpaceFound(string WorkSpaceName)
        {
            // Returns true only if a document was found and activated.
            bool _result = false;
            try
            {
                foreach (BaseDocument _document in viewWorkspace.Documents)
                {
                    // The compare ignores case through ToLower, so "Default" activates a document
                    // captioned "DEFAULT". Only the first match is activated. A null name throws,
                    // which is logged, and the method returns false.
                    if (_document.Caption.ToLower() == WorkSpaceName.ToLower())
                    {
                        viewWorkspace.Controller.Activate(_document);
                        _result = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _result;
        }

        

        /// <summary>
        /// Function to create new panel as per the name given by the user.
        /// </summary>
        /// <param name="WatchName">watch name</param>
        public void CreateNewPanelMarketwatch(string WatchName = "")
        {
            // Returns silently when there is no active document. The splash form is closed before
            // any further checks.
            if (viewWorkspace.ActiveDocument == null) return;

            CloaseProcessSpashForm();

            TxWorkspace _twsMkt = GetActiveWorkspaces();
            if (_twsMkt == null)
            {
                CacheManager.CacheManager.ShowAlertMessage("Workspace", "Workspace not yet created", true);
                CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Workspace, "Workspace not yet created", Severity.Information);
                return;
            }
            // Applies the same book limit as OpenMarketwatchControl, but with a fixed message.
            if (_twsMkt.BooksCount >= CacheManager.CacheManager.WorkspaceBooksCount)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Max Book(s) already opened, close existing books and then try", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string newWatchName = string.Empty;
            DialogResult result = DialogResult.Cancel;
            // With no name passed, the user is prompted and the answer is upper-cased, and a null
            // answer ends the method. A name passed in is used as given and treated as OK.
            if (string.IsNullOrWhiteSpace(WatchName))
            {
                InputBox watchNameBox = new InputBox("Enter the Watch Name", "Enter the New Market watch Name");
                watchNameBox.ShowDialog();
                watchNameBox.MaxLength = 15;
                if (watchNameBox.Data == null) return;
                newWatchName = watchNameBox.Data.ToUpper();
                result = watchNameBox.m_MWResult;
            }
            else
            {
                newWatchName = WatchName;
                result = DialogResult.OK;
            }

            bool _alertMarketWatch = false;
            if (result == DialogResult.OK)
            {
                // A name is accepted if it is a valid filename and none of SMEWATCH, SPOTWATCH,
                // ATBWATCH or CSE, or if the caller passed one of those four directly. A user
                // typing "cse" gets "CSE", which fails both tests, so the invalid-name warning
                // shows.
                if ((UtilitiesBase.IsValidFilename(newWatchName) &&
                    newWatchName != "SMEWATCH"
                    && newWatchName != "SPOTWATCH"
                    && newWatchName != "ATBWATCH"
                    && newWatchName != "CSE")
                    || (!string.IsNullOrWhiteSpace(WatchName)
                    && (WatchName == "SMEWATCH"
                    || WatchName == "SPOTWATCH"
                    || WatchName == "ATBWATCH"
                    || WatchName == "CSE")))
                {
                    // Names over 15 characters are refused, so a 16-character name shows the Stop
                    // message and creates nothing.
                    if (newWatchName.Length > 15)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Maximum length should be 15 characters only", "New Watch", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        // Duplicate and sector checks run only when the logged-in user has an
                        // entry in WorkspacesManager. Users without one skip straight to creation.
                        if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser))
                        {
                            // The name must be unused both among the workspace's saved controls,
                            // looked up by the active document's caption, and among the active
                            // workspace's documents.
                            if (CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].WorkspaceControls.ContainsKey(newWatchName) == false
                                && ((viewWorkspace.ActiveDocument.Control as TxWorkspace).GetBaseDocumentByName(newWatchName) == null))
                            {
                                _alertMarketWatch = true;
                            }
                            else
                            {
                                CacheManager.CacheManager.CustomMessageBox.Show(this, "Watch already found", "New Watch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            // Sector names are refused, whether they appear in SectorDetails or in
                            // SectorInstrumentList, so a panel cannot share a name with a sector.
                            if (CacheManager.CacheManager.SectorDetails.ContainsKey(newWatchName) == false && CacheManager.CacheManager.SectorInstrumentList.ContainsKey(newWatchName) == false)
                            {
                                _alertMarketWatch = true;
                            }
                            else
                            {
                                CacheManager.CacheManager.CustomMessageBox.Show(this, "Sector Name can't be set as a Market Watch Name", "New Watch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else
                        {
                            _alertMarketWatch = true;
                        }

                        // Every path that reaches this point has set the flag, and all refusal
                        // paths return earlier.
                        if (_alertMarketWatch)
                        {
                            CreatePanelMarketwatch(newWatchName);
                        }
                    }
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please enter a valid Market watch Name", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion        
    }
}
