using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using FenbeNor.BaseUI.Common;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUIManager
{
    using OptionFormula = FenbeNor.CacheManager.OptionFormula;

    public partial class ApplicationStartupForm
    {
        #region Market screens opened by the menu

        /// <summary>
        /// The option chain of an underlying: the expiries of its options in the header, the calls
        /// and puts of the first one in the grids, subscribed as a watch's instruments are. With no
        /// instrument the chain opens empty and one is picked in its header.
        /// </summary>
        private void OpenOptionChain(InstrumentMaster Instrument)
        {
            if (GetActiveWorkspaces() == null)
            {
                return;
            }
            OptionChain chain = Instrument != null ? new OptionChain(Instrument) : new OptionChain();
            chain.LoadScript -= MarketktWatch_LoadScript;
            chain.LoadScript += MarketktWatch_LoadScript;
            chain.OperationCompleted -= UI_OperationCompleted;
            chain.OperationCompleted += UI_OperationCompleted;
            chain.OptionChainClicked -= MenuItemClick;
            chain.OptionChainClicked += MenuItemClick;
            if (DockMenuControl(chain, "OPTIONCHAIN") != null && Instrument != null)
            {
                chain.PopulateHeaderDeatils();
            }
        }

        /// <summary>
        /// The option pricing calculator, or with Volatility its implied volatility calculator: the
        /// header picks the option and fills the calculator's inputs from it, Calculate prices the
        /// call and put (the output beside it) or finds the volatility of the option's price. A
        /// strategy of the strategy finder picks its option in the header.
        /// </summary>
        private void OpenOptionPricingCalculator(bool Volatility, object StrategyData)
        {
            string panelName = Volatility ? "OPTIONVOLATILITYCALCULATOR" : "OPTIONPRICINGCALCULATOR";
            if (GetActiveWorkspaces() == null)
            {
                return;
            }
            DockPanel panel = FindMenuPanel(panelName, false);
            OptionPricingCalculatorlHeader header = null;
            if (panel != null)
            {
                header = panel.ControlContainer.Controls[0].Controls.OfType<OptionPricingCalculatorlHeader>().FirstOrDefault();
            }
            else
            {
                header = CreateOptionPricingCalculator(panelName, Volatility);
            }
            if (header != null && StrategyData is FenbeNor.ObjectFactory.Strategies.StrategyFinderResponseSpreadout)
            {
                header.ImportDefaults(StrategyData);
            }
        }

        private OptionPricingCalculatorlHeader CreateOptionPricingCalculator(string PanelName, bool Volatility)
        {
            XtraUserControl calculator = new XtraUserControl();
            OptionPricingCalculatorlHeader header = new OptionPricingCalculatorlHeader();
            OptionPricingCalculatorDetail detail = new OptionPricingCalculatorDetail();
            OptionPricingOutPut output = new OptionPricingOutPut();
            calculator.Size = new System.Drawing.Size(Math.Max(header.Width, detail.Width + (Volatility ? 0 : output.Width)), header.Height + detail.Height);
            detail.setGrpHeader(Volatility ? FenbeNor.CacheManager.AppConstants.VOLATALITYHEADER : "Pricing Calculator");
            // The pricing calculator prices both sides from the volatility, so it hides the option's
            // type and price, which only the volatility calculator reads; that one shows no output.
            foreach (BaseLayoutItem item in detail.LayoutControl.Items)
            {
                if (!Volatility && (item.Name == "layOptionType" || item.Name == "layPrice" || item.Name == "layImpliedVolatility"))
                {
                    item.Visibility = LayoutVisibility.Never;
                }
            }
            header.OnRefreshClicked += (source, data) => detail.SetOpcArgs(data[0] as OptionFormula.OpcArgs);
            detail.LTPProcess += ObjMktWatch_ScriptEvent;
            if (!Volatility)
            {
                detail.OnCalculateClicked += (source, data) => output.CalculateOpcArgs(data[0] as OptionFormula.OpcArgs);
                detail.OnClearClick += (sender, e) => output.ClearControls();
                output.Dock = DockStyle.Fill;
                calculator.Controls.Add(output);
            }
            detail.Dock = Volatility ? DockStyle.Fill : DockStyle.Left;
            header.Dock = DockStyle.Top;
            calculator.Controls.Add(detail);
            calculator.Controls.Add(header);
            DockMenuControl(calculator, PanelName);
            return header;
        }

        /// <summary>
        /// The historical price graph of the instrument, or the historical index graph. A price
        /// graph already open takes the instrument as another tab.
        /// </summary>
        private void OpenHistoricalGraph(string MenuName, InstrumentMaster Instrument)
        {
            bool isPrice = MenuName == "MNU_HISTORICALPRICEGRAPH";
            string panelName = isPrice ? "HISTORICALPRICEGRAPH" : "HISTORICALINDEXGRAPH";
            if (GetActiveWorkspaces() == null)
            {
                return;
            }
            DockPanel panel = FindMenuPanel(panelName, false);
            FenbeNor.BaseUI.Query.HistoricalGraph graph = null;
            if (panel != null)
            {
                graph = panel.ControlContainer.Controls[0] as FenbeNor.BaseUI.Query.HistoricalGraph;
            }
            else
            {
                graph = new FenbeNor.BaseUI.Query.HistoricalGraph(isPrice, !isPrice);
                graph.Name = panelName;
                graph.WorkspaceName = FenbeNor.CacheManager.CacheManager.ActiveWSName;
                DockMenuControl(graph, panelName);
            }
            if (graph != null && isPrice && Instrument != null)
            {
                graph.SetScript(Instrument);
            }
        }

        /// <summary>
        /// The most active instruments by volume, as the other analytics lists are opened.
        /// </summary>
        private Control CreateMtasActiveVolumeValue()
        {
            FenbeNor.Graph.UI.ActiveVolumeValue ofrm = null;
            try
            {
                if (GetActiveWorkspaces() != null && FindMenuPanel("MTAS_ACTIVE_VOLUME_VALUE", false) == null)
                {
                    ofrm = new FenbeNor.Graph.UI.ActiveVolumeValue();
                    ofrm.WorkspaceName = FenbeNor.CacheManager.CacheManager.ActiveWSName;
                    ofrm.EnableSinglePage = true;
                    ofrm.Dock = DockStyle.Fill;
                    ofrm.Width = 600;
                    ofrm.Height = 400;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }

        #endregion
    }
}
