/*
 * Creates and reuses the market statistics views docked in the active workspace, and lets them ask
 * for fresh data. Each Create method first looks for an existing panel under a fixed key and
 * brings it forward, returning null. Otherwise it builds a TopTenGLV through a matching
 * base-control method, which ties the new view to the current workspace name and routes its
 * RefreshedClicked event to ObjMktStat_RefreshedClicked. A refresh click goes through
 * TopTen_OnRefreshClicked, which uses CacheManager.SuccessDownload as a latch, empties the five
 * cached top lists and sends one most-active request. The panel handlers mark the workspace as
 * changed, and CreatePanelCustomCountrol gives dock panels a header button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

using AxSTOCKCHARTXLib;

using FenbeNor.ObjectFactory;
using FenbeNor.UIFocusHelper;
using FenbeNor.VersionControler;
using FenbeNor.BaseControls;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.BaseUI.DALVEVIK.Market;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.BaseUI;
using FenbeNor.Workspace;
using FenbeNor.CacheManager;
using FenbeNor.Graph.UI;
using FenbeNor.Utilities;
using FenbeNor.DataLayer;
using FenbeNor.Workspace;

namespace FenbeNor.BaseUIManager {
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class ApplicationStartupForm {

        /// <summary>
        /// A resize marks the shared workspace state as changed. This code only sets the flag and
        /// never clears it.
        /// </summary>
        private void _panel_SizeChanged(object sender, System.EventArgs e) {
            CacheManager.IsWorkSpaceChanged = true;
        }
        /// <summary>
        /// A move sets the same changed flag as a resize.
        /// </summary>
        private void _panel_LocationChanged(object sender, System.EventArgs e) {
            CacheManager.IsWorkSpaceChanged = true;
        }

        /// <summary>
        /// Returns null in three cases: there is no active document or control, a
        /// "GainerStatistics" panel already exists and is activated instead, or an exception
        /// occurs. Callers must read null as "nothing new to dock".
        /// </summary>
        private Control CreateGainer () {
            TopTenGLV _tpgainer = null;
            try {
                // Both checks must pass before the cast. Without an active document there is no
                // workspace to search, and no new control is built.
                if ((this.viewWorkspace.ActiveDocument != null) && (this.viewWorkspace.ActiveDocument.Control != null)) {
                    DevExpress.XtraBars.Docking.DockPanel _myMktPanel = null;
                    TxWorkspace _wsControl = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // Looking the panel up by this key is what stops a second gainer panel from
                    // opening in the same workspace.
                    _myMktPanel = this.FindPanel(_wsControl, "GainerStatistics");

                    if (_myMktPanel != null) {
                        this.ActivatePanel(_myMktPanel);
                        // Returning early reuses the panel already docked, so no duplicate
                        // TopTenGLV is created.
                        return null;
                    }
                    _tpgainer = this.CreateGainerBaseControl();
                } 
            } catch (Exception _ex) {
                // The error is logged, and the method returns whatever was assigned so far, which
                // is normally null.
                Log4FenbeNor.LogError(_ex.ToString());
            }
            return _tpgainer;
        }

        /// <summary>
        /// Same flow as CreateGainer, using the "LoserStatistics" panel key and the loser control.
        /// </summary>
        private Control CreateLoser() {
            TopTenGLV _tpLoser = null;
            try {
                if ((this.viewWorkspace.ActiveDocument != null) && (this.viewWorkspace.ActiveDocument.Control != null)) {
                    DevExpress.XtraBars.Docking.DockPanel _myMktPanel = null;
                    TxWorkspace _wsControl = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    _myMktPanel = this.FindPanel(_wsControl, "LoserStatistics");

                    if (_myMktPanel != null) {
                        this.ActivatePanel(_myMktPanel);
                        return null;
                    }
                    _tpLoser = this.CreateLoserBaseControl();
                }
            } catch (Exception _ex) {
                Log4FenbeNor.LogError(_ex.ToString());
            }
            return _tpLoser;
        }

        /// <summary>
        /// Same flow as CreateGainer, using the "VolumeStatistics" panel key and the volume
        /// control.
        /// </summary>
        private Control CreateTopNVolume() {
            TopTenGLV _tpVolume = null;
            try {
                if ((this.viewWorkspace.ActiveDocument != null) && (this.viewWorkspace.ActiveDocument.Control != null)) {
                    DevExpress.XtraBars.Docking.DockPanel _myMktPanel = null;
                    TxWorkspace _wsControl = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    _myMktPanel = this.FindPanel(_wsControl, "VolumeStatistics");

                    if (_myMktPanel != null) {
                        this.ActivatePanel(_myMktPanel);
                        return null;
                    }
                    _tpVolume = this.CreateVolumeBaseControl();
                }
            } catch (Exception _ex) {
                Log4FenbeNor.LogError(_ex.ToString());
            }
            return _tpVolume;
        }

        /// <summary>
        /// Same flow as CreateGainer, using the "ValueStatistics" panel key and the value control.
        /// </summary>
        private Control CreateTopNValue() {
            TopTenGLV _tpValue = null;
            try {
                if ((this.viewWorkspace.ActiveDocument != null) && (this.viewWorkspace.ActiveDocument.Control != null)) {
                    DevExpress.XtraBars.Docking.DockPanel _myMktPanel = null;
                    TxWorkspace _wsControl = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    _myMktPanel = this.FindPanel(_wsControl, "ValueStatistics");

                    if (_myMktPanel != null) {
                        this.ActivatePanel(_myMktPanel);
                        return null;
                    }
                    _tpValue = this.CreateValueBaseControl();
                }
            } catch (Exception _ex) {
                Log4FenbeNor.LogError(_ex.ToString());
            }
            return _tpValue;
        }

        /// <summary>
        /// Same flow as CreateGainer, using the "TradeStatistics" panel key and the trade control.
        /// </summary>
        private Control CreateTopNTrade() {
            TopTenGLV _tpTrade = null;
            try {
                if ((this.viewWorkspace.ActiveDocument != null) && (this.viewWorkspace.ActiveDocument.Control != null)) {
                    DevExpress.XtraBars.Docking.DockPanel _myMktPanel = null;
                    TxWorkspace _wsControl = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    _myMktPanel = this.FindPanel(_wsControl, "TradeStatistics");

                    if (_myMktPanel != null) {
                        this.ActivatePanel(_myMktPanel);
                        return null;
                    }
                    _tpTrade = this.CreateTradeBaseControl();
                }
            } catch (Exception _ex) {
                Log4FenbeNor.LogError(_ex.ToString());
            }
            return _tpTrade;
        }

        /// <summary>
        /// Builds a view that is not yet attached to any panel. It passes the menu key and the
        /// workspace name as it stands at this moment, and uses the same key as the control's Name.
        /// </summary>
        private TopTenGLV CreateGainerBaseControl() {
            TopTenGLV _tpgainer = null;
            try {
                _tpgainer = new TopTenGLV(true, "MNU_GAINER", CacheManager.ActiveWSName);
                _tpgainer.Name = "MNU_GAINER";

                //Fire request will be sent to CSE or any other stock market a request to get market information
                _tpgainer.RefreshedClicked -= ObjMktStat_RefreshedClicked;
                // Removing the handler before adding it leaves exactly one subscription. On a
                // fresh instance the removal does nothing.
                _tpgainer.RefreshedClicked += ObjMktStat_RefreshedClicked;
            } catch (Exception _ex) {
                Log4FenbeNor.LogError(_ex.ToString());
            }
            return _tpgainer;
        }

        private TopTenGLV CreateLoserBaseControl() {
            TopTenGLV _tpLoser = null;
            try {
                _tpLoser = new TopTenGLV(true, "MNU_LOSER", CacheManager.ActiveWSName);
                _tpLoser.Name = "MNU_LOSER";

                //Fire request will be sent to CSE or any other stock market a request to get market information
                _tpLoser.RefreshedClicked -= ObjMktStat_RefreshedClicked;
                // Same one-subscription pattern as the gainer control.
                _tpLoser.RefreshedClicked += ObjMktStat_RefreshedClicked;
            } catch (Exception _ex) {
                Log4FenbeNor.LogError(_ex.ToString());
            }
            return _tpLoser;
        }

        private TopTenGLV CreateVolumeBaseControl() {
            TopTenGLV _tpVolume = null;
            try {
                _tpVolume = new TopTenGLV(true, "MNU_VOLUME", CacheManager.ActiveWSName);
                _tpVolume.Name = "MNU_VOLUME";

                //Fire request will be sent to CSE or any other stock market a request to get market information
                _tpVolume.RefreshedClicked -= ObjMktStat_RefreshedClicked;
                // Same one-subscription pattern as the gainer control.
                _tpVolume.RefreshedClicked += ObjMktStat_RefreshedClicked;
            } catch (Exception _ex) {
                Log4FenbeNor.LogError(_ex.ToString());
            }
            return _tpVolume;
        }

        private TopTenGLV CreateValueBaseControl() {
            TopTenGLV _tpValue = null;
            try {
                _tpValue = new TopTenGLV(true, "MNU_VALUE", CacheManager.ActiveWSName);
                _tpValue.Name = "MNU_VALUE";

                //Fire request will be sent to CSE or any other stock market a request to get market information
                _tpValue.RefreshedClicked -= ObjMktStat_RefreshedClicked;
                // Same one-subscription pattern as the gainer control.
                _tpValue.RefreshedClicked += ObjMktStat_RefreshedClicked;
            } catch (Exception _ex) {
                Log4FenbeNor.LogError(_ex.ToString());
            }
            return _tpValue;
        }

        private TopTenGLV CreateTradeBaseControl() {
            TopTenGLV _tpTrade = null;
            try {
                _tpTrade = new TopTenGLV(true, "MNU_TRADE", CacheManager.ActiveWSName);
                _tpTrade.Name = "MNU_TRADE";

                //Fire request will be sent to CSE or any other stock market a request to get market information
                _tpTrade.RefreshedClicked -= ObjMktStat_RefreshedClicked;
                // Same one-subscription pattern as the gainer control.
                _tpTrade.RefreshedClicked += ObjMktStat_RefreshedClicked;
            } catch (Exception _ex) {
                Log4FenbeNor.LogError(_ex.ToString());
            }
            return _tpTrade;
        }

        /// <summary>
        /// Sends a new request only while SuccessDownload is true. For example, two quick clicks
        /// give one request: the first click sets the flag to false, and the second returns early
        /// until something sets the flag back to true.
        /// </summary>
        private void TopTen_OnRefreshClicked(object sender, EventArgs e) {
            try {
                if (sender == null) {
                    return;
                }
                if (!CacheManager.SuccessDownload) {
                    return;
                }
                // The latch is reset before the request goes out, so any click that arrives
                // meanwhile stops at the check above.
                CacheManager.SuccessDownload = false;
                // The same request as the opening one, the five lists cleared first.
                TopTen_OpeningRequest();
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Empties all five cached top lists, then sends a single request of kind "MOSTACTIVEREQ"
        /// through ObjMktStat_RefreshedClicked. That is the same handler the TopTenGLV controls are
        /// wired to.
        /// </summary>
        private void TopTen_OpeningRequest (bool IsGainersOnlyRequest = false, bool IsLosersOnlyRequest = false) {
                var _mostActiveObj = new MostActiveInfo();
                // All five lists stay empty from this point until data arrives for them again,
                // whichever view started the refresh.
                CacheManager.TopGainers.Clear();
                CacheManager.TopLosers.Clear();
                CacheManager.TopVolume.Clear();
                CacheManager.TopValue.Clear();
                CacheManager.TopTrade.Clear();
                // The destination and product are fixed strings, so every request built here asks
                // for the same exchange and product.
                _mostActiveObj.ExDestination = "CSE";
                _mostActiveObj.Product = "EQUITY";
                _mostActiveObj.APITopic = " ";
                this.ObjMktStat_RefreshedClicked(_mostActiveObj, "MOSTACTIVEREQ");
        }

        /// <summary>
        /// New design custom panel header
        /// </summary>
        /// <param Name="dockPanel"></param>
        public void CreatePanelCustomCountrol (DevExpress.XtraBars.Docking.DockPanel dockPanel, bool IsHeaderCollapsed = true) {
            // A null panel is silently ignored. Each call adds one more header button, so calling
            // this twice on one panel shows two buttons, while the click handler stays attached
            // once.
            try {
                if (dockPanel != null) {
                    // Removing the handler before adding it keeps one dockPanel_CustomButtonClick
                    // subscription on each panel.
                    dockPanel.CustomButtonClick -= dockPanel_CustomButtonClick;
                    dockPanel.CustomButtonClick += dockPanel_CustomButtonClick;
                    CustomHeaderButton _cstButton = new CustomHeaderButton();
                    _cstButton.GroupIndex = -1;
                    _cstButton.Style = DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton;
                    // The default IsHeaderCollapsed of true shows expand_more; passing false shows
                    // expand_less.
                    _cstButton.Image = IsHeaderCollapsed ? Properties.Resources.expand_more : Properties.Resources.expand_less;
                    _cstButton.UseCaption = false;
                    _cstButton.UseImage = true;
                    // The button is shown as an image only, with no caption.
                    dockPanel.CustomHeaderButtons.Add(_cstButton);
                }
            } catch (Exception _ex) {
                // A failure here is logged, and the panel keeps whatever was added before the
                // exception.
                Log4FenbeNor.LogError(_ex.ToString());
            }
        }
    }
}
