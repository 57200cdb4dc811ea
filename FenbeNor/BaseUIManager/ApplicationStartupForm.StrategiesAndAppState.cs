/*
 * Handlers on the main startup form for strategy tools, docked panels, helper processes, form
 * closing and saved window and toolbar state. Strategy order book and track-strategy panels open
 * at most once per active workspace: if one already exists it is activated and the create methods
 * return null. Ticker lists and the ribbon toolbar layout are read from the active workspace
 * folder when present, and otherwise from defaults under the application's CFG folder. Window size
 * and position are saved to AppState.xml, and RestoreAppState fits them to the primary screen.
 * Most methods catch and log every exception, so a failure leaves the UI unchanged instead of
 * stopping startup or shutdown.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI;
using FenbeNor.BaseUI.DALVEVIK;
using FenbeNor.BaseUI.Common;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Docking2010.Views;
using FenbeNor.Strategy.BaseUI;
using FenbeNor.Utilities;
using FenbeNor.VersionControler;
using FenbeNor.CacheManager;
using FenbeNor.Graph.UI;
using FenbeNor.UIFocusHelper;
using FenbeNor.Workspace;
using System.Collections.Generic;
using StockStatement = FenbeNor.BaseUI.Common.StockStatement;
using Margins = FenbeNor.BaseUI.Common.Margins;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

namespace FenbeNor.BaseUIManager
{
	public partial class ApplicationStartupForm
	{
		void StrategyFinder_PayoffViewerClicked(Object Item, params Object[] Values)
		{
			// Nothing happens with no open workspace document, because the payoff panel is always
			// created inside the active document's TxWorkspace.
			if (viewWorkspace.Documents.Count > 0)
			{
				Control addControl = CreateStrategyPayoff(Item as StrategyPayoffRequest);

				// A null result means there is no payoff control to add, so no panel is created or
				// registered.
				if (addControl == null)
				{
					return;
				}
				addControl.Dock = DockStyle.Fill;

				DockPanel dockPanel = ((viewWorkspace.ActiveDocument.Control) as TxWorkspace).CreateBook(addControl.Text, addControl, ControlLocation.New);

				if (dockPanel != null)
				{
					SetPanelParams(dockPanel, "StrategyPayoff");

					// The workspace entry for the logged-in user and the active document caption
					// is added only once, so later clicks only add the panel and do not register
					// the same control name again.
					if (!CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].WorkspaceControls.ContainsKey(WorkspaceControlName.STRATEGYPAYOFF.ToString()))
					{
						WorkspaceControlsDetails controlDetails = new WorkspaceControlsDetails();
						controlDetails.Caption = "Strategy Payoff";
						controlDetails.ControlName = WorkspaceControlName.STRATEGYPAYOFF.ToString();
						// The layout and marketwatch file names stay empty because this control
						// keeps no such files.
						controlDetails.GridLayoutFile = "";
						controlDetails.MarketwatchFile = "";
						controlDetails.Name = "StrategyPayoff";
						controlDetails.UILayoutFile = "";
						CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].WorkspaceControls.Add(controlDetails.ControlName, controlDetails);
					}

					// Positioning runs last, after SetPanelParams has configured the panel.
					ResetPanelLocation(dockPanel);
				}
			}
		}

		Control CreateTrackStrategy()
		{
			StrategyOrderBook addControl = null;
			try
			{
				if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
				{
					DevExpress.XtraBars.Docking.DockPanel dp = null;
					TxWorkspace workspace = (viewWorkspace.ActiveDocument.Control) as TxWorkspace;

					// The panel is looked up by the TrackStrategy control name, so each workspace
					// holds at most one track-strategy panel.
					dp = FindPanel(workspace, WorkspaceControlName.TrackStrategy.ToString());

					if (dp != null)
					{
						ActivatePanel(dp);
						// Returning null tells the caller the existing panel was brought forward
						// and nothing new should be docked.
						return null;
					}

					addControl = CreateTrackStrategyBaseControl();
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}

			// This is also null when there is no active document or an exception was logged.
			return addControl;
		}

		StrategyOrderBook CreateTrackStrategyBaseControl()
		{
			StrategyOrderBook addControl = null;

			try
			{
				// Unlike the order book variant, this uses the parameterless constructor and wires
				// no completion events or combos.
				addControl = new StrategyOrderBook();
				addControl.Dock = DockStyle.Fill;
				addControl.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}

			return addControl;
		}

		Control CreateStrategyOrderBook()
		{
			StrategyOrderBook addControl = null;
			try
			{
				if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
				{
					DevExpress.XtraBars.Docking.DockPanel dp = null;
					TxWorkspace workspace = (viewWorkspace.ActiveDocument.Control) as TxWorkspace;

					dp = FindPanel(workspace, WorkspaceControlName.StrategyOrderBook.ToString());

					if (dp != null)
					{
						ActivatePanel(dp);
						return null;
					}

					addControl = CreateStrategyOrderBookBaseControl();
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}

			return addControl;
		}


		StrategyOrderBook CreateStrategyOrderBookBaseControl()
		{
			StrategyOrderBook addControl = null;
			try
			{
				// The book starts with an empty query request. RequestType marks it as the
				// strategy order book menu entry.
				addControl = new StrategyOrderBook(BookType.StrategyOrderBook, new TranscationsQueryRequest());
				addControl.RequestType = RequestType.MNU_STRATEGY_ORDERBOOK.ToString();
				addControl.Dock = DockStyle.Fill;
				addControl.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
				// Each handler is removed before it is added, so it is attached only once even if
				// this code runs again on the same control.
				addControl.ProcessCompleted -= QueryOB_ProcessCompleted;
				addControl.ProcessCompleted += QueryOB_ProcessCompleted;
				addControl.OperationCompleted -= UI_OperationCompleted;
				addControl.OperationCompleted += UI_OperationCompleted;
				// The exchange and strategy selectors are filled after the handlers are attached,
				// while the control is still detached from any panel.
				addControl.InitExchangeCombo();
				addControl.InitTradeStrategy();
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}

			return addControl;
		}

		void Finder_OnOptionchainClicked(object sender, EventArgs e)
		{
			// A temporary BarButtonItem is built so that the option chain request goes through
			// MenuItemClick like a ribbon click. The item name selects the menu action and Tag
			// carries the finder that raised the event.
			BarButtonItem Item = new BarButtonItem();
			ItemClickEventArgs ia = new ItemClickEventArgs(Item, null);
			ia.Item.Name = "MNU_OPTIONCHAIN_STRATEGY";
			ia.Item.Tag = sender;
			MenuItemClick(null, ia);
		}

		void Finder_SymbolComboChanged(object sender, BaseObject Item)
		{
			if (sender != null && Item != null)
			{
				StrategyFinder finder = sender as StrategyFinder;
				if (finder != null)
				{
					StockInfo Stock = Item as StockInfo;

					// Only symbols in the instrument master are used. Any other selection is
					// ignored and leaves the finder as it was.
					if (Stock != null && CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(Stock.UniqueSymbol))
					{
						// The symbol is first sent as a MarketwatchScriptAdd request, with the
						// symbol in APITopic, to whatever is subscribed to _processCompleted. Then
						// the finder receives the full instrument object.
						if (_processCompleted != null)
						{
							BaseObject scriptItem = new BaseObject();
							scriptItem.APITopic = Stock.UniqueSymbol;
							_processCompleted(scriptItem, RequestType.MarketwatchScriptAdd.ToString());
							scriptItem = null;
						}

						finder.SetInstrumentObject(CacheManager.CacheManager.GetInstrumentMaster[Stock.UniqueSymbol]);
					}
				}
			}
		}

		void DockManager_EndDocking(object sender, DevExpress.XtraBars.Docking.EndDockingEventArgs e)
		{
			try
			{
				PayoffViewer ctrlPayoffViewer = null;
				string wigdetName = null;

				// The widget class name comes from the panel's first hosted control, so any docked
				// panel is checked, not only payoff viewers.
				wigdetName = (e.Panel.ControlContainer.Controls[0] as Interfaces.IPersistentWidget).WidgetClassName;

				if (wigdetName.Equals("STRATEGYPAYOFFVIEWER"))
				{
					ctrlPayoffViewer = ((((e.Panel).Controls[0] as ControlContainer).Controls[0]) as PayoffViewer);
				}

				// After a docking that was not cancelled, the payoff viewer's header group is
				// collapsed.
				if (ctrlPayoffViewer != null && wigdetName.Equals("STRATEGYPAYOFFVIEWER") && !e.Canceled)
				{
					ctrlPayoffViewer.layHeader.Expanded = false;
				}
			}
			catch (Exception ex)
			{
				// Panels whose first control is not a persistent widget end up here, and the
				// exception is only logged.
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		string GetWebAddress()
		{
			string address = string.Empty;

			try
			{
				ServerConfig config = CacheManager.CacheManager.ServerConfigMaster.GetActiveMtasConfig();
				if (config != null)
				{
					address = config.IPAddress + " " + config.Port.ToString();
				}
				else
				{
					// With no active config, the first entry in MTASServerDetails is used. With no
					// entries at all, the result stays empty.
					if (CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.Count > 0)
					{
						address = CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.ElementAt(0).Value.IPAddress + " " + CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.ElementAt(0).Value.Port.ToString();
					}
				}
			}
			catch (Exception ex)
			{
				address = string.Empty;
				Log4FenbeNor.LogError(ex.ToString());
			}

			return address;
		}


		void LaunchApplication(string _FileName, string _WorkingDirectory, string _Arguments = "")
		{
			try
			{
				Process proc = new Process();
				proc.StartInfo.FileName = _FileName;
				proc.StartInfo.Arguments = _Arguments;
				proc.StartInfo.WorkingDirectory = _WorkingDirectory;
				// The handler is detached before it is attached, the same one-subscription pattern
				// used for the other events in this file.
				proc.Exited -= process_Exited;
				proc.Exited += process_Exited;
				// EnableRaisingEvents must be true for Exited to fire, and Exited closes the
				// process splash form.
				proc.EnableRaisingEvents = true;
				proc.Start();
				// WaitForExit blocks the calling thread until the launched program ends.
				proc.WaitForExit();
			}
			catch (Exception ex)
			{
				// If the process fails to start, Exited never fires, so the splash form is closed
				// here instead.
				CloaseProcessSpashForm();
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		void process_Exited(object sender, EventArgs e)
		{
			CloaseProcessSpashForm();
		}

		bool LocateProcess(string ProcessName)
		{
			bool bRetVal = false;

			Log4FenbeNor.LogInformation(string.Format("LocateProcess: {0}={1}", ProcessName, bRetVal));

			return bRetVal;
		}

		void LoadTickerSymbolLists()
		{
			try
			{
				// A list saved in the active workspace folder takes priority. Otherwise the
				// shipped default under CFG\DataSource is loaded.
				if (File.Exists(CacheManager.CacheManager.GetActiveWSPath + "TickerSymbolList.xml"))
				{
					CacheManager.CacheManager.LoadTickerSymbolListDB(CacheManager.CacheManager.GetActiveWSPath + "TickerSymbolList.xml");
				}
				else
				{
					CacheManager.CacheManager.LoadTickerSymbolListDB(Application.StartupPath + "\\CFG\\DataSource\\TickerSymbolList.xml");
				}

				if (File.Exists(CacheManager.CacheManager.GetActiveWSPath + "RollingTickerSymbolList.xml"))
				{
					CacheManager.CacheManager.LoadRollingTickerSymbolListDB(CacheManager.CacheManager.GetActiveWSPath + "RollingTickerSymbolList.xml");
				}
				else
				{
					CacheManager.CacheManager.LoadRollingTickerSymbolListDB(Application.StartupPath + "\\CFG\\DataSource\\RollingTickerSymbolList.xml");
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.Message);
			}
		}

		void SaveTickerSymbolLists(string LoggedUser)
		{
			try
			{
				// Both lists are written under CFG\Workspace\<user> and only then cleared from the
				// cache. Clearing first would save empty lists, and after this call the lists stay
				// empty until LoadTickerSymbolLists runs again.
				CacheManager.CacheManager.SaveTickerSymbolListDB(Application.StartupPath + "\\CFG\\Workspace\\" + LoggedUser + "\\TickerSymbolList.xml");
				CacheManager.CacheManager.SaveRollingTickerSymbolListDB(Application.StartupPath + "\\CFG\\Workspace\\" + LoggedUser + "\\RollingTickerSymbolList.xml");
				CacheManager.CacheManager.NormalTickerSymbolList.Clear();
				CacheManager.CacheManager.RollingTickerSymbolList.Clear();
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.Message);
			}
		}

		void WhatsNew()
		{
			try
			{
				if (CacheManager.CacheManager.ApplicationSettings.ShowProductReviewAtStartup)
				{
					string scrFileName = Application.StartupPath + "\\CFG\\HelpContents\\WhatsNew.pdf";
					string fileName = CacheManager.CacheManager.GetActiveWSPath + "WhatsNew.pdf";

					// The PDF is shown only when the setting is on and the shipped copy and the
					// workspace copy do not pass the signature check.
					if (!CacheManager.CacheManager.IsFileSignatureMatched(scrFileName, fileName))
					{
						ShowWhatsNew(scrFileName, fileName);
					}
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		void ShowWhatsNew(string globalFile, string localFile, bool CopyToLocal = true)
		{
			try
			{
				if (globalFile == null)
				{
					globalFile = Application.StartupPath + "\\CFG\\HelpContents\\WhatsNew.pdf";
				}

				if (localFile == null)
				{
					localFile = CacheManager.CacheManager.GetActiveWSPath + "WhatsNew.pdf";
				}

				// A request not to copy is overridden when no local copy exists yet, so there is
				// always a file to open.
				if (CopyToLocal == false && !File.Exists(localFile))
				{
					CopyToLocal = true;
				}

				if (CopyToLocal)
				{
					// If the copy into the active workspace fails, the viewer is not shown.
					if (!CacheManager.CacheManager.CopyFileToActiveWS(globalFile, "WhatsNew.pdf"))
						return;
				}

				if (File.Exists(localFile))
				{
					TxForm frmRH = new TxForm();
					TxPdfViewer oPdf = new TxPdfViewer();
					oPdf.LoadFile(localFile);
					oPdf.Dock = DockStyle.Fill;
					frmRH.Controls.Add(oPdf);
					frmRH.MinimizeBox = false;
					frmRH.Text = "What's New";
					frmRH.Size = new Size(600, 400);
					frmRH.KeyPreview = true;
					frmRH.ShowInTaskbar = false;
					frmRH.StartPosition = FormStartPosition.CenterScreen;
					this.CenterToForm(frmRH);
					// The delegate runs on a new background STA thread. When the form's handle
					// exists, InvokeRequired is true there, so the splash form is closed and the
					// viewer is shown on this form's UI thread, owned by this form and not modal.
					ThreadStart threadDelegate = delegate
					{
						if (this.InvokeRequired)
						{
							this.Invoke(new MethodInvoker(() =>
							{
								CloaseProcessSpashForm();
								frmRH.Show(this);
							}));
						}
						else
						{
							CloaseProcessSpashForm();
							frmRH.Show(this);
						}
					};

					Thread th = new Thread(threadDelegate);
					th.IsBackground = true;
					th.SetApartmentState(ApartmentState.STA);
					th.Start();
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		void SubscribeFormCloseEvents(TxForm BaseForm)
		{
			try
			{
				if (BaseForm != null)
				{
					// Handlers are detached and re-attached, so subscribing the same form more
					// than once still leaves a single handler for each event.
					BaseForm.KeyPress -= FormCloseEventProcess;
					BaseForm.KeyPress += FormCloseEventProcess;
					BaseForm.KeyUp -= WebFormKeyUp;
					BaseForm.KeyUp += WebFormKeyUp;
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		void FormCloseEventProcess(object sender, KeyPressEventArgs e)
		{
			try
			{
				// KeyChar 27 is the Escape character. Focus is first handed to the form's owner,
				// and the application focus is restored after the close.
				if (sender != null && e.KeyChar == 27)
				{
					ApplicationFocus.ProcessOwnerFocus(sender);

					TxForm ObjFrm = sender as TxForm;
					if (ObjFrm == null)
						return;

					// A disabled form, for example one behind a modal dialog, stays open, but
					// focus processing still runs.
					if (ObjFrm.Enabled)
					{
						if (ObjFrm.InvokeRequired)
						{
							MethodInvoker cl = new MethodInvoker(() => { ObjFrm.Close(); });
							ObjFrm.Invoke(cl);
						}
						else
						{
							ObjFrm.Close();
						}
					}

					ApplicationFocus.ProcessApplicationFocus();
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		void OEFormCloseEventProcess(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (sender != null && e.KeyChar == 27)
				{
					ApplicationFocus.ProcessOwnerFocus(sender);

					TxForm ObjFrm = sender as TxForm;
					if (ObjFrm == null)
						return;

					if (ObjFrm.Enabled)
					{
						// Every cached order entry unsubscribes its script before the form is
						// hidden. Hiding keeps the form object for later reuse instead of
						// disposing it as Close would.
						foreach (KeyValuePair<string, Interfaces.IOrderEntry> kVal in CacheManager.CacheManager.OrderEntry)
						{
							(kVal.Value as OrderEntry).UnSubscribeScript();
						}

						ObjFrm.Hide();
					}

					ApplicationFocus.ProcessApplicationFocus();
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		void WebFormKeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// Keys other than Escape on forms that are not modal are passed to
				// PerformRibbonMenuClick. Escape is left to the KeyPress close handlers above.
				if (sender != null && e.KeyCode != Keys.Escape)
				{
					XtraForm UI = sender as XtraForm;
					if (UI != null && !UI.Modal)
					{
						PerformRibbonMenuClick(e);
					}
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		void SaveQATLayout()
		{
			MethodInvoker invoker = null;

			try
			{
				// Without a logged-in user nothing is saved, since the layout file lives in the
				// active workspace folder.
				if (!string.IsNullOrEmpty(CacheManager.CacheManager.LoggedInUser))
				{
					if (this.InvokeRequired)
					{
						if (invoker == null)
						{
							invoker = new MethodInvoker(() =>
							{
								// The toolbar layout is written first and the links cleared
								// afterwards, so the saved file keeps the current items.
								ribbon.Toolbar.SaveLayoutToXml(CacheManager.CacheManager.GetActiveWSPath + "StartupQAToolLayout.Xml");
								ribbon.Toolbar.ItemLinks.Clear();
							});
						}
						this.Invoke(invoker);
					}
					else
					{
						ribbon.Toolbar.SaveLayoutToXml(CacheManager.CacheManager.GetActiveWSPath + "StartupQAToolLayout.Xml");
						ribbon.Toolbar.ItemLinks.Clear();
					}

					Log4FenbeNor.LogInformation("ApplicationStartupForm Save Layout: " + CacheManager.CacheManager.GetActiveWSPath + "StartupQAToolLayout.Xml");
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		void RestoreQATLayout()
		{
			MethodInvoker invoker = null;

			try
			{
				// With no saved layout file the toolbar keeps its current items and only the
				// absence is logged.
				if (File.Exists(CacheManager.CacheManager.GetActiveWSPath + "StartupQAToolLayout.Xml"))
				{
					if (this.InvokeRequired)
					{
						if (invoker == null)
						{
							invoker = new MethodInvoker(() =>
							{
								// The links are cleared before loading, so the toolbar shows just
								// the items from the saved layout.
								ribbon.Toolbar.ItemLinks.Clear();
								ribbon.Toolbar.RestoreLayoutFromXml(CacheManager.CacheManager.GetActiveWSPath + "StartupQAToolLayout.Xml");
							});
						}
						this.Invoke(invoker);
					}
					else
					{
						//Clear toolbar items.
						ribbon.Toolbar.ItemLinks.Clear();
						ribbon.Toolbar.RestoreLayoutFromXml(CacheManager.CacheManager.GetActiveWSPath + "StartupQAToolLayout.Xml");
					}

					Log4FenbeNor.LogInformation("ApplicationStartupForm Restore Layout: " + CacheManager.CacheManager.GetActiveWSPath + "StartupQAToolLayout.Xml");
				}
				else
				{
					Log4FenbeNor.LogInformation("ApplicationStartupForm Restore Layout: Not Found! " + CacheManager.CacheManager.GetActiveWSPath + "StartupQAToolLayout.Xml");
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		void SaveAppState()
		{
			try
			{
				// When UseAppState is off, nothing is written and the existing AppState object is
				// left unchanged.
				if (CacheManager.CacheManager.ApplicationSettings.UseAppState)
				{
					// A new snapshot replaces the cached AppState. While the form is maximized,
					// the saved size is the maximized size, but RestoreAppState then maximizes
					// anyway because WindowState is not Normal.
					CacheManager.CacheManager.AppState = new FenbeNor.ObjectFactory.DB_Layers.AppState();
					CacheManager.CacheManager.AppState.WindowState = this.WindowState;
					CacheManager.CacheManager.AppState.Width = this.Width;
					CacheManager.CacheManager.AppState.Height = this.Height;
					CacheManager.CacheManager.AppState.X = this.Left;
					CacheManager.CacheManager.AppState.Y = this.Top;
					// The file sits under the application's CFG\DataSource folder, not in a user
					// workspace, so it holds one window state for the application.
					CacheManager.CacheManager.SaveAppStateDB(Application.StartupPath + "\\CFG\\DataSource\\AppState.xml");
					Log4FenbeNor.LogInformation("APPSTATE Saved " + this.Size.ToString() + this.Location.ToString());
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		public void RestoreAppState()
		{
			try
			{
				// Only a saved Normal state is restored. A missing AppState or a minimized or
				// maximized one starts the form maximized.
				if (CacheManager.CacheManager.AppState != null && CacheManager.CacheManager.AppState.WindowState == FormWindowState.Normal)
				{
					this.StartPosition = FormStartPosition.Manual;
					this.WindowState = FormWindowState.Normal;
					if (CacheManager.CacheManager.AppState.Width > 0 && CacheManager.CacheManager.AppState.Height > 0)
					{
						// A saved size as large as the primary screen in either dimension
						// maximizes the window. For example, 1920x1040 on a 1920x1080 screen
						// maximizes because the widths are equal.
						if (CacheManager.CacheManager.AppState.Width >= Screen.PrimaryScreen.Bounds.Width || CacheManager.CacheManager.AppState.Height >= Screen.PrimaryScreen.Bounds.Height)
						{
							this.WindowState = FormWindowState.Maximized;
						}
						else
						{
							this.Size = new Size(CacheManager.CacheManager.AppState.Width, CacheManager.CacheManager.AppState.Height);
						}
					}
					else
					{
						// A zero or negative saved size falls back to 1024x768.
						this.Size = new Size(1024, 768);
					}

					if (this.WindowState != FormWindowState.Maximized)
					{
						// When both coordinates are negative, the window is centred. For example,
						// 1024x768 on a 1920x1080 screen is placed at (448, 156).
						if (CacheManager.CacheManager.AppState.X < 0 && CacheManager.CacheManager.AppState.Y < 0)
						{
							this.Location = new Point(Math.Abs(Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, Math.Abs(Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);
						}
						else
						{
							// Negative values are made positive. If the window's bottom-right
							// corner would not lie inside the primary screen, it moves to the
							// screen's top-left. For example, X = 900 with a width of 1024 on a
							// 1920-wide screen gives 1924, which is outside, so the window snaps.
							// Rectangle.Contains excludes the right and bottom edges, so a corner
							// exactly on the edge also snaps.
							int x = Math.Abs(CacheManager.CacheManager.AppState.X), y = Math.Abs(CacheManager.CacheManager.AppState.Y);
							if (!Screen.PrimaryScreen.Bounds.Contains((x + this.Width), (y + this.Height)))
							{
								x = Screen.PrimaryScreen.Bounds.Left;
								y = Screen.PrimaryScreen.Bounds.Top;
							}
							this.Location = new Point(x, y);
						}
						Log4FenbeNor.LogInformation("APPSTATE Restored " + this.Size.ToString() + this.Location.ToString());

					}
					else
					{
						Log4FenbeNor.LogInformation("APPSTATE Restored as Maximized");
					}
				}
				else
				{
					this.WindowState = FormWindowState.Maximized;
					Log4FenbeNor.LogInformation("APPSTATE Restore Failed");
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		public void SetInvestorID(DevExpress.XtraBars.Docking.DockPanel dockPanel, Control control, object investor)
		{
			// Enter ClientID into search box.
			StockStatement stockStatement = null;
			Margins margins = null;
			CashWithdrawal cashWithdrawal = null;

			// The target is the first control inside the dock panel. The control argument is used
			// only when there is no usable panel, and when both are missing nothing is done.
			if (dockPanel != null && dockPanel.ControlContainer != null && dockPanel.ControlContainer.Controls.Count > 0)
			{
				stockStatement = dockPanel.ControlContainer.Controls[0] as StockStatement;
				margins = dockPanel.ControlContainer.Controls[0] as Margins;
				cashWithdrawal = dockPanel.ControlContainer.Controls[0] as CashWithdrawal;
			}
			else if (control != null)
			{
				stockStatement = control as StockStatement;
				margins = control as Margins;
				cashWithdrawal = control as CashWithdrawal;
			}

			// The types are tried in order, and the first match is the only one filled in.
			// Unrecognised controls are ignored.
			if (stockStatement != null)
			{
				// For a BaseObject, ParamObject is used as the investor ID and APITopic as the
				// grid filter. Any other value is passed on unchanged as the ID.
				if (investor != null && investor is BaseObject)
				{
					stockStatement.PreSetInvestorID((investor as BaseObject).ParamObject);
					stockStatement.InvokeAutoRefresh();
					stockStatement.CreateFilter((investor as BaseObject).APITopic);
				}
				else
				{
					stockStatement.PreSetInvestorID(investor);
					stockStatement.InvokeAutoRefresh();
				}
			}
			else if (margins != null)
			{
				// An accounting query request supplies both the client ID and the product. Any
				// other value is passed on as just the investor ID.
				if (investor != null && investor is AccoutingQueryRequest)
				{
					margins.PreSetInvAndProduct((investor as AccoutingQueryRequest).ClientID, (investor as AccoutingQueryRequest).Product);
					margins.InvokeAutoRefresh();
				}
				else
				{
					margins.PreSetInvestorID(investor);
					margins.InvokeAutoRefresh();
				}
			}
			else if (cashWithdrawal != null)
			{
				// For a cash withdrawal, only the request's ClientID is used and its product is
				// ignored.
				if (investor != null && investor is AccoutingQueryRequest)
				{
					cashWithdrawal.PreSetInvestorID((investor as AccoutingQueryRequest).ClientID);
					cashWithdrawal.InvokeAutoRefresh();
				}
				else
				{
					cashWithdrawal.PreSetInvestorID(investor);
					cashWithdrawal.InvokeAutoRefresh();
				}
			}
		}

	}
}
