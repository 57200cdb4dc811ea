/*
 * Keeps the static cache's fonts, saved files and small text helpers in one place. Font setters
 * copy configured fonts into grid settings or the DevExpress default appearance. Load and save
 * pairs round-trip the message highlights, app state and restore template through XmlSerializer,
 * and almost every failure is either logged or silently dropped. The restore helpers share one
 * per-user path: Read fills _allTradeEndConfKey from the file, and Save writes it back with the
 * trade count. Dock panel geometry is kept per workspace in WSControlState, keyed by workspace and
 * then by upper-cased panel name, so Save must run before Load can find anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Text.RegularExpressions;
using Dapfor.Net.Data;

namespace FenbeNor.CacheManager
{
    using System.Globalization;
    using FenbeNor.ObjectFactory.MarketDetails;
    using FenbeNor.ObjectFactory.Transactional;

    public static partial class CacheManager
    {
        public static void SetBBODepthFont(string strFontName = null)
        {
            try
            {
                // CSE mode switches the four depth grids over to the BBO depth font; any lookup
                // failure leaves it off.
                bool bIsCSEModeActive = false;

                try
                {
                    if (Exchange != null && Exchange.Count >= 1)
                    {
                        // Single throws when no exchange or more than one exchange shows "CSE",
                        // and the catch below turns either case into false, so exactly one match
                        // is needed.
                        if (Exchange
                            .Where(e => e.DisplayString.Equals("CSE"))
                            .Select(e => true)
                            .Single())
                        {
                            bIsCSEModeActive = true;
                        }
                    }
                }
                catch (Exception Ex)
                {
                    bIsCSEModeActive = false;
                }

                // Only the two Depth entries are checked here, but all four entries are written
                // below.
                if (bIsCSEModeActive &&
                    GridSettingsMasterDB.SettingsMaster["Depth_Buy"] != null &&
                    GridSettingsMasterDB.SettingsMaster["Depth_Sell"] != null)
                {
                    var Depth_Buy = GridSettingsMasterDB.SettingsMaster["Depth_Buy"];
                    var Depth_Sell = GridSettingsMasterDB.SettingsMaster["Depth_Sell"];
                    var MWDepth_Buy = GridSettingsMasterDB.SettingsMaster["MWDepth_Buy"];
                    var MWDepth_Sell = GridSettingsMasterDB.SettingsMaster["MWDepth_Sell"];

                    Depth_Buy.GridFont = ApplicationSettings.BBODepthFont;
                    Depth_Sell.GridFont = ApplicationSettings.BBODepthFont;
                    MWDepth_Buy.GridFont = ApplicationSettings.BBODepthFont;
                    MWDepth_Sell.GridFont = ApplicationSettings.BBODepthFont;

                    Depth_Buy.GridHeaderFont = ApplicationSettings.BBODepthFont;
                    Depth_Sell.GridHeaderFont = ApplicationSettings.BBODepthFont;
                    MWDepth_Buy.GridHeaderFont = ApplicationSettings.BBODepthFont;
                    MWDepth_Sell.GridHeaderFont = ApplicationSettings.BBODepthFont;

                    // Persists the changed fonts straight away to the fixed grid settings file
                    // under the startup folder.
                    SaveGridSettingsMasterDB(Application.StartupPath + "\\CFG\\DataSource\\GridSettings.xml");
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Sets the DevExpress default font that new controls pick up; it reads ApplicationSettings
        /// rather than any control's current font.
        /// </summary>
        public static void SetApplicationFont(string fontName = null)
        {
            // Important to be read the actual font. 
            // Not the modified font in system from control.
            try
            {
                if (ActiveLanguage != null)
                {
                    if (ActiveLanguage.IsLanguageFontEnabled)
                    {
                        // Keeps the user's chosen size but swaps in the language's font family, so
                        // a size-12 application font with the language font on gives that family
                        // at 12.
                        var f = new Font(ActiveLanguage.LanguageFont.FontFamily, ApplicationSettings.ApplicationFont.Size);
                        AppearanceObject.DefaultFont = f;
                    }
                    else
                    {
                        AppearanceObject.DefaultFont = ApplicationSettings.ApplicationFont;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        #region Cache Load & Save...
        public static void SaveMsgTrendHighlightDB(String FileName)
        {
            try
            {
                // Creates the target folder first, because the FileStream below cannot create
                // missing directories.
                String fileDirectory = Path.GetDirectoryName(FileName).ToString();
                if (!String.IsNullOrEmpty(fileDirectory) && !Directory.Exists(fileDirectory))
                    Directory.CreateDirectory(fileDirectory);

                XmlSerializer formatter = new XmlSerializer(typeof(SerializableDictionary<String, TrendHighlight>));

                // FileMode.Create truncates an existing file, and FileShare.Read lets readers open
                // it while it is being written.
                using (FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        formatter.Serialize(writer, MsgCenterHighlight);
                        writer.Close();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A missing file leaves MsgCenterHighlight unchanged; a file that cannot be parsed is
        /// ignored by the empty catch.
        /// </summary>
        public static void LoadMsgTrendHighlightDB(String FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(SerializableDictionary<String, TrendHighlight>));
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        // The "as" cast yields null if the XML holds a different root type, and
                        // that null replaces the current dictionary.
                        MsgCenterHighlight = formatter.Deserialize(reader) as SerializableDictionary<String, TrendHighlight>;
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadMsgTrendHighlightDB...Deserialize");
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Recolours every highlight row whose Trend is exactly "BUY" or "SELL" (case-sensitive);
        /// rows with other trends keep their colour.
        /// </summary>
        public static void UpdateMsgTrendHighlightDB(Color BuyColor, Color SellColor, bool SaveToFile = false)
        {
            try
            {
                // The flag is raised for the length of the loop, so other code can tell that the
                // dictionary is being rewritten.
                IsSavingMsgCenterHighlight = true;
                foreach (TrendHighlight TrendHighlightRow in MsgCenterHighlight.Values)
                {
                    if (TrendHighlightRow.Trend == "BUY")
                        TrendHighlightRow.ForeColor = BuyColor;
                    if (TrendHighlightRow.Trend == "SELL")
                        TrendHighlightRow.ForeColor = SellColor;
                }
                IsSavingMsgCenterHighlight = false;

                // When asked, the result is saved into the active workspace folder as
                // MsgTrendHighlight.xml.
                if (SaveToFile)
                    SaveMsgTrendHighlightDB(GetActiveWSPath + "MsgTrendHighlight.xml");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern as SaveMsgTrendHighlightDB but for the AppState object; errors are
        /// swallowed, so callers get no sign of a failed write.
        /// </summary>
        public static void SaveAppStateDB(String FileName)
        {
            try
            {
                String fileDirectory = Path.GetDirectoryName(FileName).ToString();
                if (!String.IsNullOrEmpty(fileDirectory) && !Directory.Exists(fileDirectory))
                    Directory.CreateDirectory(fileDirectory);

                XmlSerializer formatter = new XmlSerializer(typeof(AppState));

                using (FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        formatter.Serialize(writer, AppState);
                        writer.Close();
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Replaces AppState only when the file exists; an unreadable file keeps the current state.
        /// </summary>
        public static void LoadAppStateDB(String FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(AppState));
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        AppState = formatter.Deserialize(reader) as AppState;
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadAppStateDB...Deserialize");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Records the float size, float location and caption of a floating dock panel for the
        /// active workspace; MDI documents and unnamed panels are skipped.
        /// </summary>
        public static void SaveWSControlState(Object sender)
        {
            try
            {
                if (WSControlState != null)
                {
                    DevExpress.XtraBars.Docking.DockPanel dp = sender as DevExpress.XtraBars.Docking.DockPanel;

                    if (dp != null && dp.Name != null && dp.IsMdiDocument == false && ActiveWSName != null)
                    {
                        // The panel name is upper-cased so save and load match regardless of case.
                        String ctrlName = dp.Name.ToUpper();
                        // Three cases follow: update an existing entry, add a panel to a known
                        // workspace, or create the workspace's dictionary with this first panel.
                        if (WSControlState.ContainsKey(ActiveWSName) == true)
                        {
                            if (WSControlState[ActiveWSName].ContainsKey(ctrlName) == true)
                            {
                                WSControlState[ActiveWSName][ctrlName].Text = dp.Text;
                                WSControlState[ActiveWSName][ctrlName].WindowState = FormWindowState.Normal;
                                // IsFloating is always true here, since MDI documents were
                                // filtered out above.
                                WSControlState[ActiveWSName][ctrlName].IsFloating = !dp.IsMdiDocument;
                                WSControlState[ActiveWSName][ctrlName].Width = dp.FloatSize.Width;
                                WSControlState[ActiveWSName][ctrlName].Height = dp.FloatSize.Height;
                                WSControlState[ActiveWSName][ctrlName].X = dp.FloatLocation.X;
                                WSControlState[ActiveWSName][ctrlName].Y = dp.FloatLocation.Y;
                            }
                            else
                            {
                                ControlState cs = new ControlState();
                                cs.Text = dp.Text;
                                cs.WindowState = FormWindowState.Normal;
                                cs.IsFloating = !dp.IsMdiDocument;
                                cs.Width = dp.FloatSize.Width;
                                cs.Height = dp.FloatSize.Height;
                                cs.X = dp.FloatLocation.X;
                                cs.Y = dp.FloatLocation.Y;
                                WSControlState[ActiveWSName].Add(ctrlName, cs);
                            }
                        }
                        else
                        {
                            ControlState cs = new ControlState();
                            cs.Text = dp.Text;
                            cs.WindowState = FormWindowState.Normal;
                            cs.IsFloating = !dp.IsMdiDocument;
                            cs.Width = dp.FloatSize.Width;
                            cs.Height = dp.FloatSize.Height;
                            cs.X = dp.FloatLocation.X;
                            cs.Y = dp.FloatLocation.Y;
                            Dictionary<String, ControlState> ctrlStateList = new Dictionary<string, ControlState>();
                            ctrlStateList.Add(ctrlName, cs);
                            WSControlState.Add(ActiveWSName, ctrlStateList);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Returns true only when a saved entry exists for this panel in the active workspace; only
        /// the float location is put back, not the saved size or caption.
        /// </summary>
        public static bool LoadWSControlState(Object sender)
        {
            bool bRes = false;
            try
            {
                if (WSControlState != null)
                {
                    DevExpress.XtraBars.Docking.DockPanel dp = sender as DevExpress.XtraBars.Docking.DockPanel;

                    if (dp != null && dp.Name != null && dp.IsMdiDocument == false && ActiveWSName != null)
                    {
                        String ctrlName = dp.Name.ToUpper();
                        if (WSControlState.ContainsKey(ActiveWSName) == true)
                        {
                            if (WSControlState[ActiveWSName].ContainsKey(ctrlName) == true)
                            {
                                Point pt = new Point(WSControlState[ActiveWSName][ctrlName].X, WSControlState[ActiveWSName][ctrlName].Y);
                                dp.FloatLocation = pt;

                                bRes = true;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return bRes;
        }

        /// <summary>
        /// Pads each string and joins them: a negative width right-aligns with PadLeft, a zero or
        /// positive width left-aligns with PadRight.
        /// </summary>
        public static string FormatText(string[] text, int[] pading)
        {
            string strRes = null;
            StringBuilder sb = new StringBuilder();
            try
            {
                // The arrays must match in length, or the error text is returned instead.
                if (text != null && pading != null && text.Length == pading.Length)
                {
                    // Works through the arrays in pairs, so an odd length makes the last pair read
                    // past the end; that exception is logged and null is returned.
                    for (int i = 0; i < text.Length; i += 2)
                    {
                        // Null entries are replaced in the caller's array itself, not in a copy.
                        if (text[i] == null)
                            text[i] = String.Empty;

                        if (text[i + 1] == null)
                            text[i + 1] = String.Empty;

                        if (pading[i] < 0)
                        {
                            // Example: text {"A","B"} with widths {-3,4} gives "  A" + "B   " = "
                            // AB   ".
                            sb.Append(text[i].PadLeft(-pading[i]));
                        }
                        else
                        {
                            sb.Append(text[i].PadRight(pading[i]));
                        }

                        if (pading[i + 1] < 0)
                        {
                            sb.Append(text[i + 1].PadLeft(-pading[i + 1]));
                        }
                        else
                        {
                            sb.Append(text[i + 1].PadRight(pading[i + 1]));
                        }
                    }
                    strRes = sb.ToString();
                }
                else
                {
                    strRes = "ERROR: Text.Length <> Pading.Length";
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            sb.Clear(); sb = null;
            return strRes;
        }

        #endregion
        /// <summary>
        /// Returns true when the string has at least one letter and at least one number character,
        /// or when it is null or empty; "A1" is true, "AB" and "12" are false.
        /// </summary>
        public static bool IsAlphaNumericString(string s)
        {
            Boolean isContainsNumber = false;
            Boolean isContainsAlphabet = false;
            Boolean result = false;

            if (string.IsNullOrEmpty(s))
                return true;

            // Each scan stops at its first hit, so at most two passes are made over the string.
            foreach (char c in s.ToCharArray())
            {
                if (char.IsLetter(c))
                {
                    isContainsAlphabet = true;
                    break;
                }
            }

            foreach (char c in s.ToCharArray())
            {
                if (char.IsNumber(c))
                {
                    isContainsNumber = true;
                    break;
                }
            }

            if (isContainsAlphabet && isContainsNumber != false)
                result = true;
            else
                result = false;

            return result;
        }

        /// <summary>
        /// Returns true when any character lies outside ASCII A–Z, a–z and 0–9, so "AB-1" or "é" is
        /// true; null or empty is false.
        /// </summary>
        public static bool IsSpecialCharInString(string s)
        {
            if (string.IsNullOrEmpty(s))
                return false;

            Regex r = new Regex("^[a-zA-Z0-9]*$");

            if (!r.IsMatch(s))
                return true;

            return false;
        }


        /// <summary>
        /// Builds a multi-line tooltip for an index in IndexCacheDict; an unknown key returns an
        /// empty string.
        /// </summary>
        public static string FormatIndexTip(string IndexKey)
        {
            string strRes = string.Empty;
            try
            {
                IndexStatDetailInfo indexInfo = null;
                if (IndexCacheDict.ContainsKey(IndexKey))
                {
                    indexInfo = IndexCacheDict[IndexKey];
                }

                if (indexInfo != null)
                {
                    StringBuilder sb = new StringBuilder();
                    // Turnover uses two decimals normally and four for currency indices; the other
                    // figures keep fixed formats.
                    string numericFormat = "#,#0.00";
                    if (indexInfo.IsCurrency)
                    {
                        numericFormat = "#,#0.0000";
                    }
                    // Labels are padded to 11 characters so the values line up in a column.
                    sb.AppendLine("Exch".PadRight(11) + indexInfo.ExDestinationDisplay);
                    // The server transaction time is converted to local time before it is shown as
                    // HH:mm:ss.
                    sb.AppendLine("Time".PadRight(11) + ConvertServerTimeToLocal(indexInfo.LastTransTime).ToString("HH:mm:ss"));
                    sb.AppendLine("%Change".PadRight(11) + indexInfo.NetChangePercentage.ToString("#,#0.00"));
                    sb.AppendLine("Trades".PadRight(11) + indexInfo.TotalTrades.ToString("#,#0"));
                    sb.AppendLine("Volume".PadRight(11) + indexInfo.TotalVolume.ToString("#,#0"));
                    sb.AppendLine("Turnover".PadRight(11) + indexInfo.TotalTurnover.ToString(numericFormat));
                    strRes = sb.ToString();
                    sb.Clear();
                    sb = null;
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return strRes;
        }

        /// <summary>
        /// Rebuilds the culture from the active language's BaseCultureName each call, falling back
        /// to the invariant culture.
        /// </summary>
        public static CultureInfo GetAppCulture()
        {
            try
            {
                if (m_ActiveLanguage != null && !String.IsNullOrEmpty(m_ActiveLanguage.BaseCultureName))
                {
                    // An unknown culture name makes the constructor throw; the catch then returns
                    // whatever _appCulture held before.
                    _appCulture = new CultureInfo(m_ActiveLanguage.BaseCultureName);
                }
                else
                {
                    _appCulture = CultureInfo.InvariantCulture;
                }
            }
            catch
            { }
            return _appCulture;
        }
        
        #region Last Known Restore

        /// <summary>
        /// Writes _restoreTemplate to the given file; unlike the other savers it does not create
        /// the folder, so a missing folder makes the write fail silently.
        /// </summary>
        public static void SaveToRestore(String FileName)
        {
            try
            {
                XmlSerializer formatter = new XmlSerializer(typeof(Restore));

                using (FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        formatter.Serialize(writer, _restoreTemplate);
                        writer.Close();
                    }
                }
            }
            catch {}
        }

        /// <summary>
        /// Replaces _restoreTemplate only when the file exists and parses; otherwise the previous
        /// template stays.
        /// </summary>
        public static void LoadFromRestore(String FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(Restore));
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        _restoreTemplate = formatter.Deserialize(reader) as Restore;
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadFromRestore...Deserialize");
                    }
                }
            }
            catch {}
        }

        public static void ReadFromRestoreFile()
        {
            try
            {
                // The restore file lives under CFG\Workspace\<user>\restore.xml, with "default"
                // standing in for an empty user name; the delete and save methods build the same
                // path.
                String FileName = Path.Combine(new string[] { 
                        AppDomain.CurrentDomain.BaseDirectory,
                        "CFG",
                        "Workspace",
                        string.IsNullOrEmpty(UserContext.UserName) ? "default" : UserContext.UserName,
                        "restore.xml",
                    });

                // The key is cleared first, so without a restore file it stays null.
                _allTradeEndConfKey = null;
                if (File.Exists(FileName))
                {
                    LoadFromRestore(FileName);
                    // If the load fails silently and _restoreTemplate is null, this throws and is
                    // logged, leaving the key null.
                    _allTradeEndConfKey = _restoreTemplate.AllTradeEndConfKey;

                    Log4FenbeNor.LogInformation(String.Format("Last Known : AllTradeEndConfKey [{0}] from {1}", _allTradeEndConfKey, FileName));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the per-user restore file if present, so the next ReadFromRestoreFile leaves the
        /// key null.
        /// </summary>
        public static void DeleteRestoreFile()
        {
            try
            {
                String FileName = Path.Combine(new string[] { 
                        AppDomain.CurrentDomain.BaseDirectory,
                        "CFG",
                        "Workspace",
                        string.IsNullOrEmpty(UserContext.UserName) ? "default" : UserContext.UserName,
                        "restore.xml",
                    });

                if (File.Exists(FileName))
                {
                    File.Delete(FileName);

                    Log4FenbeNor.LogInformation(String.Format("Last Known : File {0} - DELETED", FileName));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public static void SaveToRestoreFile()
        {
            try
            {
                String FileName = Path.Combine(new string[] { 
                        AppDomain.CurrentDomain.BaseDirectory,
                        "CFG",
                        "Workspace",
                        string.IsNullOrEmpty(UserContext.UserName) ? "default" : UserContext.UserName,
                        "restore.xml",
                    });

                // Copies the current key and, when the trade book cache exists, its count into the
                // template before writing; otherwise the old count is kept.
                _restoreTemplate.AllTradeEndConfKey = _allTradeEndConfKey;
                if (GetLocalTradeBookCache != null)
                    _restoreTemplate.AllTradeCount = GetLocalTradeBookCache.Count;
                
                SaveToRestore(FileName);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        #endregion

        /// <summary>
        /// Case-insensitive match of the board name against BoardData display strings; a null Board
        /// throws inside the loop, and the logged error leaves the result false.
        /// </summary>
        public static bool IsValidBoard(string Board)
        {
            bool result = false;
            try
            {
                foreach (FenbenorEnum _gEnum in BoardData)
                {
                    if (_gEnum.DisplayString.ToLower().Equals(Board.ToLower()))
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Translates in either direction: a display string gives its API value, and an API value
        /// gives its display string.
        /// </summary>
        public static string GetEnumValue(BindingList<FenbenorEnum> EnumList, string Value)
        {
            string strRes = null;
            try
            {
                if (!String.IsNullOrWhiteSpace(Value))
                {
                    // The first row that matches wins, and on each row the display string is
                    // checked before the API value; no match, or blank input, returns null.
                    foreach (var row in EnumList)
                    {
                        if (row.DisplayString.Equals(Value))
                        {
                            strRes = row.APIValue;
                            break;
                        }
                        else if (row.APIValue.Equals(Value))
                        {
                            strRes = row.DisplayString;
                            break;
                        }
                    }
                }
            }
            catch
            { }
            return strRes;
        }
    }
}
