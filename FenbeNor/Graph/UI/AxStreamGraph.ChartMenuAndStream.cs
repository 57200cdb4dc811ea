/*
 * Handles the streaming chart's context-menu commands and the path of its data from request to
 * plot. The menu handlers toggle display flags, zoom, scroll and start user drawings on
 * AxStockChartX; most return at once when the chart is null. RequestDataBaseFile sends a RATE
 * request built from the chart's pipe-separated Tag. Its reply reaches DllResponse, which turns it
 * into bars with FetchDataBase, builds and plots the series with LoadChartData and then subscribes
 * with RequestStreamData, whose StreamResponse callback appends each streamed update and scrolls
 * to the newest bar. The shared Commons.ServerRequest is marked busy while the RATE request is out
 * and cleared when it ends, and blnDoStreamUnSubscribe, raised only after an ADD is sent, lets
 * UnSubscribeRequest send one REMOVE.
 */
namespace FenbeNor.Graph.UI
{
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Docking;
	using DevExpress.XtraEditors;
	using FenbeNor.CacheManager;
	using FenbeNor.DataLayer;
	using FenbeNor.Graph.Utilities;
	using FenbeNor.Interfaces;
	using FenbeNor.Utilities;
	using Microsoft.VisualBasic;
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Web;
	using System.Windows.Forms;

	public partial class AxStreamGraph : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
	{
		private void mnuPanelSeperators_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (AxStockChartX == null)
			{
				return;
			}

			// The color is set to gray on every click before the toggle, so turning the separators
			// on always shows them gray, whatever color was set before.
			AxStockChartX.HorizontalSeparatorColor = Color.Gray;
			AxStockChartX.HorizontalSeparators = !AxStockChartX.HorizontalSeparators;
		}

		private void mnuPanelBorders_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (AxStockChartX == null)
			{
				return;
			}

			AxStockChartX.DisplayTitleBorder = !AxStockChartX.DisplayTitleBorder;
		}

		private void mnuDisplayTiles_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (AxStockChartX == null)
			{
				return;
			}

			AxStockChartX.DisplayTitles = !AxStockChartX.DisplayTitles;
		}

		private void mnuZoomIn_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				// Zooms by the step held in _ZoomUnits. An exception from the chart is logged with
				// its message and stack trace, and no message box is shown.
				AxStockChartX.ZoomIn(_ZoomUnits);
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuZoomIn! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuZoomOut_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				AxStockChartX.ZoomOut(_ZoomUnits);
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuZoomOut! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuCustomZoom_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				// Raises the shared custom-zoom flag before the chart starts its user-defined
				// zoom; nothing in this file lowers it again.
				FenbeNor.Graph.Utilities.Commons.blnCustomZoomSelected = true;

				// Select activates the chart control before the user-defined zoom starts on it.
				AxStockChartX.Select();
				AxStockChartX.ZoomUserDefined();
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuCustomZoom! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuResetZoom_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				// Sets only the last visible record, to the VisibleRecordsMax preference; showing
				// every bar is done by mnuFitWholeChart through ResetZoom.
				AxStockChartX.LastVisibleRecord = Preferences.Metrics.VisibleRecordsMax;
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuResetZoom! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuFitWholeChart_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				AxStockChartX.ResetZoom();
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuFitWholeChart! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuScrollBeginning_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				// Scrolls left by the number of records outside the view. With 500 records and 100
				// visible it scrolls 400. Abs keeps the count positive when the chart holds fewer
				// records than fit the view: 50 records and 100 visible gives 50.
				var count = Math.Abs(AxStockChartX.RecordCount - AxStockChartX.VisibleRecordCount);
				AxStockChartX.ScrollLeft(count); // Jump to the Left End Of The Chart
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuScrollBeginning! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuScrollLeft_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				AxStockChartX.ScrollLeft(1); /// Move One Record Left
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuScrollLeft! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuScrollRight_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				AxStockChartX.ScrollRight(1);
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuScrollRight! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuScrollEnd_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				// Scrolls right by the records past the last visible one. With 500 records and the
				// view ending at record 420 it scrolls 80; when the view already ends at the last
				// record it scrolls 0.
				var count = Math.Abs(AxStockChartX.RecordCount - AxStockChartX.LastVisibleRecord);
				AxStockChartX.ScrollRight(count);
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuScrollEnd! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuShowXgrid_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (AxStockChartX == null)
			{
				return;
			}

			AxStockChartX.XGrid = !AxStockChartX.XGrid;
		}

		private void mnuShowYgrid_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (AxStockChartX == null)
			{
				return;
			}

			AxStockChartX.YGrid = !AxStockChartX.YGrid;
		}

		private void mnuShowRecordsForXlables_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (AxStockChartX == null)
			{
				return;
			}

			// Records for X labels and realtime X labels are not switched on together from this
			// menu: while realtime labels are on, the user is asked to turn them off and nothing
			// is toggled.
			if (AxStockChartX.RealTimeXLabels)
			{
				FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Disable Realtime Mode feature.", "Records for X-Labels", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				AxStockChartX.ShowRecordsForXLabels = !AxStockChartX.ShowRecordsForXLabels;
			}
		}

		private void mnuRealtimeMode_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (AxStockChartX == null)
			{
				return;
			}

			// The flag is toggled first, and the status text is then chosen from its new value.
			AxStockChartX.RealTimeXLabels = !AxStockChartX.RealTimeXLabels;

			if (AxStockChartX.RealTimeXLabels)
			{
				// The state is written twice: once to the shared status bar and once to this
				// chart's own _dicStatusbar. Only the third slot carries text in both calls.
				Commons.UpdateStatusbar("NULL", "NULL", "Realtime: ON", "NULL");
				Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "Realtime: ON", "NULL");
			}
			else
			{
				Commons.UpdateStatusbar("NULL", "NULL", "Realtime: OFF", "NULL");
				Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "Realtime: OFF", "NULL");
			}
		}

		private void mnuEnableLeftClickBox_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (AxStockChartX == null)
			{
				return;
			}

			AxStockChartX.DisplayInfoText = !AxStockChartX.DisplayInfoText;
		}

		private void mnuShowCrossHair_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (AxStockChartX == null)
			{
				return;
			}

			// Unlike the other display items, this one only sets cross hairs on; a second click
			// does not turn them off.
			AxStockChartX.CrossHairs = true;
		}

		private void mnuTrendLine_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (AxStockChartX == null)
			{
				return;
			}

			// Same rule as DrawLineStudy: the trend line is drawn with a drag on the chart, so it
			// is refused while scroll on drag is on.
			if (Preferences.StartUp.ChartScrollOnDrag)
			{
				MessageFeatureDraw(e.Item.Caption, "Drawing");
				return;
			}

			try
			{
				// The current time, as DateTime.ToString formats it, is passed as the new line's
				// name.
				AxStockChartX.AddUserTrendLine(DateTime.Now.ToString()); // allow the user to draw own trend line
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuTrendLine! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuAddHorizontalLine_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				double line = 0;
				string lineStr = Interaction.InputBox("Horizontal Line", "Set at value:", "", -1, -1);
				// An empty entry, a cancelled box or a non-numeric value adds no line.
				if (lineStr == "")
				{
					return;
				}
				try
				{
					// double.Parse reads the text with the current culture's number format; any
					// text it rejects ends the handler without a line.
					line = double.Parse(lineStr);
				}
				catch
				{
					return;
				}

				// The line goes on the panel that holds the symbol's ".close" series. A result of
				// -1 leaves the chart unchanged.
				int value = AxStockChartX.GetPanelBySeriesName(AxStockChartX.Symbol + ".close");
				if (value != -1)
				{
					// Update redraws the chart so the new line shows at once.
					AxStockChartX.AddHorizontalLine(value, line);
					AxStockChartX.Update();
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuAddHorizontalLine! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuRemoveHorizontalLine_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				double line = 0;
				// Takes the value of the line to remove; the parsing and panel lookup below repeat
				// those of mnuAddHorizontalLine.
				string lineStr = Interaction.InputBox("Horizontal Line", "Unset at value:", "", -1, -1);
				if (lineStr == "")
				{
					return;
				}
				try
				{
					line = double.Parse(lineStr);
				}
				catch
				{
					return;
				}

				int value = AxStockChartX.GetPanelBySeriesName(AxStockChartX.Symbol + ".close");
				if (value != -1)
				{
					// The line is identified by its panel and the value typed, so the same number
					// as when it was added must be entered.
					AxStockChartX.RemoveHorizontalLine(value, line);
					AxStockChartX.Update();
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuRemoveHorizontalLine! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuAddFileBMPSymbols_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				// Both bitmaps are read from the process's current working directory, whatever it
				// is at the time of the click. Each symbol's record (25, then 40) is also the
				// record whose low value GetValue reads, so each one sits at its bar's low price.
				AxStockChartX.AddSymbolObjectFromFile(0, AxStockChartX.GetValue(AxStockChartX.Symbol + ".low", 25), 25, Environment.CurrentDirectory + "\\smiley.bmp", "Smile", "This smiley is " + '\n' + '\r' + Environment.CurrentDirectory + "\\Smiley.bmp");
				AxStockChartX.AddSymbolObjectFromFile(0, AxStockChartX.GetValue(AxStockChartX.Symbol + ".low", 40), 40, Environment.CurrentDirectory + "\\Pin.bmp", "Pin", "");
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuAddFileBMPSymbols! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuAddTextObjects_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				// The text object is placed by the user on the chart. Focus moves the keyboard
				// focus to the chart afterwards.
				AxStockChartX.AddUserDefinedText("My Text");
				AxStockChartX.Focus();
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuAddTextObjects! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void mnuClearDrawings_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (AxStockChartX == null)
			{
				return;
			}

			// Removes the user drawings from the chart, with no confirmation.
			AxStockChartX.ClearDrawings();
		}

		/// <summary>
		/// The line studies are drawn as the trend line is: with the next drag on the chart, so they
		/// are refused while scroll on drag is on. The current time names each one.
		/// </summary>
		private void DrawLineStudy(string strCaption, Action<string> AddUserStudy)
		{
			// The null check runs before the scroll-on-drag check, so a missing chart shows no
			// message.
			if (AxStockChartX == null)
			{
				return;
			}

			if (Preferences.StartUp.ChartScrollOnDrag)
			{
				MessageFeatureDraw(strCaption, "Drawing");
				return;
			}

			try
			{
				// AddUserStudy is one of the chart's AddUser methods, passed in by the menu
				// handlers below.
				AddUserStudy(DateTime.Now.ToString());
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("DrawLineStudy {0}! {1}", strCaption, ex.Message + ex.StackTrace));
			}
		}

		/// <summary>
		/// Each handler below binds one of the chart's AddUser methods as the delegate and passes
		/// the menu caption, which names the study in the refusal message and in the error log.
		/// </summary>
		private void mnuEllipse_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserEllipse); }
		private void mnuRectangle_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserRectangle); }
		private void mnuDrawSolidRectangle_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserSolidRectangle); }
		private void mnuSpeedLines_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserSpeedLines); }
		private void mnuGannFan_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserGannFan); }
		private void mnuFibonacciArcs_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserFibonacciArcs); }
		private void mnuFibonacciFan_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserFibonacciFan); }
		private void mnuFibonacciRetracements_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserFibonacciRetracements); }
		private void mnuFibonacciTimeZones_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserFibonacciTimeZones); }
		private void mnuTironeLevels_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserTironeLevels); }
		private void mnuQuadrantLines_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserQuadrantLines); }
		private void mnuRaffRegression_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserRaffRegression); }
		private void mnuErrorChannels_ItemClick(object sender, ItemClickEventArgs e) { DrawLineStudy(e.Item.Caption, AxStockChartX.AddUserErrorChannel); }

		private void mnuAddSymbolObjects_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (AxStockChartX == null)
				{
					return;
				}

				// The user places a buy symbol with the next click, as a text object is placed.
				AxStockChartX.AddUserSymbolObject(STOCKCHARTXLib.ObjectType.otBuySymbolObject, DateTime.Now.ToString(), "Buy");
				AxStockChartX.Focus();
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("mnuAddSymbolObjects! {0}", ex.Message + ex.StackTrace));
			}
		}

		private void MessageFeatureVoid(string strFeature, string strSubject, string strTitle)
		{
			// Menu captions write a literal ampersand as "&&"; the Replace turns it back into "&"
			// so the caption reads right inside a message box.
			var strMsg = "The feature " + strFeature + " is not applicable to " + strSubject + ".";
			strMsg = strMsg.Replace("&&", "&");
			FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void MessageFeatureDraw(string strSubject, string strTitle)
		{
			// Same ampersand rule as MessageFeatureVoid; strSubject is the menu caption of the
			// drawing refused.
			var strMsg = "Please Disable chart's Scroll on Drag feature to draw " + strSubject + ".";
			strMsg = strMsg.Replace("&&", "&");
			FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public bool UnSubscribeRequest()
		{
			bool result = false;
			// The shared request state is cleared first, on every call, whether or not a REMOVE is
			// sent.
			FenbeNor.Graph.Utilities.Commons.ServerRequest.Complete = true;
			FenbeNor.Graph.Utilities.Commons.ServerRequest.Info = null;
			FenbeNor.Graph.Utilities.Commons.ServerRequest.Type = null;

			if (blnDoStreamUnSubscribe)
			{
				// The flag is lowered before the send, so a second call, or a call after a failed
				// send, sends no further REMOVE.
				blnDoStreamUnSubscribe = false;
				try
				{
					string[] Params = this.strStreamHeadder.Split(',');
					string Field = "1";
					string RateType = "1";
					string Exchange = _Exchange;
					string Product = _Product;
					string Symbol = _UniqueSymbol;
					// The product "EQUITY", in any letter case, is sent as code "5"; any other
					// product is sent as it stands.
					if (Product.ToLower() == "EQUITY".ToLower())
					{
						Product = "5";
					}

					// Field and rate type are always "1". For exchange "X", product "equity" and
					// symbol "ABC" the request is "REMOVE,X,1,5,1,ABC", matching the ADD that
					// RequestStreamData sends.
					string strRequestString = "REMOVE" + "," + Exchange + "," + Field + "," + Product + "," + RateType + "," + Symbol;
					FenbeNor.DataLayer.StreamHandler.ClientStreamCallback callback = StreamResponse;
					StreamHandler.SendStreamRequest(strRequestString, callback, "PRICQRYP");
					Log4FenbeNor.LogInformation("UnSubscribeRequest: Streaming Unsubscribed request=" + strRequestString);
					// True only when the REMOVE was handed to StreamHandler without an exception.
					result = true;
				}
				catch (Exception ex)
				{
					FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Streaming unsubscribe exception occured!\n" + ex.Message, "Closing: " + GetCaptionText(), MessageBoxButtons.OK, MessageBoxIcon.Information);
					Log4FenbeNor.LogInformation(string.Format("frmStreamingChart_FormClosing: Exception={0}, chart={1}", ex.Message + ex.StackTrace, GetCaptionText()));
					result = false;
				}
			}
			else
			{
				Log4FenbeNor.LogInformation(string.Format("UnSubscribeRequest: blnDoStreamUnSubscribe={0}, chart={1}", blnDoStreamUnSubscribe, GetCaptionText()));
				result = false;
			}

			return result;
		}

		public bool RequestDataBaseFile(AxSTOCKCHARTXLib.AxStockChartX AxChart)
		{
			// The progress panel is shown before anything is sent. It is hidden below when sending
			// fails, and otherwise by the finally block of DllResponse.
			Commons.DoProgressPanel(this, MyProgressPanel, true);

			Log4FenbeNor.LogInformation("Start <stream> RequestDataBaseFile...");
			bool retVal = false;
			try
			{
				// Marks the shared request as busy until DllResponse, or the failure path below,
				// clears it.
				FenbeNor.Graph.Utilities.Commons.ServerRequest.Complete = false;
				FenbeNor.Graph.Utilities.Commons.ServerRequest.Info = "Stream Chart";
				FenbeNor.Graph.Utilities.Commons.ServerRequest.Type = "RATE";

				FenbeNor.DataLayer.RequestHandler.ClientCallback callback = DllResponse;
				// The Tag must hold at least 11 pipe-separated fields (indexes 0 to 10). A shorter
				// Tag throws here, the exception is logged, and the method returns false.
				string[] tagInfo = AxChart.Tag.ToString().Split('|');
				// Only the split copy is changed, not the Tag itself. URL encoding keeps
				// characters such as "&" or spaces in the symbol from breaking the query string;
				// the error title below also shows this encoded form.
				tagInfo[3] = HttpUtility.UrlEncode(tagInfo[3]);

				// Tag field 8 is sent as lastExchTime and field 7 as lastDate, and field 9 is not
				// sent; DllResponse is registered as the reply callback.
				string strParams = "reqType=" + tagInfo[0] + "&exchange=" + tagInfo[1] + "&product=" + tagInfo[2] + "&symbol=" + tagInfo[3] + "&rateType=" + tagInfo[4] + "&noOfRec=" + tagInfo[5] + "&noOfDays=" + tagInfo[6] + "&lastExchTime=" + tagInfo[8] + "&lastDate=" + tagInfo[7] + "&deviceType=" + tagInfo[10];
				retVal = RequestHandler.MTASRequest(strParams, "RATE", callback, "");
				if (retVal)
				{
					// Set only when the request was sent; DllResponse or StreamResponse lowers it
					// again.
					_RequestInProgress = true;
					Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strParams);
				}
				else
				{
					FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "RequestDataBaseFile: " + tagInfo[3] + " (" + tagInfo[1] + ")", MessageBoxButtons.OK, MessageBoxIcon.Information);
					Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strParams);
				}
			}
			catch (Exception e)
			{
				Log4FenbeNor.LogError("RequestDataBaseFile: " + e.Message);
			}
			// On any failure, including a caught exception, the busy state and progress panel are
			// undone here, because no reply will reach DllResponse.
			if (!retVal)
			{
				FenbeNor.Graph.Utilities.Commons.ServerRequest.Complete = true;
				FenbeNor.Graph.Utilities.Commons.ServerRequest.Info = null;
				FenbeNor.Graph.Utilities.Commons.ServerRequest.Type = null;
				Commons.DoProgressPanel(this, MyProgressPanel, false);
			}
			return retVal;
		}

		private void DllResponse(object Data, short Len, string ReqType, bool Valid, int DataType)
		{
			// The chart is read once into a local, so each check in this call sees the same
			// reference.
			var AxChart = AxStockChartX;

			try
			{
				if (AxChart != null)
				{
					// Only a valid common response goes on to the RATE path. A valid reply of
					// another request type falls through and changes nothing but the shared state
					// cleared in finally.
					if (DataType == (int)ResponseTypes.CommonResponse && Valid != false)
					{
						if (ReqType.ToLower() == "RATE".ToLower())
						{
							ArrayList tempList = (ArrayList)Data;
							// The last entry is the stream header, so at least two entries are
							// needed for one bar. One entry or none means the server had no data.
							if (tempList.Count > 1)
							{
								if (FetchDataBase(tempList))
								{
									Log4FenbeNor.LogInformation("End FetchDataBase.");
									// A full load: all series are rebuilt from the new bars,
									// without fitting the whole chart.
									LoadChartData(AxChart, false, false);
									_RequestInProgress = false;
									// Streaming starts only after the history is plotted, so
									// streamed bars are appended to series that already exist.
									RequestStreamData();
								}
								else
								{
									// Parsing failed. The chart is left open without data and no
									// stream is requested.
									Log4FenbeNor.LogInformation("ERROR in FetchDataBase.");
								}
							}
							else
							{
								// NO data found for the request.
								if (this.InvokeRequired)
								{
									// The callback can run off the UI thread, so the message box
									// is marshalled onto the control's thread with Invoke.
									this.Invoke((MethodInvoker)delegate
									{
										FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Requested data not available!", "Stream Response: " + GetCaptionText(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
									});
								}
								else
								{
									FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Requested data not available!", "Stream graph Response: " + GetCaptionText(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
								Log4FenbeNor.LogError("Stream graph - Requested data not available!");
								// A chart without data is closed through its host form or dock
								// panel.
								CloseChart();
							}
						}
					}
					else
					{
						// An invalid reply or another data type ends the request. The stream flag
						// is lowered so UnSubscribeRequest sends no REMOVE, and GetBinaryErrDesc
						// reports the error for this DataType.
						_RequestInProgress = false;
						blnDoStreamUnSubscribe = false;
						Commons.GetBinaryErrDesc(this, DataType, "Stream graph Response: " + GetCaptionText());
					}
				}
				else
				{
					Log4FenbeNor.LogInformation(string.Format("Stream DllResponse - [ AxChart == null ]: blnRequestInProgress={0}, chart={1}", _RequestInProgress, GetCaptionText()));
				}

				// DataType 1001 closes the chart on top of the handling above, even when the chart
				// is null.
				if (DataType == 1001)
				{
					CloseChart();
				}
			}
			catch (Exception e)
			{
				Log4FenbeNor.LogError(e.ToString());
			}
			finally
			{
				// Runs on every path, including a null chart or an exception: the shared request
				// is marked complete and the progress panel is hidden.
				FenbeNor.Graph.Utilities.Commons.ServerRequest.Complete = true;
				FenbeNor.Graph.Utilities.Commons.ServerRequest.Info = null;
				FenbeNor.Graph.Utilities.Commons.ServerRequest.Type = null;
				Log4FenbeNor.LogInformation(string.Format("Stream DllResponse received web-params: {0}, Len={1}, ReqType={2}, Valid={3}, DataType={4}", Data, Len, ReqType, Valid, DataType));
				Commons.DoProgressPanel(this, MyProgressPanel, false);
			}
		}

		private void RequestStreamData(ArrayList a_List = null)
		{
			try
			{
				string Field = "1";
				string RateType = "1";
				string Exchange = _Exchange;
				string Product = _Product;
				string Symbol = _UniqueSymbol;
				// Same product rule as UnSubscribeRequest: "EQUITY" in any letter case is sent as
				// "5".
				if (Product.ToLower() == "EQUITY".ToLower())
				{
					Product = "5";
				}
				// For exchange "X", product "equity" and symbol "ABC" this sends
				// "ADD,X,1,5,1,ABC". StreamResponse is registered as the callback for every
				// update.
				string strRequestString = "ADD" + "," + Exchange + "," + Field + "," + Product + "," + RateType + "," + Symbol;

				FenbeNor.DataLayer.StreamHandler.ClientStreamCallback callback = StreamResponse;
				StreamHandler.SendStreamRequest(strRequestString, callback, "PRICQRYP");
				Log4FenbeNor.LogInformation(string.Format("Stream DllResponse - Subscribed to Streaming with request={0}", strRequestString));

				// Raised only after the send returns without an exception, so UnSubscribeRequest
				// sends a REMOVE only for a subscription that was sent.
				blnDoStreamUnSubscribe = true;
			}
			catch (Exception ex)
			{
				// The message box is skipped when the control has no window handle yet or any
				// more; the error is still logged.
				if (this.IsHandleCreated)
				{
					if (this.InvokeRequired)
					{
						this.Invoke((MethodInvoker)delegate
						{
							FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, ex.Message, "Stream Response: " + GetCaptionText(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						});
					}
					else
					{
						FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, ex.Message, "Stream graph Response: " + GetCaptionText(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				Log4FenbeNor.LogError(string.Format("Exception in {0} DllResponse Stream Subscription: {1}", GetCaptionText(), ex.Message + ex.StackTrace));
			}
		}

		private void CloseChart()
		{
			// Closes the host of the control: its parent when that is a Form, or its grandparent
			// when that is a DockPanel. In both cases the control must have a window handle. Any
			// other host is left open and the call only writes the log line.
			if (this.Parent != null && this.Parent is Form)
			{
				if (this.IsHandleCreated)
				{
					if (this.Parent.InvokeRequired)
					{
						// Close is marshalled to the host's thread when the caller is on another
						// thread.
						this.Parent.Invoke((MethodInvoker)delegate { (this.Parent as Form).Close(); });
					}
					else
					{
						(this.Parent as Form).Close();
					}
				}
			}
			else if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent is DockPanel && this.IsHandleCreated)
			{
				if (this.Parent.Parent.InvokeRequired)
				{
					this.Parent.Parent.Invoke((MethodInvoker)delegate { (this.Parent.Parent as DockPanel).Close(); });
				}
				else
				{
					(this.Parent.Parent as DockPanel).Close();
				}
			}
			Log4FenbeNor.LogInformation("Stream Chart Closing..." + this.GetType().ToString());
		}

		private void StreamResponse(object Data, int RespCode, string ReqType, bool Valid, short DataType)
		{
			// The chart is read once into a local, so each check in this call sees the same
			// reference.
			var AxChart = AxStockChartX;

			try
			{
				if (AxChart != null)
				{
					// DataType 1 carries an update. A valid one is parsed and appended; an invalid
					// one with DataType 1 reaches the last branch below.
					if (DataType == 1 && Valid != false)
					{
						ArrayList tempList = (ArrayList)Data;
						Log4FenbeNor.LogInformation("StreamResponse: start read.");
						if (FetchDataBase(tempList))
						{
							Log4FenbeNor.LogInformation("End FetchDataBase.");
							// Streaming mode appends the new bars to the existing series instead
							// of rebuilding them.
							LoadChartData(AxChart, true, false); // Load data through streaming
							_RequestInProgress = false;
							UpdateLegendValue();
							// Scrolls so the newest bar is in view. With 501 records and the view
							// ending at record 500 it scrolls 1.
							AxChart.ScrollRight(Math.Abs(AxChart.RecordCount - AxChart.LastVisibleRecord));
							Log4FenbeNor.LogInformation("StreamResponse: end read.");
						}
						else
						{
							Log4FenbeNor.LogInformation("ERROR in FetchDataBase.");
						}
					}
					else if (DataType != 1)
					{
						if (this.IsHandleCreated)
						{
							if (this.InvokeRequired)
							{
								this.Invoke((MethodInvoker)delegate
								{
									FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "An attempt to get data from server failed with error: " + DataType + "\nPlease reopen/reload this Chart!", "StreamResponse: " + GetCaptionText(), MessageBoxButtons.OK, MessageBoxIcon.Information);
								});
							}
							else
							{
								FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "An attempt to get data from server failed with error: " + DataType + "\nPlease reopen/reload this Chart!", "StreamResponse: " + GetCaptionText(), MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							Log4FenbeNor.LogInformation(string.Format("StreamResponse - An attempt to get data from server failed with error: {0}", DataType));
						}

						// The request counts as finished only when the chart already holds bars;
						// on an empty chart _RequestInProgress stays set.
						if (AxChart.RecordCount > 0)
						{
							_RequestInProgress = false;
						}
					}
					else
					{
						if (this.IsHandleCreated)
						{
							if (this.InvokeRequired)
							{
								this.Invoke((MethodInvoker)delegate
								{
									FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "An error occured while attempting to get data from server!", "StreamResponse: " + GetCaptionText(), MessageBoxButtons.OK, MessageBoxIcon.Information);
								});
							}
							else
							{
								FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "An error occured while attempting to get data from server!", "StreamResponse: " + GetCaptionText(), MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
						// DataType 1 with Valid false: only a general error is shown.
						Log4FenbeNor.LogInformation("Unknown error ??");
					}
				}
				else
				{
					Log4FenbeNor.LogInformation(string.Format("StreamResponse - [ AxChart == null ]: blnRequestInProgress={0}, chart={1}", _RequestInProgress, GetCaptionText()));
				}

				// Every update is logged, including those from the branches above.
				Log4FenbeNor.LogInformation(string.Format("StreamResponse received web-params: {0}, RespCode={1}, ReqType={2}, Valid={3}, DataType={4}", Data, RespCode, ReqType, Valid, DataType));
			}
			catch (Exception e)
			{
				Log4FenbeNor.LogError(e.ToString());
			}
		}

		/// <summary>
		/// Turns a RATE reply or a streamed update into bars in Data. Every entry but the last is a
		/// row "yyyyMMdd,HHmmss,open,high,low,close" with prices scaled by _hostFactor; a streamed
		/// trade adds "trades,volume,value" and carries only its price, as close, so its open, high
		/// and low are the close. The last entry is the stream header ("exchange,product,symbol,...").
		/// The volume is the column of the chart's volume display type (Tag field 9), 0 for a row
		/// without it. Returns false when there is no row or a row can't be read.
		/// </summary>
		private bool FetchDataBase(ArrayList a_List)
		{
			bool blnRetValue = false;
			// Each call replaces the bars: Data holds only the rows of the latest reply or update.
			Data.Clear();
			try
			{
				// Volume is read from column intVolume, one past the number the preferences give
				// for Tag field 9. A number of 6 reads row[7]. A number below 0 makes intVolume 0
				// or less, and every bar gets volume 0.
				int intVolume = Preferences.GetVolumeDisplayTypeNumber(AxStockChartX.Tag.ToString().Split('|')[9]) + 1;
				// The loop stops before the last entry, which is the stream header and not a bar.
				for (int i = 0; i < a_List.Count - 1; i++)
				{
					string[] row = a_List[i].ToString().Split(',');
					DateTime dtTrade = Commons.GetTimestampForDateTimeString(row[0], row[1]);
					BarData bd = new BarData();
					// The bar's date and time go through the chart's own Julian conversion, to the
					// second.
					bd.jDate = AxStockChartX.ToJulianDate(dtTrade.Year, dtTrade.Month, dtTrade.Day, dtTrade.Hour, dtTrade.Minute, dtTrade.Second);
					// Prices arrive as scaled whole numbers: "12345" with a _hostFactor of 100
					// gives 123.45.
					bd.ClosePrice = double.Parse(row[5]) / _hostFactor;
					bd.OpenPrice = double.Parse(row[2]) / _hostFactor;
					bd.HighPrice = double.Parse(row[3]) / _hostFactor;
					bd.LowPrice = double.Parse(row[4]) / _hostFactor;
					// Only when open, high and low are all 0 does the row count as a bare trade; a
					// real bar with one zero field is kept as read.
					if (bd.OpenPrice == 0 && bd.HighPrice == 0 && bd.LowPrice == 0)
					{
						bd.OpenPrice = bd.HighPrice = bd.LowPrice = bd.ClosePrice;
					}
					// A row with too few columns for the volume index gets volume 0 instead of an
					// exception.
					bd.Volume = intVolume > 0 && row.Length > intVolume ? double.Parse(row[intVolume]) : 0;
					Data.Add(bd);
				}
				// The header is kept in strStreamHeadder.
				strStreamHeadder = a_List[a_List.Count - 1].ToString();
				blnRetValue = Data.Count > 0;
				// Once any fetch has returned bars, _IsDataBaseFetched stays true; a later failed
				// fetch does not lower it.
				_IsDataBaseFetched |= blnRetValue;
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(string.Format("FetchDataBase! {0}", ex.Message + ex.StackTrace));
				blnRetValue = false;
			}
			return blnRetValue;
		}

		/// <summary>
		/// Plots the bars in Data. The first load builds the chart: its series, named after the
		/// symbol (Tag field 3), are the price series ".open", ".high", ".low" and ".close" (only the
		/// one of the price line, Tag field 13, when it is 1 to 4) of the series type in Tag field 11
		/// on the price panel, and the volume series of Tag field 9 on a panel of its own. A streamed
		/// update (blnStreaming) appends its bars to those series. blnFitWholeChart shows all the bars
		/// afterwards. The chart is touched on its own thread.
		/// </summary>
		private void LoadChartData(AxSTOCKCHARTXLib.AxStockChartX AxChart, bool blnStreaming, bool blnFitWholeChart)
		{
			// Every chart call below must run on the chart's thread, so a call from another thread
			// re-enters this method through Invoke and returns.
			if (AxChart.InvokeRequired)
			{
				AxChart.Invoke((MethodInvoker)delegate { LoadChartData(AxChart, blnStreaming, blnFitWholeChart); });
				return;
			}

			string[] tagInfo = AxChart.Tag.ToString().Split('|');
			string[] strPriceSeries = { ".open", ".high", ".low", ".close" };
			string strVolume = "." + tagInfo[9].ToLower();
			// int.Parse throws on a non-numeric Tag field 13; the exception goes to the caller's
			// catch.
			int intPriceLine = int.Parse(tagInfo[13]);
			if (!blnStreaming)
			{
				// The first load clears every series before building new ones, so a reload does
				// not add bars twice.
				AxChart.RemoveAllSeries();
				AxChart.Symbol = tagInfo[3];
				STOCKCHARTXLib.SeriesType seriesType = (STOCKCHARTXLib.SeriesType)Enum.Parse(typeof(STOCKCHARTXLib.SeriesType), tagInfo[11]);
				for (int i = 0; i < strPriceSeries.Length; i++)
				{
					// A price line of 0, or any value outside 1 to 4, adds all four price series.
					// A value of 4 adds only ".close", and 1 adds only ".open".
					if (intPriceLine < 1 || intPriceLine > 4 || intPriceLine == i + 1)
					{
						AxChart.AddSeries(AxChart.Symbol + strPriceSeries[i], seriesType, 0);
					}
				}
				// The volume series gets a new panel from AddChartPanel; the price series share
				// panel 0.
				AxChart.AddSeries(AxChart.Symbol + strVolume, STOCKCHARTXLib.SeriesType.stVolumeChart, AxChart.AddChartPanel());
			}

			foreach (BarData bd in Data)
			{
				// The price order matches strPriceSeries, so index i pairs each price with its
				// series name. The same price-line test as above decides which series get values.
				double[] dblPrices = { bd.OpenPrice, bd.HighPrice, bd.LowPrice, bd.ClosePrice };
				for (int i = 0; i < strPriceSeries.Length; i++)
				{
					if (intPriceLine < 1 || intPriceLine > 4 || intPriceLine == i + 1)
					{
						AxChart.AppendValue(AxChart.Symbol + strPriceSeries[i], bd.jDate, dblPrices[i]);
					}
				}
				AxChart.AppendValue(AxChart.Symbol + strVolume, bd.jDate, bd.Volume);
			}
			// currentBar is one past the record count after loading: 500 records give 501.
			currentBar = AxChart.RecordCount + 1;
			AxChart.IgnoreSeriesLengthErrors = true;
			if (blnFitWholeChart)
			{
				// Only the callers that ask for it fit every bar into the view; the loads in this
				// file pass false.
				AxChart.ResetZoom();
			}
			AxChart.Update();
		}

		/// <summary>
		/// Refreshes the legend after streamed bars, on the control's own thread.
		/// </summary>
		private void UpdateLegendValue()
		{
			if (this.InvokeRequired)
			{
				// Re-enters itself through Invoke on the control's thread; UpdateLegendBox is then
				// called only on that thread.
				this.Invoke(new DoUpdateLegendValue(UpdateLegendValue));
			}
			else
			{
				UpdateLegendBox();
			}
		}

		/// <summary>
		/// The chart's symbol and exchange, as message titles and log lines name it; the caption
		/// property when the Tag holds neither.
		/// </summary>
		private string GetCaptionText()
		{
			try
			{
				// Tag field 1 is passed to ExtractChartTagText. Any exception, such as a null
				// chart or a null Tag, falls back to _caption.
				return StreamCharting.ExtractChartTagText(AxStockChartX.Tag.ToString(), 1);
			}
			catch
			{
				return _caption;
			}
		}
	}
}
