/*
 * Keeps the market-watch layout and theme settings in XML files and serves helpers for grids, key
 * input, cross-thread calls and investor selection. Save methods move the old file to a ".bck"
 * backup, serialize, and put the backup back if writing fails. Load methods replace the shared
 * static value only after a whole file deserializes. Trade and market-info change events reach
 * subscribers only for symbols in m_ObjInsrumentMaster. Investors seen before are kept one per
 * line in an INVCACHE.dat file in the active workspace folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Dapfor.Net.Ui;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Utilities;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.CacheManager
{
    public static partial class CacheManager
    {
        public static string GetDefaultWSLayoutPath
        {
            // Ends with a backslash so a bare file name can be appended directly, as
            // GetLayoutFileName does.
            get { return Application.StartupPath + "\\CFG\\Workspace\\Default\\Layouts\\" + ActiveWSName + "\\"; }
        }

        /// <summary>
        /// Looks in the active workspace's layout folder first, then in the default workspace
        /// folder for the same workspace name. If neither has the file, it falls back to CFG\Layout
        /// under the startup folder. That last path is returned without checking that it exists, so
        /// callers may still get a missing file.
        /// </summary>
        public static string GetLayoutFileName(string FileName)
        {
            string sFilePath = string.Empty;

            if (File.Exists(GetActiveWSLayoutPath + FileName))
            {
                sFilePath = GetActiveWSLayoutPath + FileName;
            }
            else if (File.Exists(GetDefaultWSLayoutPath + FileName))
            {
                sFilePath = GetDefaultWSLayoutPath + FileName;
            }
            else
            {
                sFilePath = Application.StartupPath + "\\CFG\\Layout\\" + FileName;
            }

            return sFilePath;
        }

        public static void SaveMarketWatchDetails(string FileName)
        {
            // For "C:\a\mw.xml" the backup is "C:\a\mw.bck". Any older backup of that name is
            // deleted first so that File.Move can succeed.
            string FileNameBackup = Path.ChangeExtension(FileName, ".bck");
            FileStream objFile = null;

            try
            {
                if (File.Exists(FileName))
                {
                    if (File.Exists(FileNameBackup))
                    {
                        File.Delete(FileNameBackup);
                    }

                    // The current file is moved away rather than copied. This means the FileStream
                    // below opens a new file, and OpenOrCreate does not truncate, so an older,
                    // longer file would otherwise keep trailing bytes after the new XML.
                    File.Move(FileName, FileNameBackup);
                }

                string FilePath = Path.GetDirectoryName(FileName).ToString();
                // GetDirectoryName gives an empty string for a bare file name, and this check
                // skips creating a folder in that case.
                if (!string.IsNullOrEmpty(FilePath) && !Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }

                // The serializer is built from the runtime type of the current
                // _marketWatchDetails, so the field must be non-null here. A null reaches the
                // catch below.
                XmlSerializer objFormatterSerialize = new XmlSerializer(_marketWatchDetails.GetType());

                using (objFile = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    objFormatterSerialize.Serialize(objFile, _marketWatchDetails);
                    objFile.Flush();
                    objFile.Close();
                    objFile.Dispose();
                }
                

            }
            catch (Exception err)
            {
                // Any partly written file is removed, and the backup from before this call is
                // copied back into its place.
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }

                if (File.Exists(FileNameBackup))
                {
                    File.Copy(FileNameBackup, FileName, true);
                }
                Log4FenbeNor.LogError(err.ToString());
            }
            finally
            {
                // Runs after both success and failure, so the ".bck" file never outlives this
                // call.
                if (File.Exists(FileNameBackup))
                {
                    File.Delete(FileNameBackup);
                }

            }

        }

        /// <summary>
        /// A missing file leaves _marketWatchDetails as it was. A read or parse failure is logged
        /// and also leaves it unchanged, because the field is assigned only after Deserialize
        /// returns.
        /// </summary>
        public static void LoadMarketWatchDetails(string FileName)
        {
            FileStream objFile = null;
            try
            {
                if (!File.Exists(FileName))
                {
                    return;
                }

                // The deserialized type is taken from the value already loaded, so
                // _marketWatchDetails needs an instance before the first load.
                XmlSerializer objFormatter = new XmlSerializer(_marketWatchDetails.GetType());

                using (objFile = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    _marketWatchDetails = (SerializableDictionary<string, SerializableDictionary<string, MarketwatchDetails>>)objFormatter.Deserialize(objFile);
                    objFile.Flush();
                    objFile.Close();
                    objFile.Dispose();
                }

            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Custom paint for child column headers (Level above 0). It lets the grid paint the header
        /// normally, then writes the sum of that column over the lower half of the header.
        /// Top-level headers return at once and keep the grid's own painting.
        /// </summary>
        public static void gridPaintColumnCaption(object sender, PaintColumnCaptionEventArgs e, Grid grid)
        {
            if (e.Column.Header.Level <= 0) return;

            // Handled is set so that the grid does not paint the caption again over the total
            // drawn below.
            e.PaintAll();
            e.Handled = true;

            // Find upper total rectangle; first something, then align
            Rectangle rectTotal = e.VirtualBounds;
            // Keeps the lower half of the header. For VirtualBounds Y=10, Height=20 the total is
            // drawn in Y=20, Height=10.
            rectTotal.Y += rectTotal.Height / 2;
            rectTotal.Height /= 2;

            Row rowHit, rowTotal;
            // Find row belonging to column; unfortunatly, no method for Column.Cells on columns in child headers yet ..
            Grid.GridHitTests grdhti = grid.HitTests;
            // Hit-tests just below the bottom-left corner of the visible header to find a data row
            // under this child header.
            rowHit = grdhti.RowTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
            // .. but it's easy to get parent totaling row, sum is always child of parent
            rowTotal = rowHit != null ? rowHit.Parent : null;

            // Construct a valid row being header group
            if (rowTotal != null)
            {
                // Do the sum
                int intSum = 0;
                foreach (Row rowChild in rowTotal.Children)
                {
                    // Only children docked Full are added. The cell value is unboxed straight to
                    // int, so each such cell must hold a boxed int, or the cast throws out of this
                    // handler.
                    if (rowChild.Dock.Equals(RowDockStyle.Full)) // Part of sum?
                        intSum += (int)rowChild[e.Column.Id].Value;    // Sum the column value
                }
                // Do the painting
                StringFormat stringformat = new StringFormat();
                // A new font is created on every paint and released in the finally block together
                // with the StringFormat.
                Font Font8BoldItalic = new Font("Arial", 8, FontStyle.Bold | FontStyle.Italic);
                try
                {
                    stringformat.Alignment = StringAlignment.Center;
                    stringformat.FormatFlags = StringFormatFlags.NoWrap;
                    e.Graphics.DrawString(string.Format("{0}", intSum), Font8BoldItalic, Brushes.DarkGreen, rectTotal, stringformat);
                }
                finally
                {
                    if (stringformat != null)
                    {
                        stringformat.Dispose();
                    }
                    Font8BoldItalic.Dispose();
                }

            }
        }

        /// <summary>
        /// The GridRowEventArgs is not read. Only the first header's columns are resized, and only
        /// while the grid is visible.
        /// </summary>
        public static void ColumndAutoAdjust(TxGrid grdItem, GridRowEventArgs e)
        {
            if (grdItem.Visible)
            {
                foreach (Column column in grdItem.Headers[0].Columns)
                {
                    column.Adjust(true, true);
                }
            }

            if (grdItem.Rows.Count > 0)
            {
                // The selection is copied into a list only to count it. When rows exist but none
                // is selected, the first row is selected and scrolled into view.
                List<Row> selectedRows = new List<Row>(grdItem.Selection);
                if (selectedRows.Count <= 0)
                {
                    grdItem.Rows[0].Selected = true;
                    grdItem.Rows[0].EnsureVisible();
                }

                selectedRows = null;

            }

        }

        /// <summary>
        /// Returns false for null and DateTime. It returns true for the listed numeric types and
        /// also for Boolean. Anything else counts as numeric only if its text parses as a double in
        /// the current culture, so "1,5" and "1.5" can differ between cultures.
        /// </summary>
        public static bool IsNumeric(Object Expression)
        {
            if (Expression == null || Expression is DateTime)
                return false;

            if (Expression is Int16 || Expression is Int32 || Expression is Int64 || Expression is Decimal || Expression is Single || Expression is Double || Expression is Boolean)
                return true;

            try
            {
                if (Expression is string)
                    Double.Parse(Expression as string);
                else
                    Double.Parse(Expression.ToString());
                return true;
            }
            catch { } // just dismiss errors but return false
            return false;
        }

        /// <summary>
        /// A key-press filter that accepts letters, digits, Backspace and Enter. Every other
        /// character, including space and punctuation, is rejected.
        /// </summary>
        public static bool IsAphaNumeric(char KeyChar)
        {
            if (!Char.IsLetter(KeyChar) && !Char.IsNumber(KeyChar) && KeyChar != (char)Keys.Back && KeyChar != (char)Keys.Enter)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Accepts Backspace, Enter and any character Char.IsNumber accepts, so Unicode numerals
        /// pass but a decimal point or minus sign does not.
        /// </summary>
        public static bool IsNumeric(char KeyChar)
        {
            if (KeyChar == (char)Keys.Back || KeyChar == (char)Keys.Enter)
            {
                return true;
            }

            if (char.IsNumber(KeyChar) && !char.IsLetter(KeyChar))
                return true;

            return false;
        }
        /// <summary>
        /// Parses with the current culture. Null, empty or unparsable text raises an exception
        /// inside double.Parse, which the catch turns into false.
        /// </summary>
        public static bool IsNumber(string Value)
        {
            bool IsNumericFlag = false;

            try
            {
                double obj = double.Parse(Value);
                IsNumericFlag = true;
            }
            catch
            {

                IsNumericFlag = false;
            }

            return IsNumericFlag;
        }

        public static void ApplyProductBasedMenu()
        {
            try
            {
                // Does nothing when no UI manager is set, and logs any error the menu rebuild
                // raises.
                if (_uIManager != null)
                {
                    _uIManager.ApplyProductBasedMenu();
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Re-posts itself to the control's thread when called from another thread. With
        /// forceSynchronous the caller blocks through Invoke; otherwise BeginInvoke queues the call
        /// and returns at once. On the owning thread Method runs directly, unless the control is
        /// disposed. Every exception, including one from Method, is swallowed here.
        /// </summary>
        public static void CrossThread(Control control, MethodInvoker Method, bool forceSynchronous)
        {
            try
            {
                if (control.InvokeRequired)
                {
                    if (forceSynchronous)
                        control.Invoke(new Action(() => CrossThread(control, Method, forceSynchronous)));
                    else
                        control.BeginInvoke(new Action(() => CrossThread(control, Method, forceSynchronous)));
                }
                else
                {
                    if (control.IsDisposed)
                    {
                        throw new ObjectDisposedException("Control is already disposed.");
                    }

                    Method();
                }
            }
            catch
            {
                //Do nothing here
            }
        }

        #region Investor Control based Methods
        /// <summary>
        /// When not logged in as an investor and the office code is to be retained, a stub investor
        /// holding that code is added to both InvestorDetails and its binding list if missing, so
        /// the combo has a matching item. The second block runs afterwards, so a retained account
        /// code overrides the office code. With neither flag set the combo and RetainedUser are
        /// cleared.
        /// </summary>
        public static void ProcessRetainInvesterCode(InvestorCombo Combo)
        {
            try
            {
                if (!IsInvestor && ApplicationSettings.RetainInformation.RetainOfficeCode)
                {
                    // An office code that was never stored defaults to the user's office ID.
                    if (ApplicationSettings.RetainInformation.OfficeCode == null)
                        ApplicationSettings.RetainInformation.OfficeCode = UserContext.OfficeID;

                    if (ApplicationSettings.RetainInformation.OfficeCode != null)
                    {

                        EQInvesterDetails Obj = new EQInvesterDetails();

                        Obj.UserCode = ApplicationSettings.RetainInformation.OfficeCode.Trim();

                        // The key is the trimmed code, but EditValue below is set to the untrimmed
                        // setting.
                        if (!InvestorDetails.ContainsKey(Obj.UserCode))
                        {
                            InvestorDetails.Add(Obj.UserCode, Obj);
                            InvestorDetailsBinding.Add(Obj);
                        }
                        Combo.EditValue = ApplicationSettings.RetainInformation.OfficeCode;


                    }
                }

                if (!IsInvestor)
                {
                    if (ApplicationSettings.RetainInformation.RetainAccountCode)
                    {
                        Combo.EditValue = RetainedUser.UserCode;
                    }
                    else if (!ApplicationSettings.RetainInformation.RetainOfficeCode)
                    {
                        Combo.EditValue = null;
                        RetainedUser.UserCode = string.Empty;
                        Combo.ResetText();
                        Combo.Properties.View.ClearSelection();
                    }
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Reads the UserID property through reflection and returns its text. It returns an empty
        /// string when the investor is null, and also when the property value is null, since the
        /// ToString call then fails and the error is logged.
        /// </summary>
        public static string GetDisplayValue(EQInvesterDetails ObjInv)
        {
            string Value = string.Empty;
            PropertyInfo propInfo = null;

            try
            {
                if (ObjInv != null)
                {
                    object propValue = null;
                    object[] propParam = new object[] { };

                    if (ApplicationSettings.SearchByNameOrID)
                        propInfo = ObjInv.GetType().GetProperty("UserID");
                    else
                        propInfo = ObjInv.GetType().GetProperty("UserID");

                    if (propInfo != null)
                    {
                        propValue = propInfo.GetValue(ObjInv, propParam);
                        Value = propValue.ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }

            return Value;
        }

        /// <summary>
        /// Shows an investor's display value (GetDisplayValue) in the label beside an investor box,
        /// on the label's thread. A value longer than 50 characters is cut to 50 with "..." and
        /// shown whole as the tooltip; with no investor, or an empty box, the label is cleared.
        /// </summary>
        public static void SetInvestorName(InvestorCombo Combo, FenbeNor.BaseControls.Controls.Label InvestorName, EQInvesterDetails Investor)
        {
            try
            {
                // The name is worked out on the calling thread; only the label update is
                // marshalled. For a 60-character name the label gets the first 50 characters plus
                // "...", 53 in all.
                string name = (Investor == null || Combo.Text == null || Combo.Text.Trim().Length == 0) ? string.Empty : GetDisplayValue(Investor);
                MethodInvoker show = delegate
                {
                    InvestorName.Text = name.Length > 50 ? string.Format("{0}...", name.Substring(0, 50)) : name;
                    InvestorName.ToolTip = name.Length > 50 ? name : null;
                };
                // Invoke is synchronous, so the label is updated before this method returns.
                if (InvestorName.InvokeRequired)
                    InvestorName.Invoke(show);
                else
                    show();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// The handler is removed before it is added. Calling this again for the same item
        /// therefore still leaves a single subscription, and no trade change is forwarded twice.
        /// </summary>
        public static void SubscribeTradeInfo(TradeInfo Item)
        {
            try
            {
                if (Item != null)
                {
                    Item.PropertyChanged -= TradeItem_PropertyChanged;
                    Item.PropertyChanged += TradeItem_PropertyChanged;
                }

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Holds the instrument currently shown in the BBO depth view; it is a plain get/set over
        /// sActiveInstrumentInBBODepth.
        /// </summary>
        public static string ActiveInstrumentInBBODepth { get { return sActiveInstrumentInBBODepth; } set { sActiveInstrumentInBBODepth = value; } }

        public static void SubscribeDayTradeInfo(DayTradeInfo objDayTradeInfo)
        {
            try
            {
                if (objDayTradeInfo != null)
                {
                    // Raised with an empty property name, which by PropertyChanged convention
                    // means all properties changed. If DayTradeInfoEvent is null, the exception is caught and
                    // logged.
                    DayTradeInfoEvent.Invoke(objDayTradeInfo, new PropertyChangedEventArgs(""));
                }

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Forwards a day-trade change to DayTradeInfoEvent only when the sender is a DayTradeInfo
        /// whose symbol is in the instrument master.
        /// </summary>
        private static void objDayTradeInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (sender != null && DayTradeInfoEvent != null)
                {
                    DayTradeInfo objItem = sender as DayTradeInfo;

                    if (objItem != null && m_ObjInsrumentMaster.ContainsKey(objItem.UniqueSymbol))
                    {
                        DayTradeInfoEvent.Invoke(sender, e);
                    }

                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Same remove-then-add pattern as SubscribeTradeInfo, so repeated calls keep one handler
        /// per MarketInfo.
        /// </summary>
        public static void SubscribeInstrumentInfo(MarketInfo Item)
        {
            try
            {
                if (Item != null)
                {
                    Item.PropertyChanged -= MarketInfo_PropertyChanged;
                    Item.PropertyChanged += MarketInfo_PropertyChanged;
                }

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Drops changes for symbols missing from the instrument master; others reach
        /// MarketInfoEvent with the original arguments.
        /// </summary>
        private static void MarketInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (sender != null && MarketInfoEvent != null)
                {
                    MarketInfo objItem = sender as MarketInfo;

                    if (objItem != null && m_ObjInsrumentMaster.ContainsKey(objItem.UniqueSymbol))
                    {
                        MarketInfoEvent.Invoke(sender, e);
                    }

                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// All trade notifications are handled one at a time under _tradeItemLocker. Only
        /// MarketLastTradeTime changes take effect.
        /// </summary>
        private static void TradeItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            TradeInfo objItem;

            try
            {
                lock (_tradeItemLocker)
                {
                    if (sender != null)
                    {
                        objItem = sender as TradeInfo;
                        // Forwarded only when the instrument's market data asks for trade fragment
                        // notifications. The short-circuit order keeps the dictionary lookup from
                        // running for symbols that are absent.
                        if (TradeInfoEvent != null && e.PropertyName == "MarketLastTradeTime" && m_ObjInsrumentMaster.ContainsKey(objItem.UniqueSymbol) && m_ObjInsrumentMaster[objItem.UniqueSymbol].MarketItemData.IsTradeFragmentNotification)
                            TradeInfoEvent.Invoke(sender, e);

                        // When the price graph is loaded from a file, each subscribed trade with
                        // non-zero price and quantity is appended through LogGraphData. The nested
                        // _fileLock keeps those writes from running concurrently.
                        if (_priceGraphInitialDataSource == "FILE" && e.PropertyName == "MarketLastTradeTime" && objItem.IsSubscribed && objItem.MarketTradePrice != 0 && objItem.MarketTradeQty != 0)
                        { lock (_fileLock) { objItem.LogGraphData(); } }
                    }


                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }

        }

        /// <summary>
        /// Uses the same backup, write and restore sequence as SaveMarketWatchDetails, but for a
        /// theme wrapper passed in by the caller.
        /// </summary>
        public static void SaveMarketwatchTheme(string FileName, MarketWatchThemeWrapper Item)
        {
            string FileNameBackup = Path.ChangeExtension(FileName, ".bck");
            FileStream objFile = null;

            try
            {
                if (File.Exists(FileName))
                {
                    if (File.Exists(FileNameBackup))
                    {
                        File.Delete(FileNameBackup);
                    }

                    File.Move(FileName, FileNameBackup);
                }


                string FilePath = Path.GetDirectoryName(FileName).ToString();
                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }

                XmlSerializer objFormatterSerialize = new XmlSerializer(typeof(MarketWatchThemeWrapper));

                using (objFile = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    objFormatterSerialize.Serialize(objFile, Item);
                    objFile.Flush();
                    objFile.Close();
                    objFile.Dispose();
                }

            }
            catch (Exception err)
            {
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }

                if (File.Exists(FileNameBackup))
                {
                    File.Copy(FileNameBackup, FileName, true);
                }
                Log4FenbeNor.LogError(err.ToString());
            }
            finally
            {
                if (File.Exists(FileNameBackup))
                {
                    File.Delete(FileNameBackup);
                }

            }


        }

        /// <summary>
        /// Replaces MarketWatchThemes only after a full deserialize. A missing file or a failed
        /// read keeps the themes already loaded.
        /// </summary>
        public static void LoadMarketWatchTheme(string FileName)
        {
            FileStream objFile = null;
            try
            {
                if (!File.Exists(FileName))
                {
                    return;
                }

                XmlSerializer objFormatter = new XmlSerializer(typeof(MarketWatchThemeWrapper));

                using (objFile = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    MarketWatchThemes = (MarketWatchThemeWrapper)objFormatter.Deserialize(objFile);
                    objFile.Flush();
                    objFile.Close();
                    objFile.Dispose();
                }

            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Same as LoadMarketWatchTheme but fills OtherMarketWatchThemes, so the two theme sets
        /// load separately.
        /// </summary>
        public static void LoadOtherMarketWatchTheme(string FileName)
        {
            FileStream objFile = null;
            try
            {
                if (!File.Exists(FileName))
                {
                    return;
                }

                XmlSerializer objFormatter = new XmlSerializer(typeof(MarketWatchThemeWrapper));

                using (objFile = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    OtherMarketWatchThemes = (MarketWatchThemeWrapper)objFormatter.Deserialize(objFile);
                    objFile.Flush();
                    objFile.Close();
                    objFile.Dispose();
                }

            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Discards the loaded themes and builds a new wrapper with three named themes. The second
        /// and third use identical settings. The result is then written over MarketWatchThemes.xml
        /// in the CFG\DataSource folder.
        /// </summary>
        public static void RestoreDefaultMarketwatchThemes()
        {
            try
            {
                FenbeNor.ObjectFactory.DB_Layers.MarketWatchTheme objTheme = new FenbeNor.ObjectFactory.DB_Layers.MarketWatchTheme();

                MarketWatchThemes = new MarketWatchThemeWrapper();

                // FromWin32 reads each integer as a Win32 COLORREF value.
                objTheme.DownTrendColor = ColorTranslator.FromWin32(255);
                objTheme.DownTrendForecolor = ColorTranslator.FromWin32(16777215);
                objTheme.GridBackColor = ColorTranslator.FromWin32(986895);
                objTheme.GridFirstColumnColor = ColorTranslator.FromWin32(0);
                objTheme.GridFirstColumnTextColor = ColorTranslator.FromWin32(16777215);
                objTheme.GridFont = new Font("Arial", (Single)8, FontStyle.Bold);
                objTheme.GridHeaderBackColor = ColorTranslator.FromWin32(12632256);
                objTheme.GridHeaderFont = new Font("Arial", (Single)8, FontStyle.Bold);
                objTheme.GridHighLightColor = ColorTranslator.FromWin32(8388608);
                objTheme.GridHighLightTextColor = ColorTranslator.FromWin32(16776960);
                objTheme.GridLineColor = ColorTranslator.FromWin32(6908265);
                objTheme.UpTrendColor = ColorTranslator.FromWin32(16711680);
                objTheme.UpTrendForecolor = ColorTranslator.FromWin32(16777215);
                objTheme.GridHeaderForeColor = ColorTranslator.FromWin32(0);
                objTheme.GridForeColor = ColorTranslator.FromWin32(16777215);

                MarketWatchThemes.ThemeMaster.Add("Intellect Classic", objTheme);

                objTheme = new FenbeNor.ObjectFactory.DB_Layers.MarketWatchTheme();

                objTheme.DownTrendColor = ColorTranslator.FromWin32(255);
                objTheme.DownTrendForecolor = ColorTranslator.FromWin32(16777215);
                objTheme.GridBackColor = ColorTranslator.FromWin32(128);
                objTheme.GridFirstColumnColor = ColorTranslator.FromWin32(8388608);
                objTheme.GridFirstColumnTextColor = ColorTranslator.FromWin32(16777215);
                objTheme.GridFont = new Font("Arial", (Single)8, FontStyle.Bold);
                objTheme.GridHeaderBackColor = ColorTranslator.FromWin32(128);
                objTheme.GridHeaderFont = new Font("Arial", (Single)8, FontStyle.Bold);
                objTheme.GridHighLightColor = ColorTranslator.FromWin32(4194304);
                objTheme.GridHighLightTextColor = ColorTranslator.FromWin32(16777215);
                objTheme.GridLineColor = ColorTranslator.FromWin32(12632256);
                objTheme.UpTrendColor = ColorTranslator.FromWin32(32768);
                objTheme.UpTrendForecolor = ColorTranslator.FromWin32(16777215);
                objTheme.GridHeaderForeColor = ColorTranslator.FromWin32(16777215);
                objTheme.GridForeColor = ColorTranslator.FromWin32(12632256);

                MarketWatchThemes.ThemeMaster.Add("RED MEETS BLUE", objTheme);

                objTheme = new FenbeNor.ObjectFactory.DB_Layers.MarketWatchTheme();

                objTheme.DownTrendColor = ColorTranslator.FromWin32(255);
                objTheme.DownTrendForecolor = ColorTranslator.FromWin32(16777215);
                objTheme.GridBackColor = ColorTranslator.FromWin32(128);
                objTheme.GridFirstColumnColor = ColorTranslator.FromWin32(8388608);
                objTheme.GridFirstColumnTextColor = ColorTranslator.FromWin32(16777215);
                objTheme.GridFont = new Font("Arial", (Single)8, FontStyle.Bold);
                objTheme.GridHeaderBackColor = ColorTranslator.FromWin32(128);
                objTheme.GridHeaderFont = new Font("Arial", (Single)8, FontStyle.Bold);
                objTheme.GridHighLightColor = ColorTranslator.FromWin32(4194304);
                objTheme.GridHighLightTextColor = ColorTranslator.FromWin32(16777215);
                objTheme.GridLineColor = ColorTranslator.FromWin32(12632256);
                objTheme.UpTrendColor = ColorTranslator.FromWin32(32768);
                objTheme.UpTrendForecolor = ColorTranslator.FromWin32(16777215);
                objTheme.GridHeaderForeColor = ColorTranslator.FromWin32(16777215);
                objTheme.GridForeColor = ColorTranslator.FromWin32(12632256);

                MarketWatchThemes.ThemeMaster.Add("NEW THEME", objTheme);

                // Saving goes through SaveMarketwatchTheme, so a failed write restores the
                // previous file.
                SaveMarketwatchTheme(Application.StartupPath + "\\CFG\\DataSource\\\\MarketWatchThemes.xml", MarketWatchThemes);

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }

        }

        /// <summary>
        /// Scans INVCACHE.dat line by line, taking the first pipe-separated field as the user code.
        /// It compares that field case-insensitively with Obj.UserCode and stops at the first
        /// match. A missing folder or an empty code returns false at once. A missing file throws
        /// inside the try, so it is logged and false is returned.
        /// </summary>
        private static bool IsInvestorFoundInTheCacheFile(EQInvesterDetails Obj)
        {
            bool IsFound = false;

            try
            {


                string strPath = null;
                string[] strValues = null;

                strPath = GetActiveWSPath;

                if (!Directory.Exists(strPath))
                {
                    return false;
                }

                if (string.IsNullOrEmpty(Obj.UserCode))
                {
                    return false;
                }

                strPath += "INVCACHE.dat";

                string line;

                // FileShare.ReadWrite lets the file stay open for appending elsewhere while it is
                // read.
                using (FileStream objPickFile = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader file = new StreamReader(objPickFile))
                {
                    while ((line = file.ReadLine()) != null)
                    {
                        strValues = line.Split('|');

                        if ((strValues.Length) > 0 && !string.IsNullOrEmpty(strValues[0]) && (strValues[0].ToLower() == Obj.UserCode.ToLower()))
                        {
                            IsFound = true;
                            break;
                        }
                    }

                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }

            return IsFound;
        }

        public static void InsertInvestorCache(EQInvesterDetails Obj)
        {
            try
            {
                string strPath = null;
                string strLine = null;

                // Builds five pipe-separated fields with the last ones empty. UserCode "A1" and
                // UserID "X" give "A1|X|||".
                strLine = Obj.UserCode + "|" + Obj.UserID + "|" + string.Empty + "|" + string.Empty + "|";

                strPath = GetActiveWSPath;

                // Duplicates are detected by user code only, so an investor already in the file is
                // not appended again even if its ID differs.
                if (!IsInvestorFoundInTheCacheFile(Obj))
                {
                    if (!Directory.Exists(strPath))
                    {
                        Directory.CreateDirectory(strPath);
                    }

                    // The true argument opens the file for appending, and creates it if it is
                    // missing.
                    using (StreamWriter outputFile = new StreamWriter(strPath + "INVCACHE.dat", true))
                    {
                        outputFile.WriteLine(strLine);
                        outputFile.Flush();
                        outputFile.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }


        }

        /// <summary>
        /// Deletes only the cache file; in-memory lists stay as they are. The information message
        /// is logged even when there was no file.
        /// </summary>
        public static void ClearInvestorCacheFile()
        {


            try
            {
                string strPath = null;

                strPath = GetActiveWSPath + "INVCACHE.dat";

                if (File.Exists(strPath))
                {
                    File.Delete(strPath);
                }

                Log4FenbeNor.LogInformation("Local Investor cached list cleared");



            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }


        }

        /// <summary>
        /// Clears the cached binding list and points m_ObjInvCacheddetails at a new empty
        /// dictionary, then deletes the file. Code still holding the old dictionary reference keeps
        /// its old contents.
        /// </summary>
        public static void ClearInvestorCacheLocal()
        {


            try
            {
                InvestorDetailsCachedBinding.Clear();


                m_ObjInvCacheddetails = new ThreadSafeDictionary<string, EQInvesterDetails>();


                string strPath = null;

                strPath = GetActiveWSPath + "INVCACHE.dat";

                if (File.Exists(strPath))
                {
                    File.Delete(strPath);
                }

                Log4FenbeNor.LogInformation("Local Investor cached list cleared");



            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }


        }

        /// <summary>
        /// A null parent falls back to UIManagerForm for both message boxes. The cache is cleared
        /// only after a Yes answer.
        /// </summary>
        public static void OnClearInvestorCacheClick(Control parent)
        {
            if (parent == null)
                parent = UIManagerForm;

            if (CacheManager.CustomMessageBox.Show(parent, "Do you want to clear the Investors list?", "Clear Investors list", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ClearInvestorCacheLocal();

                CacheManager.CustomMessageBox.Show(parent, "Clearing of cache will take effect after restart / re-login the application", "Clear Investors list", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Nothing is sent when ServerDataRecived has no subscriber.
        /// </summary>
        public static void NewInvestorRequest(string InvID, string Exchange = "CSE", string Product = "5")
        {
            // The product is the first product of the first configured exchange. The Product
            // argument is used when there is no exchange, no product list for it, or an empty
            // list. ExDestination likewise takes the first exchange's DisplayString, or the
            // Exchange argument when no exchange is configured.
            if (ServerDataRecived != null)
            {
                FenbeNor.ObjectFactory.Transactional.Orders objOrder = new FenbeNor.ObjectFactory.Transactional.Orders();
                objOrder.ClientID = InvID;
                if (CacheManager.Exchange.Count > 0)
                {
                    if (CacheManager.Product.ContainsKey(CacheManager.Exchange[0].DisplayString))
                    {
                        if (CacheManager.Product[CacheManager.Exchange[0].DisplayString].Count > 0)
                            objOrder.Product = CacheManager.Product[CacheManager.Exchange[0].DisplayString][0].APIValue;
                        else
                            objOrder.Product = Product;
                    }
                    else

                        objOrder.Product = Product;
                }
                else
                    objOrder.Product = Product;


                if (CacheManager.Exchange.Count > 0)
                    objOrder.ExDestination = CacheManager.Exchange[0].DisplayString;
                else
                    objOrder.ExDestination = Exchange;

                // The order is sent with this topic, and the topic is also passed as the second
                // argument to the handler.
                objOrder.APITopic = "USERNAMEREQUESTED";
                ServerDataRecived.Invoke(objOrder, objOrder.APITopic, null);

            }
        }

        /// <summary>
        /// A single shared instance avoids the repeated sequences that separate Random objects
        /// seeded close together can give. Because System.Random is not thread-safe, each use locks
        /// on it.
        /// </summary>
        private static readonly Random m_RandomKey = new Random();

        /// <summary>
        /// A key of Length random upper-case letters and digits, such as "AB12CD", that makes a
        /// client order code unique (the strategy order preview puts it after the strategy ID).
        /// </summary>
        public static string GenerateRandomKey(int Length)
        {
            const string Chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            // A Length of 0 returns an empty string; a negative Length makes this array allocation
            // throw.
            char[] key = new char[Length];
            lock (m_RandomKey)
            {
                for (int i = 0; i < Length; i++)
                    key[i] = Chars[m_RandomKey.Next(Chars.Length)];
            }
            return new string(key);
        }

    }
}
