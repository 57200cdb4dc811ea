using DevExpress.XtraLayout.Utils;
using FenbeNor.CacheManager;
using FenbeNor.Graph.Utilities;
using FenbeNor.Utilities;
using System;
namespace FenbeNor.BaseUI.Market
{
	public partial class Positions : DevExpress.XtraEditors.XtraUserControl, Interfaces.IPersistentWidget
	{
		private void LoadPositionGrid()
		{
			this.lytOrderView.Expanded = false;
			this.lytPLView.Expanded = false;
			this.LookAndFeel.StyleChanged += delegate(object s, EventArgs e)
			{
				if (CacheManager.CacheManager.CurrentTheme != null)
				{
					Dapfor.Net.Theming.KnownTheme theme = (Dapfor.Net.Theming.KnownTheme)Enum.Parse(typeof(Dapfor.Net.Theming.KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
					this.EQPositionTV.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(theme);
					this.EQPositionOV.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(theme);
					this.EQPositionPLV.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(theme);
					return;
				}
				this.EQPositionTV.Theme = Dapfor.Net.Theming.Theme.YellowNight;
				this.EQPositionOV.Theme = Dapfor.Net.Theming.Theme.YellowNight;
				this.EQPositionPLV.Theme = Dapfor.Net.Theming.Theme.YellowNight;
			};
			this.RestoreLayouts();
			this.EQPositionTV.MouseClick -= new System.Windows.Forms.MouseEventHandler(this.EQPositionTV_MouseClick);
			this.EQPositionOV.MouseClick -= new System.Windows.Forms.MouseEventHandler(this.EQPositionOV_MouseClick);
			this.EQPositionTV.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EQPositionTV_MouseClick);
			this.EQPositionOV.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EQPositionOV_MouseClick);
			this.EQPositionPLV.MouseClick -= new System.Windows.Forms.MouseEventHandler(this.EQPositionPLV_MouseClick);
			this.EQPositionPLV.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EQPositionPLV_MouseClick);
			if (this.RequestType != "MNU_ORDERSUMMARY" && this.RequestType != "MNU_ORDERSUMMARY_INV")
			{
				this.EQPositionTV.PaintColumnCaption -= new EventHandler<Dapfor.Net.Ui.PaintColumnCaptionEventArgs>(this.EQPositionTV_PaintColumnCaption);
				this.EQPositionTV.PaintColumnCaption += new EventHandler<Dapfor.Net.Ui.PaintColumnCaptionEventArgs>(this.EQPositionTV_PaintColumnCaption);
				this.EQPositionOV.PaintColumnCaption -= new EventHandler<Dapfor.Net.Ui.PaintColumnCaptionEventArgs>(this.EQPositionOV_PaintColumnCaption);
				this.EQPositionOV.PaintColumnCaption += new EventHandler<Dapfor.Net.Ui.PaintColumnCaptionEventArgs>(this.EQPositionOV_PaintColumnCaption);
				this.EQPositionPLV.PaintColumnCaption -= new EventHandler<Dapfor.Net.Ui.PaintColumnCaptionEventArgs>(this.EQPositionPLV_PaintColumnCaption);
				this.EQPositionPLV.PaintColumnCaption += new EventHandler<Dapfor.Net.Ui.PaintColumnCaptionEventArgs>(this.EQPositionPLV_PaintColumnCaption);
			}
			this.positionHeader1.GetInvestorCombo.EditValueChanged -= new EventHandler(this.GetInvestorCombo_EditValueChanged);
			this.positionHeader1.GetInvestorCombo.EditValueChanged += new EventHandler(this.GetInvestorCombo_EditValueChanged);
			this.positionHeader1.OnCancellAllClicked -= new ObjectFactory.ButtonClick(this.OnCancellAllClicked);
			this.positionHeader1.OnCancellAllClicked += new ObjectFactory.ButtonClick(this.OnCancellAllClicked);
			this.positionHeader1.OnSquareOffAllClicked -= new ObjectFactory.ButtonClick(this.OnSquareOffAllClicked);
			this.positionHeader1.OnSquareOffAllClicked += new ObjectFactory.ButtonClick(this.OnSquareOffAllClicked);
			this.positionHeader1.OnBulkConvertClicked -= new ObjectFactory.ButtonClick(this.OnBulkConvertClicked);
			this.positionHeader1.OnBulkConvertClicked += new ObjectFactory.ButtonClick(this.OnBulkConvertClicked);
			this.positionHeader1.OnStockWiseClicked -= new ObjectFactory.ButtonClick(this.OnStockWiseClicked);
			this.positionHeader1.OnStockWiseClicked += new ObjectFactory.ButtonClick(this.OnStockWiseClicked);
			this.positionHeader1.OnInverstorWiseClicked -= new ObjectFactory.ButtonClick(this.OnInverstorWiseClicked);
			this.positionHeader1.OnInverstorWiseClicked += new ObjectFactory.ButtonClick(this.OnInverstorWiseClicked);
			this.positionHeader1.OnSegmentWiseClicked -= new ObjectFactory.ButtonClick(this.OnSegmentWiseClicked);
			this.positionHeader1.OnSegmentWiseClicked += new ObjectFactory.ButtonClick(this.OnSegmentWiseClicked);
			this.positionHeader1.OnInvSegmentWiseClicked -= new ObjectFactory.ButtonClick(this.OnInvSegmentWiseClicked);
			this.positionHeader1.OnInvSegmentWiseClicked += new ObjectFactory.ButtonClick(this.OnInvSegmentWiseClicked);
			this.positionHeader1.OnCheckAllClicked -= new ObjectFactory.ButtonClick(this.positionHeader1_OnCheckAllClicked);
			this.positionHeader1.OnCheckAllClicked += new ObjectFactory.ButtonClick(this.positionHeader1_OnCheckAllClicked);
			this.objPrintControl.OnPrintButtonClicked -= new ObjectFactory.ButtonClick(this.headerOrderBookSettings1_OnPrintButtonClicked);
			this.objPrintControl.OnPrintButtonClicked += new ObjectFactory.ButtonClick(this.headerOrderBookSettings1_OnPrintButtonClicked);
			this.objPrintControl.OnExportButtonClicked -= new ObjectFactory.ButtonClick(this.headerOrderBookSettings1_OnExportButtonClicked);
			this.objPrintControl.OnExportButtonClicked += new ObjectFactory.ButtonClick(this.headerOrderBookSettings1_OnExportButtonClicked);
			if (this.RequestType != "MNU_ORDERSUMMARY" && this.RequestType != "MNU_ORDERSUMMARY_INV")
			{
				this.lcMain.GroupExpandChanged -= new LayoutGroupEventHandler(this.lcMain_GroupExpandChanged);
				this.lcMain.GroupExpandChanged += new LayoutGroupEventHandler(this.lcMain_GroupExpandChanged);
			}
			this.positionHeader1.OnRefreshClicked -= new ObjectFactory.ButtonClick(this.positionHeader1_OnRefreshClicked);
			this.positionHeader1.OnRefreshClicked += new ObjectFactory.ButtonClick(this.positionHeader1_OnRefreshClicked);
			this.positionHeader1.RefreshButtonClicked -= new ObjectFactory.ButtonClick(this.positionHeader1_RefreshButtonClicked);
			this.positionHeader1.RefreshButtonClicked += new ObjectFactory.ButtonClick(this.positionHeader1_RefreshButtonClicked);
			this.EQPositionTV.PrintPage -= new EventHandler<Dapfor.Net.Ui.PrintGridPageEventArgs>(this.OnPrintPage);
			this.EQPositionTV.PrintPage += new EventHandler<Dapfor.Net.Ui.PrintGridPageEventArgs>(this.OnPrintPage);
			this.EQPositionOV.PrintPage -= new EventHandler<Dapfor.Net.Ui.PrintGridPageEventArgs>(this.OnPrintPage);
			this.EQPositionOV.PrintPage += new EventHandler<Dapfor.Net.Ui.PrintGridPageEventArgs>(this.OnPrintPage);
			this.EQPositionPLV.PrintPage -= new EventHandler<Dapfor.Net.Ui.PrintGridPageEventArgs>(this.OnPrintPage);
			this.EQPositionPLV.PrintPage += new EventHandler<Dapfor.Net.Ui.PrintGridPageEventArgs>(this.OnPrintPage);
			this.EQPositionTV.KeyUp -= new System.Windows.Forms.KeyEventHandler(this.EQPositionTV_KeyUp);
			this.EQPositionTV.KeyUp += new System.Windows.Forms.KeyEventHandler(this.EQPositionTV_KeyUp);
			this.EQPositionTV.RowAdded += delegate(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
			{
				if (e.Row.Header == null)
				{
					return;
				}
				Dapfor.Net.Ui.Column column = null;
				column = e.Row.Header["BuyTradedQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["BuyTradedValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SellTradedQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SellTradedValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["NetTradedQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["NetTradedValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["NetProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SpotMTMPL"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMDerivativeProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["PremiumPaid"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["PremiumRecv"];
				if (column != null)
				{
					column.Invalidate();
				}
			};
			this.EQPositionTV.RowRemoving += delegate(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
			{
				if (e.Row.Header == null)
				{
					return;
				}
				Dapfor.Net.Ui.Column column = null;
				column = e.Row.Header["BuyTradedQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["BuyTradedValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SellTradedQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SellTradedValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["NetTradedQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["NetTradedValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["NetProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SpotMTMPL"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMDerivativeProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["PremiumPaid"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["PremiumRecv"];
				if (column != null)
				{
					column.Invalidate();
				}
			};
			this.EQPositionTV.RowVisibilityChanged += delegate(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
			{
				if (e.Row.Header == null)
				{
					return;
				}
				Dapfor.Net.Ui.Column column = null;
				column = e.Row.Header["BuyTradedQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["BuyTradedValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SellTradedQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SellTradedValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["NetTradedQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["NetTradedValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["NetProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SpotMTMPL"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMDerivativeProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["PremiumPaid"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["PremiumRecv"];
				if (column != null)
				{
					column.Invalidate();
				}
			};
			this.EQPositionOV.RowAdded += delegate(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
			{
				if (e.Row.Header == null)
				{
					return;
				}
				Dapfor.Net.Ui.Column column = null;
				column = e.Row.Header["BuyOrderQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["BuyOrderValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SellOrderQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SellOrderValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MarginHeld"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SpotMTMPL"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMDerivativeProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["Lot"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["Volume"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["StrikePrice"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["ProtectionPrice"];
				if (column != null)
				{
					column.Invalidate();
				}
			};
			this.EQPositionOV.RowRemoving += delegate(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
			{
				if (e.Row.Header == null)
				{
					return;
				}
				Dapfor.Net.Ui.Column column = null;
				column = e.Row.Header["BuyOrderQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["BuyOrderValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SellOrderQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SellOrderValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MarginHeld"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SpotMTMPL"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMDerivativeProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
			};
			this.EQPositionOV.RowVisibilityChanged += delegate(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
			{
				if (e.Row.Header == null)
				{
					return;
				}
				Dapfor.Net.Ui.Column column = null;
				column = e.Row.Header["BuyOrderQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["BuyOrderValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SellOrderQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SellOrderValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MarginHeld"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SpotMTMPL"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMDerivativeProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
			};
			this.EQPositionPLV.RowAdded += delegate(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
			{
				if (e.Row.Header == null)
				{
					return;
				}
				Dapfor.Net.Ui.Column column = null;
				column = e.Row.Header["ClosedBuyValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["ClosedSellValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["ClosedQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["NetProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SpotMTMPL"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMDerivativeProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
			};
			this.EQPositionPLV.RowRemoving += delegate(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
			{
				if (e.Row.Header == null)
				{
					return;
				}
				Dapfor.Net.Ui.Column column = null;
				column = e.Row.Header["ClosedBuyValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["ClosedSellValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["ClosedQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["NetProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SpotMTMPL"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMDerivativeProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
			};
			this.EQPositionPLV.RowVisibilityChanged += delegate(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
			{
				if (e.Row.Header == null)
				{
					return;
				}
				Dapfor.Net.Ui.Column column = null;
				column = e.Row.Header["ClosedBuyValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["ClosedSellValue"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["ClosedQty"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["NetProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["SpotMTMPL"];
				if (column != null)
				{
					column.Invalidate();
				}
				column = e.Row.Header["MTMDerivativeProfitLoss"];
				if (column != null)
				{
					column.Invalidate();
				}
			};
			if (this.RequestType == "MNU_ORDERSUMMARY" || this.RequestType == "MNU_ORDERSUMMARY_INV")
			{
				Dapfor.Net.Ui.Header header = this.EQPositionTV.Headers[0];
				if (header != null)
				{
					header.ColumnPanelHeight = (int)(header.Appearance.ColumnCaptionFont.SizeInPoints * 2.5);
					if (this.RequestType == "MNU_ORDERSUMMARY")
					{
						header.GroupingEnabled = true;
					}
					else
					{
						header.GroupingEnabled = false;
					}
				}
				header = this.EQPositionOV.Headers[0];
				if (header != null)
				{
					header.ColumnPanelHeight = (int)(header.Appearance.ColumnCaptionFont.SizeInPoints * 2.5);
					header.StretchMode = Dapfor.Net.Ui.ColumnStretchMode.All;
					header.Configurable = false;
				}
				this.label1.Text = string.Empty;
				this.label2.Text = string.Empty;
				this.label3.Text = string.Empty;
			}
			else
			{
				Dapfor.Net.Ui.Header header2 = this.EQPositionTV.Headers[0];
				if (header2 != null)
				{
					header2.ColumnPanelHeight = (int)(header2.Appearance.ColumnCaptionFont.SizeInPoints * 5.5);
				}
				if (CacheManager.CacheManager.LanguageResource != null)
				{
					string disclaimer = CacheManager.CacheManager.LanguageResource.GetString("POSITION_DISCLAIM");
					if (disclaimer != null)
					{
						this.label1.Text = disclaimer;
					}
					else
					{
						this.label1.Text = "CN :: CANCEL | DL :: DELIVERY | SQ :: SQUARE OFF *-Institutional Orders";
					}
				}
			}
			this.cmbLinkColor.ToolTip = "Script Synchronize Link";
			this.cmbLinkColor.EditValueChanged -= new EventHandler(this.cmbLinkColor_EditValueChanged);
			this.cmbLinkColor.EditValueChanged += new EventHandler(this.cmbLinkColor_EditValueChanged);
			CacheManager.CacheManager.ServerDataRecived -= new ObjectFactory.ServerDataRecivedCompleted(this.CacheManager_ServerDataRecived);
			CacheManager.CacheManager.ServerDataRecived += new ObjectFactory.ServerDataRecivedCompleted(this.CacheManager_ServerDataRecived);
			this.EQPositionTV.AppearanceChanged -= new EventHandler<EventArgs>(this.EQPositionTV_AppearanceChanged);
			this.EQPositionTV.AppearanceChanged += new EventHandler<EventArgs>(this.EQPositionTV_AppearanceChanged);
			this.EQPositionTV.ColumnAdded -= new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.EQPositionTV_ColumnAdded);
			this.EQPositionTV.ColumnAdded += new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.EQPositionTV_ColumnAdded);
			this.EQPositionTV.ColumnAppearanceChanged -= new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.EQPositionTV_ColumnAppearanceChanged);
			this.EQPositionTV.ColumnAppearanceChanged += new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.EQPositionTV_ColumnAppearanceChanged);
			this.EQPositionTV.ColumnMoved -= new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.EQPositionTV_ColumnMoved);
			this.EQPositionTV.ColumnMoved += new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.EQPositionTV_ColumnMoved);
			this.EQPositionTV.ColumnRemoved -= new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.EQPositionTV_ColumnRemoved);
			this.EQPositionTV.ColumnRemoved += new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.EQPositionTV_ColumnRemoved);
			this.EQPositionTV.ColumnVisibilityChanged -= new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.EQPositionTV_ColumnVisibilityChanged);
			this.EQPositionTV.ColumnVisibilityChanged += new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.EQPositionTV_ColumnVisibilityChanged);
			this.EQPositionTV.ColumnWidthChanged -= new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.EQPositionTV_ColumnWidthChanged);
			this.EQPositionTV.ColumnWidthChanged += new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.EQPositionTV_ColumnWidthChanged);
		}
		private void EQPositionTV_ColumnWidthChanged(object sender, Dapfor.Net.Ui.GridColumnEventArgs e)
		{
			CacheManager.CacheManager.IsWorkSpaceChanged = true;
		}
		private void EQPositionTV_ColumnVisibilityChanged(object sender, Dapfor.Net.Ui.GridColumnEventArgs e)
		{
			CacheManager.CacheManager.IsWorkSpaceChanged = true;
		}
		private void EQPositionTV_ColumnRemoved(object sender, Dapfor.Net.Ui.GridColumnEventArgs e)
		{
			CacheManager.CacheManager.IsWorkSpaceChanged = true;
		}
		private void EQPositionTV_ColumnMoved(object sender, Dapfor.Net.Ui.GridColumnEventArgs e)
		{
			CacheManager.CacheManager.IsWorkSpaceChanged = true;
		}
		private void EQPositionTV_ColumnAppearanceChanged(object sender, Dapfor.Net.Ui.GridColumnEventArgs e)
		{
			CacheManager.CacheManager.IsWorkSpaceChanged = true;
		}
		private void EQPositionTV_ColumnAdded(object sender, Dapfor.Net.Ui.GridColumnEventArgs e)
		{
			CacheManager.CacheManager.IsWorkSpaceChanged = true;
		}
		private void EQPositionTV_AppearanceChanged(object sender, EventArgs e)
		{
			CacheManager.CacheManager.IsWorkSpaceChanged = true;
		}
		private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
		{
			try
			{
				if (Topic != null)
				{
					if (Topic.Equals("LOCALORDERBOOKCACHEUPDATE"))
					{
						if (this.RequestType == "MNU_ORDERSUMMARY" || this.RequestType == "MNU_ORDERSUMMARY_INV")
						{
							this.EQPositionOV.DataSource = this.ComputeOrderSummary();
						}
					}
					else if (Topic.Equals("LOCALPOSITIONBOOKCACHEUPDATE"))
					{
						if (this.RequestType == "MNU_ORDERSUMMARY")
						{
							this.ComputePositionSummary();
						}
						else if (this.RequestType == "MNU_ORDERSUMMARY_INV")
						{
							this.EQPositionTV.DataSource = this.ComputePositionInvSummary();
							this.ComputePositionSummary();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}
	}
}
