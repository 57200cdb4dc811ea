/*
 * Runs the application's startup sequence and owns a few shared static values. AppInit sets the
 * culture from the language database and starts a logger thread. It then reads workspace counts
 * and log flags, applies DevExpress skins and shows a splash over a new ApplicationStartupForm.
 * Next it starts one thread per master-data loader. Only the server-configuration and API threads
 * are joined; these must finish before the price graph config loads and the adaptor is built. It
 * then wires event handlers, closes the splash and starts the message loop. Any startup exception
 * goes to ProcessException, which reports once and exits. The remaining methods close the
 * connection at exit and remove or reset cached investor entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraSplashScreen;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUIManager;
using MarketWatchScriptLoad = FenbeNor.ObjectFactory.MarketWatchScriptLoad;
using BatchUploadOperationCompeled = FenbeNor.ObjectFactory.BatchUploadOperationCompeled;
using FenbeNor.CacheManager;
using FenbeNor.ClientPlug;
using FenbeNor.MessageFormatter;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.Adaptor;
using FenbeNor.ResourceManager;
using FenbeNor.Strategies.CacheManager;
using System.Timers;

namespace FenbeNor.Controller
{
    public static partial class AppController
    {


        #region Member Variables
        /// <summary>
        /// Backing value for PrMap; stays 0 until a caller assigns it.
        /// </summary>
        private static Int16 m_sPrMap = 0;
        /// <summary>
        /// Backing value for HexValue; null until assigned.
        /// </summary>
        private static string hexValue;
        /// <summary>
        /// Held for other code through ValidMFOrderItem; nothing here reads it, and it stays null
        /// until set.
        /// </summary>
        private static BaseObject ObjValidMFOrderItem = null;
        /// <summary>
        /// Set by AppInit(string) before the rest of startup runs, or directly through MarketName.
        /// </summary>
        private static string m_sMarketName = string.Empty;
        #endregion;

        #region Property


        /// <summary>
        /// Plain accessor over the same field AppInit(string) writes; no validation, so null or
        /// empty is stored as given.
        /// </summary>
        public static string MarketName
        {
            get
            {
                return m_sMarketName;
            }
            set
            {
                m_sMarketName = value;
            }
        }

        public static BaseObject ValidMFOrderItem
        {
            get
            {
                return ObjValidMFOrderItem;
            }
            set
            {
                ObjValidMFOrderItem = value;
            }
        }

        public static string HexValue
        {
            get { return hexValue; }
            set { hexValue = value; }
        }

        public static Int16 PrMap
        {
            get { return m_sPrMap; }
            set { m_sPrMap = value; }
        }

        /// <summary>
        /// The `as` cast gives null when no UI manager is set or it is not a Form; ProcessException
        /// relies on that null to show an ownerless message box.
        /// </summary>
        public static Form UIManagerForm
        {
            get { return m_BaseUIManager as Form; }
        }

        /// <summary>
        /// AppInit overwrites this with a fresh ApplicationStartupForm, so a value assigned before
        /// AppInit runs is replaced.
        /// </summary>
        public static IUIManager UIManager
        {
            get { return m_BaseUIManager; }
            set { m_BaseUIManager = value; }
        }
        #endregion

        #region Initializtion
        /// <summary>
        /// Stores the market name first so that any step of the parameterless startup that reads it
        /// sees the new value.
        /// </summary>
        public static void AppInit(string MarketName)
        {
            m_sMarketName = MarketName;
            AppInit();
        }

        /// <summary>
        /// The whole sequence sits in one try, so the first exception thrown on this thread stops
        /// the remaining steps and goes to ProcessException. Exceptions inside the worker threads
        /// started below do not reach this catch.
        /// </summary>
        public static void AppInit()
        {

          
            try
            {


                 // The language master must be loaded and GetAppCulture called before AppCulture
                 // is read. The culture is applied only to the calling thread and Application; the
                 // threads started later are not given it here.
                 CacheManager.CacheManager.LoadLanguageMasterDB(Application.StartupPath + @"\CFG\DataSource\Languages.xml");
                    CacheManager.CacheManager.GetAppCulture();
                   

                    CultureInfo objCi = CacheManager.CacheManager.AppCulture;
                    Application.CurrentCulture = objCi;
                    Thread.CurrentThread.CurrentCulture = objCi;
                    Thread.CurrentThread.CurrentUICulture = objCi;
                    
                    // Set unconditionally; no configuration value is consulted.
                    CacheManager.CacheManager.IsProEdition = true;
                   
                    m_WaitForm = new TxWaitForm();
                   
                    #region LOAD CONFIG FILES AND CACHE SERVER INFORMATION...

                    // Logger setup and old-log cleanup run on their own thread and are not joined,
                    // so the startup thread continues at once. The empty catch swallows any
                    // failure, and the steps after the failing one are silently skipped.
                    ThreadStart LogInitThread = new ThreadStart(() =>
                        {
                            try
                            {
                                CacheManager.CacheManager.InitHTMLLogger();                                                   
                                // The five flags are concatenated in this fixed order into one
                                // positional string, e.g. values 1, 0, 1, 1, 0 give "10110" for
                                // InitializeLogs.
                                String strEnableLog = ReadLogConfiguration("EnableInformationLog").ToString();
                                strEnableLog = strEnableLog + ReadLogConfiguration("EnableDebugLog").ToString();
                                strEnableLog = strEnableLog + ReadLogConfiguration("EnableErrorLog").ToString();
                                strEnableLog = strEnableLog + ReadLogConfiguration("EnableDataLog").ToString();
                                strEnableLog = strEnableLog + ReadLogConfiguration("EnableRawDataLog").ToString();


                               
                                Log4FenbeNor.InitializeLogs(strEnableLog);
                              
                                Log4FenbeNor.LogInformation("InitializeLogs");
                                Log4FenbeNor.LogInformation("Apllication Startup procedure started...");

                                // Takes one memory snapshot for the log, then drops the manager.
                                MemoryManager objMemManager = new MemoryManager();
                                Log4FenbeNor.LogInformation("[Application Mem]-> " + objMemManager.SnapCurrentMemoryInfo());
                                objMemManager = null;

                                // Version details are logged only when the utility returns a
                                // builder.
                                StringBuilder sbVersionInfo = UtilitiesBase.LogVersionInformations(Application.StartupPath , false);
                                if (sbVersionInfo != null)
                                {
                                    Log4FenbeNor.LogInformation(sbVersionInfo.ToString());
                                }

                                //FenbeNor Log and Graph Data Log Cleanup Task
                                object appSettinvgsLogFilesCleanupInterval = ReadAppConfiguration("LogFilesCleanupInterval");
                                // The interval is a day offset that must be negative. Default is
                                // -5. A missing key keeps -5. A value that fails to parse becomes
                                // 0 via TryParse, and any value of 0 or more is forced back to -5.
                                // Example: "-30" deletes items older than 30 days, while "7", "0"
                                // or "abc" all end as -5.
                                double logFilesCleanupInterval = -5.00;
                                if (appSettinvgsLogFilesCleanupInterval != null)
                                {
                                    double.TryParse(appSettinvgsLogFilesCleanupInterval.ToString(), out logFilesCleanupInterval);
                                }

                                if (logFilesCleanupInterval >= 0)
                                {
                                    logFilesCleanupInterval = -5.00;
                                }                               

                                // Cleanup covers this year's folder under Logs and under
                                // GraphData\<year> in the graph log path. It uses the base
                                // GraphDataLogPath, so it must run before the path is extended
                                // below.
                                DateTime itemsOlderThan = DateTime.Now.AddDays(logFilesCleanupInterval);
                                LogFileCleanupTask fenbenorLogFileCleanupTask = new LogFileCleanupTask();
                                fenbenorLogFileCleanupTask.CleanUp(itemsOlderThan, Application.StartupPath + @"\Logs\" + DateTime.Now.ToString(@"yyyy").Replace("-", @"\"));
                                fenbenorLogFileCleanupTask.CleanUp(itemsOlderThan, CacheManager.CacheManager.GraphDataLogPath + @"\GraphData\" + DateTime.Now.Year);

                                // Appends year, month and day folders to the existing path, e.g.
                                // month 3 and day 5 give ...\GraphData\<year>\3\5\ (no zero
                                // padding). Because it extends the current value in place, running
                                // it twice would nest the folders. Code on the startup thread that
                                // reads the path before this line runs sees the base value.
                                CacheManager.CacheManager.GraphDataLogPath = CacheManager.CacheManager.GraphDataLogPath + @"\GraphData\" + DateTime.Now.Year + @"\" + DateTime.Now.Month + @"\" + DateTime.Now.Day + @"\";
                                if (!Directory.Exists(CacheManager.CacheManager.GraphDataLogPath))
                                {
                                    Directory.CreateDirectory(CacheManager.CacheManager.GraphDataLogPath);
                                }
                            }
                            catch
                            {
                            }
                        });

                    // Started without Join and not marked as background, so it keeps running in
                    // parallel with the rest of AppInit.
                    new Thread(LogInitThread) { Name = "Init Logger" }.Start();
                    #endregion
                   
                    #region LOAD CONFIG FILES...
                    // A missing or non-numeric setting leaves 0 through TryParse; the fallback of
                    // 10 applies only if reading the setting throws.
                    int iWorkspaceBooksCount = 0;
                    try
                    {
                        string BooksCount = ConfigurationSettings.AppSettings["WorkspaceBooksCount"];
                        int.TryParse(BooksCount, out iWorkspaceBooksCount);
                    }
                    catch
                    {
                        iWorkspaceBooksCount = 10;
                    }
                    CacheManager.CacheManager.WorkspaceBooksCount = iWorkspaceBooksCount;


                    // Reset to 0 and reused for WorkspaceCount with the same rules: 0 on a missing
                    // or bad value, 10 only on an exception.
                    iWorkspaceBooksCount = 0;
                    try
                    {
                        string BooksCount = ConfigurationSettings.AppSettings["WorkspaceCount"];
                        int.TryParse(BooksCount, out iWorkspaceBooksCount);
                    }
                    catch
                    {
                        iWorkspaceBooksCount = 10;
                    }
                    CacheManager.CacheManager.WorkspaceCount = iWorkspaceBooksCount;


                    #region Logger Config
                    // Only the exact string "1" turns a flag on; "true", " 1" or "0" leave it as
                    // it was. These four flags are only ever set to true here, never cleared.
                    object objLogEntry = ReadLogConfiguration("IsMainFormIntegratedPanels").ToString();
                    if (objLogEntry != null && objLogEntry.Equals("1"))
                    {
                        CacheManager.CacheManager.IsMainFormIntegratedPanels = true;
                    }


                    objLogEntry = ReadLogConfiguration("EnableMessageParserLog").ToString();
                    if (objLogEntry != null && objLogEntry.Equals("1"))
                    {
                        CacheManager.CacheManager.EnableMessageParserLog = true;
                    }

                    objLogEntry = ReadLogConfiguration("EnableMulticastLog").ToString();
                    if (objLogEntry != null && objLogEntry.Equals("1"))
                    {
                        CacheManager.CacheManager.EnableMulticastLog = true;
                    }

                    objLogEntry = ReadLogConfiguration("EnableDecompresHexData").ToString();
                    if (objLogEntry != null && objLogEntry.Equals("1"))
                    {
                        UtilitiesBase.EnableDecompresHexData = true;
                    }

                    #endregion

                    #region Graph
                    // The match ignores case, so "web" gives "WEB" and "TimeInSales" gives
                    // "TIMEINSALES". Any other non-empty value gives "FILE". A null or empty
                    // setting leaves PriceGraphInitialDataSource unchanged.
                    object objAppConfig = ReadAppConfiguration("GraphDataSource");
                    if (objAppConfig != null)
                    {
                        string str = objAppConfig.ToString();
                        if (!string.IsNullOrEmpty(str))
                        {
                            if (str.ToLower() == "TIMEINSALES".ToLower())
                            {
                                CacheManager.CacheManager.PriceGraphInitialDataSource = "TIMEINSALES";
                            }
                            else if (str.ToLower() == "WEB".ToLower())
                            {
                                CacheManager.CacheManager.PriceGraphInitialDataSource = "WEB";
                            }
                            else
                            {
                                CacheManager.CacheManager.PriceGraphInitialDataSource = "FILE";
                            }
                        }
                    }
                    #endregion

                    

                    #region DEV EXPRESS GRID CONTROL SETUP
                    //Force the WinForms App to Enable the Lookand Felts and Skins
                    DevExpress.UserSkins.BonusSkins.Register();
                    // Bonus skins are registered and form skinning enabled before any skin style
                    // is chosen and before the startup form is created below.
                    SkinManager.EnableFormSkins();

                    //Load Admin Default Application Settings From XML File...
                    CacheManager.CacheManager.ApplicationSettings = CacheManager.CacheManager.LoadApplicationSettingsDB(CacheManager.CacheManager.GetDefaultAppSettingsPath());
                    // The skin comes from the theme in the settings just loaded; with no theme the
                    // built-in "DevExpress Dark Style" is used.
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        UserLookAndFeel.Default.SetSkinStyle(CacheManager.CacheManager.CurrentTheme.ThemeName);
                    }
                    else
                    {
                        UserLookAndFeel.Default.SetSkinStyle("DevExpress Dark Style");
                    }

                    // Cached after SetSkinStyle so the stored look-and-feel reflects the chosen
                    // skin.
                    CacheManager.CacheManager.CurrentLookUnFeel = UserLookAndFeel.Default.ActiveLookAndFeel;
                    
                    Log4FenbeNor.LogInformation("CurrentLookUnFeel Completed...");

                    #endregion
                    

                    // Refers to the language database loaded at the top of AppInit.
                    Log4FenbeNor.LogInformation("LoadLanguageMasterDB Completed...");
                    CacheManager.CacheManager.LoadIndexCurrencySymbols();

                    // Trend highlights are optional. When the file exists, the highlight data is
                    // then updated with the book buy and sell background colours from the current
                    // colour template.
                    if (File.Exists(Application.StartupPath + @"\CFG\DataSource\MsgTrendHighlight.xml"))
                    {
                        CacheManager.CacheManager.LoadMsgTrendHighlightDB(Application.StartupPath + @"\CFG\DataSource\MsgTrendHighlight.xml");
                        CacheManager.CacheManager.UpdateMsgTrendHighlightDB(CacheManager.CacheManager.ColorTemplate.ColorBookBuyBG, CacheManager.CacheManager.ColorTemplate.ColorBookSellBG, false);
                    }

                    // The saved application state is optional and loads only if its file exists.
                    if (File.Exists(Application.StartupPath + @"\CFG\DataSource\AppState.xml"))
                    {
                        CacheManager.CacheManager.LoadAppStateDB(Application.StartupPath + @"\CFG\DataSource\AppState.xml");
                    }


                    #endregion
                    // The startup form becomes the UI manager here. The wait form is shown over it
                    // without fade-in or fade-out and stays up until CloseForm near the end of
                    // AppInit.
                    m_BaseUIManager = new ApplicationStartupForm();
                    SplashScreenManager.ShowForm(UIManagerForm, typeof(TxWaitForm), false, false);

                    //Initialize Application Resources
                    CacheManager.CacheManager.TransactionMessages = new TransactionMessages(Application.StartupPath + @"\CFG\DataSource\MessageBulder.xml");


               
                    #region ENUM MASTER PROCESSING
                    // Each loader below gets its own thread. The "Completed" log line after each
                    // Start is written as soon as the thread starts, not when its loading ends.
                    ThreadStart thrdEnumMasterProcess = new ThreadStart(() =>
                    {
                        ProcessEnumMaster();
                    }); 

                    Thread enumMasterThrd = new Thread(thrdEnumMasterProcess);
                    enumMasterThrd.Start();
                    // Neither this thread nor the grid-settings, UI, menu, merged-column,
                    // exchange, SEBI or master-file threads are joined in this method.
                    Log4FenbeNor.LogInformation("LoadEnumMasterDB Completed...");
                    #endregion

                    #region GRID SETTINGS PROCESSING
                    ThreadStart thrdGridSettingsMasterProcess = new ThreadStart(() =>
                    {
                        ProcessGridSettings();
                    });
                    Thread GridSettingsMasterThrd = new Thread(thrdGridSettingsMasterProcess);
                    GridSettingsMasterThrd.Start();
                    Log4FenbeNor.LogInformation("LoadGridSettingsDB Completed...");
                    #endregion

                    #region UI MASTER PROCESSING
                    ThreadStart thrdUIMasterProcess = new ThreadStart(() =>
                   {
                       ProcessUIMaster();
                   }); 

                    Thread UIMasterThrd = new Thread(thrdUIMasterProcess);
                    UIMasterThrd.Start();
                    Log4FenbeNor.LogInformation("LoadUIMasterDB Completed...");
                    #endregion

                    #region MENU MASTER PROCESSING
                    ThreadStart thrdMenuMasterProcess = new ThreadStart(() =>
                    {
                        ProcessMenuMaster();
                    });

                    Thread MenuMasterThrd = new Thread(thrdMenuMasterProcess);
                    MenuMasterThrd.Start();
                    Log4FenbeNor.LogInformation("LoadMenuMasterDB Completed...");
                    #endregion

                    #region MERGE COLUMNS
                    ThreadStart thrdMergeColProcess = new ThreadStart(() =>
                    {
                        ProcessMergedColumns();
                    });
                    Thread MergedcolProcessThrd = new Thread(thrdMergeColProcess);
                    MergedcolProcessThrd.Start();
                    Log4FenbeNor.LogInformation("LoadMergedColumsDB Completed...");
                    #endregion

                    #region EXCHANGE PRODUCT TYPE PROCESSING
                    ThreadStart thrdExchangeProcessDBProcess = new ThreadStart(() =>
                    {
                        ProcessExchangeProduct();
                    });
                    Thread ExchangeProcessDBProcessThrd = new Thread(thrdExchangeProcessDBProcess);
                    ExchangeProcessDBProcessThrd.Start();
                    Log4FenbeNor.LogInformation("ExchangeProductDB Completed...");
                    #endregion

                    #region API PROCESSING
                    ThreadStart thrdAPIClassProcess = new ThreadStart(() =>
                    {
                        ProcessAPI();
                    });
                    Thread APIClassProcessThrd = new Thread(thrdAPIClassProcess);
                    // Joined later, just before the adaptor is created.
                    APIClassProcessThrd.Start();
                    #endregion


                    #region SEBI
                    ThreadStart thrdSEBIRegInfo = new ThreadStart(() =>
                    {
                        CacheManager.CacheManager.LoadSEBIRegistratonInfo();
                    });
                    Thread SEBIRegInfoThrd = new Thread(thrdSEBIRegInfo);
                    SEBIRegInfoThrd.Start();
                    #endregion

                    #region MASTER FILE PROCESS
                    ThreadStart thrdMasterFileProcess = new ThreadStart(() =>
                        {
                            CacheManager.CacheManager.LoadMasterFileProcess(Application.StartupPath + @"\CFG\DataSource\MasterFileProcess.xml");
                        });

                    Thread MasterFileProcessThread = new Thread(thrdMasterFileProcess);
                    MasterFileProcessThread.Start();
                    #endregion
                    
                    #region SERVER CONFIGURATIONS...
                    // Both server-configuration steps run in sequence on one thread. Join blocks
                    // startup until both finish, so the server details are cached before the price
                    // graph config loads and handlers are wired.
                    ThreadStart thrdSrvConfigMasterProcess = new ThreadStart(() =>
                    {
                        ProcessServerConfigMaster();
                        CacheManager.CacheManager.LoadServerConfigMasterDB(Application.StartupPath + @"\CFG\DataSource\TxServerDetails.xml");
                    });
                    Thread SrvConfigMasterProcessThrd = new Thread(thrdSrvConfigMasterProcess);
                    SrvConfigMasterProcessThrd.Start();
                    SrvConfigMasterProcessThrd.Join();
                    Log4FenbeNor.LogInformation("LoadServerConfigMasterDB Completed...");

                    #endregion

                    // Loaded on the startup thread, after the server configuration join.
                    CacheManager.CacheManager.LoadPriceGraphConfigDB(Application.StartupPath + @"\CFG\DataSource\PriceGraphConfig.xml");
                    
                    //Lets Start the UI Manager
                    m_BaseUIManager.ProcessCompleted += BaseUIManager_ProcessCompleted;

                    // ProcessCompleted and MarketWatchLoad use a plain +=, while the handlers
                    // below remove before adding, which keeps at most one subscription of that
                    // handler on that source.
                    m_BaseUIManager.MarketWatchLoad += new MarketWatchScriptLoad(BaseUIManager_MarketWatchLoad);

                    CacheManager.CacheManager.CacheManagerDataPublished -= new ServerDataRecivedCompleted(CacheManager_CacheManagerDataPublished);
                    CacheManager.CacheManager.CacheManagerDataPublished += new ServerDataRecivedCompleted(CacheManager_CacheManagerDataPublished);


                    m_BaseUIManager.BatchOrderUploadCompleted -= new BatchUploadOperationCompeled(BaseUIManager_BatchOrderUploadCompleted);
                    m_BaseUIManager.BatchOrderUploadCompleted += new BatchUploadOperationCompeled(BaseUIManager_BatchOrderUploadCompleted);

                    Log4FenbeNor.LogInformation("BaseUIManager Completed...");

                    //Initialize Application Resources

                    if (File.Exists(Application.StartupPath + @"\CFG\Language\English.Resources"))
                    {
                        
                        // Language strings load only when English.Resources exists.
                        // ProcessException falls back to a built-in message when BOOTERROR cannot
                        // be read from these resources.
                        CacheManager.CacheManager.LanguageResource.ResourceManager(
                            ResourceTypes.TypeFile, 
                            "English", 
                            "en-US",
                            Application.StartupPath + @"\CFG\Language\");
                    }


                    // Image resources are optional and load only when the resource file is
                    // present.
                    if (File.Exists(Application.StartupPath + @"\CFG\Resources\fenbenor.images.Resources"))
                    {
                        CacheManager.CacheManager.ImageResource.ResourceManager(
                            ResourceTypes.TypeFile,
                            "fenbenor.images",
                            "en-US",
                            Application.StartupPath + @"\CFG\Resources\");
                    }

                    // Grid image resources are optional, with the same existence check.
                    if (File.Exists(Application.StartupPath + @"\CFG\Resources\FenbeNor.Grid.Images.Resources"))
                    {
                        CacheManager.CacheManager.GridImageResource.ResourceManager(
                            ResourceTypes.TypeFile,
                            "FenbeNor.Grid.Images",
                            "en-US",
                            Application.StartupPath + @"\CFG\Resources\");
                    }


                    // The adaptor is built once the API loader thread has read the message
                    // templates (it sizes the AppHeader from them), and its incoming buffer
                    // handler is attached once, using the same remove-then-add pattern.
                    APIClassProcessThrd.Join();
                    objAdaptor = new Adaptor.Adaptor(ObjAPIParser, Application.StartupPath + @"\CFG\DataSource\APIClass.xml");
                    objAdaptor.OnInComingBuffer -= new ProcessIncomingBuffer(Adaptor_OnInComingBuffer);
                    objAdaptor.OnInComingBuffer += new ProcessIncomingBuffer(Adaptor_OnInComingBuffer);

                    // Sets the DevExpress default font from the loaded settings. If
                    // ApplicationSettings were null this would throw, and the error would end in
                    // ProcessException.
                    AppearanceObject.DefaultFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;

                    Log4FenbeNor.LogInformation("Apllication Startup procedure completed...");
                  
                    // These remaining loads run on the startup thread while the wait form is still
                    // visible.
                    CacheManager.CacheManager.LoadWebPageURLDB(Application.StartupPath + @"\CFG\DataSource\WebPageURL.xml");

                    CacheManager.CacheManager.LoadMappingQtyDB();

                    CacheManager.CacheManager.LoadBSECustodianDetails();

                    Strategies.CacheManager.CacheManager.LoadStrategiesFile(System.Windows.Forms.Application.StartupPath + @"\CFG\Strategies\Strategies_Details.xml");
                    Strategies.CacheManager.CacheManager.LoadStrategiesMasterDB(Application.StartupPath + @"\CFG\Strategies\STRATEGIES_ENUM_DB.xml");
                    
                    // The wait form closes here, although the unjoined loader threads may still be
                    // running.
                    SplashScreenManager.CloseForm();
                    #region Login
                    // The logon timeout handler is attached with a plain +=; the exit handler
                    // removes before adding.
                    logonTimer.Elapsed += new System.Timers.ElapsedEventHandler(logonTimer_Elapsed);
                    Application.ApplicationExit -= new EventHandler(Application_ApplicationExit);
                    Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
                    #endregion

                    #region CacheServerDataPublished

                    CacheManager.CacheManager.ServerDataRecived -= new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                    CacheManager.CacheManager.ServerDataRecived += new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);

                    #endregion

                    // The cached investor code and name lengths are overridden only by positive
                    // settings; 0 or a negative value keeps the existing default.
                    if (CacheManager.CacheManager.ApplicationSettings.InvCodeLength > 0)
                        CacheManager.CacheManager.INV_CODE_LENGTH = CacheManager.CacheManager.ApplicationSettings.InvCodeLength;
                    if (CacheManager.CacheManager.ApplicationSettings.InvNameLength > 0)
                        CacheManager.CacheManager.INV_NAME_LENGTH = CacheManager.CacheManager.ApplicationSettings.InvNameLength;

                    #region Application Run
                    // Application.Run blocks until the startup form closes. ProcessException
                    // clears processApplicationStart, so after a boot error the loop never starts.
                    // An exception propagating out of Run also lands in the catch below.
                    if (processApplicationStart)
                    {
                        Application.Run(UIManagerForm);
                    }
                    #endregion
                   
                

            }
            catch (Exception ex)
            {
                // All startup failures on this thread are routed here.
                ProcessException(ex);
            }
        }


        /// <summary>
        /// Handler for the logon request timeout
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event arg containing information about the event</param>
        private static void logonTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Stopping first makes each Start yield a single timeout. The handler runs on a
                // timer thread, and the interval is logged in milliseconds. Any failure is
                // swallowed.
                logonTimer.Stop();



                // LOG offine message
                Log4FenbeNor.LogInformation(string.Format("LOGON Request timed out (elapsed {0}ms.)", logonTimer.Interval));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Guarded by processApplicationStart, so only the first error shows a dialog. Clearing the
        /// flag also stops AppInit from starting the message loop. A later call, or one made after
        /// the flag is already false, returns without logging anything.
        /// </summary>
        private static void ProcessException(Exception ex)
        {
            if (processApplicationStart)
            {
                processApplicationStart = false;
                string strBootError = null;
                // BOOTERROR is taken from the language resources; when that lookup gives null, the
                // built-in English text is used instead.
                strBootError = CacheManager.CacheManager.LanguageResource.GetString("BOOTERROR");
                if (strBootError == null)
                    strBootError = "Due to technical reasons you may experience temporary breaks!\nPlease restart the application. If you frequently encounter this,\nKindly contact your vendor.";

                // Closes the wait form if it is showing, so it does not cover the error dialog.
                if (m_ObjSplash != null && m_ObjSplash.IsSplashFormVisible)
                    m_ObjSplash.CloseWaitForm();
                Log4FenbeNor.LogError(ex.ToString());

                // A disposed form shows no dialog at all; a null form gets an ownerless box titled
                // "ERROR".
                if (UIManagerForm != null)
                {
                    if (!UIManagerForm.IsDisposed)
                    {
                        if (UIManagerForm.InvokeRequired)
                        {
                            // Invoke marshals the dialog to the form's thread and blocks the
                            // calling thread until the user dismisses it.
                            UIManagerForm.Invoke(new MethodInvoker(delegate() { MessageBox.Show(UIManagerForm, strBootError, "Trade Desk", MessageBoxButtons.OK, MessageBoxIcon.Warning); }));
                        }
                        else
                        {
                            MessageBox.Show(UIManagerForm, strBootError, "Trade Desk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(strBootError, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Application.Exit runs only after the dialog is dismissed.
                Application.Exit();
            }
            
        }

        #endregion


        #region Event Handler
    

        /// <summary>
        /// When an adaptor exists, the cached user context is replaced with a new one marked
        /// "LogggedOff" before the connection closes. The HTML logger is disposed whether or not an
        /// adaptor was created.
        /// </summary>
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            if (objAdaptor != null)
            {

                CacheManager.CacheManager.UserContext = new UserContext();
                CacheManager.CacheManager.UserContext.UserLoggedOnStatus = "LogggedOff";
                objAdaptor.CloseConnection();
                
            }

            CacheManager.CacheManager.DisposeHTMLLogger();
        }
        #endregion

        #region Order Related Methods

        /// <summary>
        /// First tries BindingList.Remove with the last added user itself. If that finds nothing,
        /// it falls back to matching on UserCode. A null LastAddedUser makes the fallback throw,
        /// and the catch only logs it.
        /// </summary>
        private static void RemoveInvestorByObject()
        {
            try
            {
                if (!CacheManager.CacheManager.InvestorDetailsBinding.Remove(CacheManager.CacheManager.LastAddedUser))
                {
                    int iIndex = -1;
                    // Only the index is found inside the loop; removal happens after it, because
                    // changing the list during foreach would break the enumeration. The first
                    // UserCode match wins.
                    foreach (EQInvesterDetails obj in CacheManager.CacheManager.InvestorDetailsBinding)
                    {
                        if (CacheManager.CacheManager.LastAddedUser.UserCode == obj.UserCode
                            )
                        {
                            iIndex = CacheManager.CacheManager.InvestorDetailsBinding.IndexOf(obj);
                            break;
                        }
                    }

                    // The active investor combo is cleared only when an entry was actually
                    // removed; with no match, the list and combo stay as they were.
                    if (iIndex >= 0)
                    {
                        CacheManager.CacheManager.InvestorDetailsBinding.RemoveAt(iIndex);

                        if (CacheManager.CacheManager.ActiveInvestorCombo != null)
                        {
                            CacheManager.CacheManager.ActiveInvestorCombo.EditValue = null;
                        }
                    }
                }
                else
                {
                    if (CacheManager.CacheManager.ActiveInvestorCombo != null)
                    {
                        CacheManager.CacheManager.ActiveInvestorCombo.EditValue = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());                 

            }
        }

        /// <summary>
        /// Matches LastAddedUser.UserCode against each entry's UserID, not UserCode, and skips the
        /// object-based Remove. It removes only the first match and clears the combo only after a
        /// removal.
        /// </summary>
        private static void RemoveInvestorByIndex()
        {
            try
            {
                int iIndex = -1;
                foreach (EQInvesterDetails obj in CacheManager.CacheManager.InvestorDetailsBinding)
                {
                    if (CacheManager.CacheManager.LastAddedUser.UserCode == obj.UserID
                        )
                    {
                        iIndex = CacheManager.CacheManager.InvestorDetailsBinding.IndexOf(obj);
                        break;
                    }
                }

                if (iIndex >= 0)
                {
                    CacheManager.CacheManager.InvestorDetailsBinding.RemoveAt(iIndex);

                    if (CacheManager.CacheManager.ActiveInvestorCombo != null)
                    {
                        CacheManager.CacheManager.ActiveInvestorCombo.EditValue = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());                 

            }
        }
        #endregion


     


        /// <summary>
        /// Clear raises a reset on the old list, so controls bound to it empty out. A new, unbound
        /// list then replaces it, and anything still holding the old reference keeps an empty,
        /// detached list. If the binding is null at entry, Clear throws, the catch logs it, and no
        /// new list is assigned.
        /// </summary>
        private static void ClearInvestorCache()
        {
            try
            {
                CacheManager.CacheManager.InvestorDetailsBinding.Clear();
                CacheManager.CacheManager.InvestorDetailsBinding = null;
                CacheManager.CacheManager.InvestorDetailsBinding = new BindingList<EQInvesterDetails>();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());                 
            }
        }


    }
}
