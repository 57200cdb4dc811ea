/*
 * Holds AppController's static shared state and the helpers around it: object caches, the progress
 * of a running batch of orders, and the splash and wait-form handles. CheckBatchOrderStatus sends
 * a batch one order at a time. The Process methods load XML configuration files from
 * CFG\DataSource into CacheManager, and ForceFullFileDownload adds master-file entries to a
 * download list. ProcessDummyLogon fills the user context with fixed values, processes the master
 * files found locally, and then closes the splash and logon forms. The small handlers and notifier
 * classes turn single UI actions into parameterless methods, and they dereference m_BaseUIManager
 * and m_ObjSplash without checks, so both must be assigned before any of them runs.
 */
#region Using Directives 

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Configuration;
using System.ComponentModel;

using FenbeNor.Utilities;
using FenbeNor.MessageFormatter;
using FenbeNor.Adaptor;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls.Controls;
using Dapfor.Net.Data;
#endregion Using Directives


namespace FenbeNor.Controller
{
    public static partial class AppController
    {
        #region Application Level Cache 
        /// <summary>
        /// Named lists of cached objects; it is emptied on a forced logoff for a duplicate logon
        /// and after a password change, before ProcessLogOff(true) runs.
        /// </summary>
        private static Dictionary<string, BindingList<BaseObject>> m_ObjCache = new Dictionary<string, BindingList<BaseObject>>(); 
        private static Dictionary<string, BaseObject> m_RequestObject =new Dictionary<string, BaseObject>();
        private static Dictionary<string, BaseObject> m_TradeRequestObject = new Dictionary<string, BaseObject>();
        #endregion Application Level Cache

        #region ObjData 
        private static APIParser ObjAPIParser = new APIParser(true);
        private static Adaptor.Adaptor objAdaptor = null;
        private static IUIManager m_BaseUIManager = null;
        private static PollingController ObjPoll = null;
        #endregion ObjData

        private static List<string> ObjBulkDeleteMap = new List<string>();
        /// <summary>
        /// Orders of the current batch, in the order they are sent; m_BatchOrderIndex points into
        /// this list.
        /// </summary>
        private static ThreadSafeBindingList<Orders> m_BatchOrders = new ThreadSafeBindingList<Orders>();
        /// <summary>
        /// True while a batch is in progress; CheckBatchOrderStatus does nothing while it is false
        /// and clears it once the last order is handled.
        /// </summary>
        private static Boolean m_IsInBatchOrder = false;
        /// <summary>
        /// Index of the batch order whose server reply is awaited; it only moves forward, one step
        /// per CheckBatchOrderStatus call.
        /// </summary>
        private static Int32 m_BatchOrderIndex = 0;
        /// <summary>
        /// Picks the final status text that CheckBatchOrderStatus reports, BASKETCOMPLETED instead
        /// of COMPLETED.
        /// </summary>
        private static Boolean m_IsBasketOrder = false;
       #region Checks the batch orders and send it to the server

        /// <summary>
        /// Moves a running batch on by one order each time it is called, so it is expected to run
        /// once per server reply to the previous order. When the current index is the last one, the
        /// batch is marked COMPLETED (a basket BASKETCOMPLETED) and stops. Otherwise the current order is marked CONFIRMED and
        /// the next one is sent.
        /// </summary>
        private static void CheckBatchOrderStatus() 
        {
            try 
            {
                // Stray calls made with no active or empty batch fall through, so a reply that
                // arrives after completion changes nothing.
                if (m_IsInBatchOrder && m_BatchOrders.Count > 0)
                {
                    // Example with three orders: index 2 is the last, so the call reports
                    // COMPLETED for index 2, sends nothing and ends the batch.
                    if (m_BatchOrderIndex == (m_BatchOrders.Count - 1))
                    {
                        m_IsInBatchOrder = false;
                        CacheManager.CacheManager.FireBatchOrderStatusChanged(m_BatchOrderIndex, m_IsBasketOrder ? "BASKETCOMPLETED" : "COMPLETED");
                    }
                    else
                    {
                        // The order just answered is reported CONFIRMED before the index moves on,
                        // so the events keep the same order as the batch.
                        CacheManager.CacheManager.FireBatchOrderStatusChanged(m_BatchOrderIndex, "CONFIRMED");
                        m_BatchOrderIndex++;
                        // Orders flagged "ERROR" are never sent, and their position only gets
                        // status events.
                        if (m_BatchOrders[m_BatchOrderIndex].BulkOrderFlag != "ERROR")
                        {
                            OrderAddRequest(m_BatchOrders[m_BatchOrderIndex]);
                            CacheManager.CacheManager.FireBatchOrderStatusChanged(m_BatchOrderIndex, "PLACED");
                        }
                        else
                        {
                            CacheManager.CacheManager.FireBatchOrderStatusChanged(m_BatchOrderIndex, "SKIPPED");
                            // Recursing moves past a skipped order at once, without waiting for a
                            // reply. For orders [ok, ERROR, ERROR] starting at 0: CONFIRMED 0,
                            // SKIPPED 1, then recursion gives CONFIRMED 1, SKIPPED 2, then
                            // recursion sees the last index and reports COMPLETED 2.
                            CheckBatchOrderStatus();
                        }
                    }


                }
               
            }
            catch(Exception ex)
            {
                // Errors are only logged, so the batch flags and index stay where the failure left
                // them.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion Checks the batch orders and send it to the server

        #region Method To thread safe to set the caption
        /// <summary>
        /// Shared splash manager that every wait-form helper below uses; it must be assigned before
        /// they run.
        /// </summary>
        private static TxSplashScreenManager m_ObjSplash = null;
        private static TxWaitForm m_WaitForm = null;
        /// <summary>
        /// Called from a worker thread, it re-invokes itself on the logon form's thread through the
        /// ThreadSafeSetSplashFormCaption delegate, and that second pass takes the else branch.
        /// </summary>
        private static void SetSplashFormCaption(TxSplashScreenManager SplashForm, string caption)
        {
            try
            {
                if (m_BaseUIManager.LogonForm().InvokeRequired)
                {
                    m_BaseUIManager.LogonForm().Invoke(new ThreadSafeSetSplashFormCaption(SetSplashFormCaption), SplashForm, caption);
                }
                else
                {
                    // When the splash is not visible, the caption is dropped without error.
                    if (SplashForm.IsSplashFormVisible)
                    {
                        SplashForm.SetWaitFormDescription(caption);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion Method To thread safe to set the caption

        #region Processing Master Files

        /// <summary>
        /// Adds sector, customer and role master entries to ObjLst. The sector entry goes to the
        /// front, ahead of existing entries, and the other two are appended at the end.
        /// </summary>
        private static void ForceFullFileDownload(List<SystemInfo> ObjLst, SystemInfoHead ObjSysInfo)
        {
            try
            {

                SystemInfo SectorInfo = new SystemInfo();
                // The name uses characters 4 to 7 of SystemDate's text. If that text is shorter
                // than 8 characters, Substring throws, the error is logged and ObjLst keeps only
                // the entries added so far.
                SectorInfo.FileNamePath = "SECT" + CacheManager.CacheManager.ApplicationCache.SystemDate.ToString().Substring(4, 4) + ".dat";

                SectorInfo.FileType = FileType.SectorMaster;
                SectorInfo.ExDestination = "";
                SectorInfo.Product = "";
                // Sector and customer entries are marked mandatory; the role entry leaves
                // IsFileMaditory at its default.
                SectorInfo.IsFileMaditory = true;

                ObjLst.Insert(0, SectorInfo);

                SystemInfo CustomerMasterInfo = new SystemInfo();
                CustomerMasterInfo.FileNamePath = "CUST" + CacheManager.CacheManager.ApplicationCache.SystemDate.ToString().Substring(4, 4) + ".dat";
                CustomerMasterInfo.FileType = FileType.CustomerMaster;
                CustomerMasterInfo.ExDestination = "";
                CustomerMasterInfo.Product = "";
                CustomerMasterInfo.IsFileMaditory = true;

                ObjLst.Add(CustomerMasterInfo);



                SystemInfo RoleMasterInfo = new SystemInfo();
                RoleMasterInfo.FileNamePath = "ROLE" + CacheManager.CacheManager.ApplicationCache.SystemDate.ToString().Substring(4, 4) + ".dat";
                RoleMasterInfo.FileType = FileType.RoleMaster;
                RoleMasterInfo.ExDestination = "";
                RoleMasterInfo.Product = "";
                ObjLst.Add(RoleMasterInfo);


            
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }




        }

        //Reading from app
        private static Object ReadLogConfiguration(String Node)
        {
            String value = "0";
            try
            {
                value = ConfigurationSettings.AppSettings[Node];
                if (value != null)
                {
                    if (value.Equals("true"))
                    {
                        value = "1";
                    }
                    else
                    {
                        value = "0";
                    }
                }
                else
                {
                    value = "0";
                }
            }

            catch
            {

                value = "0";
            }

            return value;
        }

        /// <summary>
        /// Returns the raw setting string, or null when the key is missing or reading the settings
        /// throws.
        /// </summary>
        private static Object ReadAppConfiguration(String Node)
        {
            Object obj = null;
            try
            {
                obj = ConfigurationSettings.AppSettings[Node];
            }
            catch
            {
            }

            return obj;
        }

        #region Gets the priority of order

        /// <summary>
        /// Gets the priority of order
        /// </summary>
        private static String GetPriorityDesc(string strPriorityAPI)
        {
            string strPriorityDesc = string.Empty;

            // The input is trimmed, so " 2 " maps to "Medium"; any other code gives "N/A", and a
            // null argument throws because nothing here catches it.
            switch (strPriorityAPI.Trim())
            {
                case "1":
                    strPriorityDesc = "High";
                    break;
                case "2":
                    strPriorityDesc = "Medium";
                    break;
                case "3":
                    strPriorityDesc = "Low";
                    break;
                default:
                    strPriorityDesc = "N/A";
                    break;
            }
            return strPriorityDesc;
        }
        #endregion

        #region Reads file for Simulation

        /// <summary>
        /// Returns null when FileName is null or the file does not exist. Otherwise it returns one
        /// entry per non-blank line, with dots and spaces removed, so "AB C.N" becomes "ABCN".
        /// </summary>
        private static List<string> ReadFileForSimulation(string FileName)
        {
            List<string> ObjSymbols = null;
            try
            {
                if (FileName != null)
                {
                    if (!File.Exists(FileName))
                        return null;
                    using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            string line = null;
                            // The list exists before reading starts, so an I/O error part way
                            // through is logged and the lines read so far are still returned.
                            ObjSymbols = new List<string>();

                            while ((line = sr.ReadLine()) != null)
                            {
                                if (!String.IsNullOrWhiteSpace(line) && (line != null) && !(String.IsNullOrEmpty(line)))
                                {
                                    ObjSymbols.Add(line.Replace(".", string.Empty).Replace(" ", string.Empty));
                                }
                            }
                            return ObjSymbols;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return ObjSymbols;
        }
        #endregion Reads file for Simulation

        #region Process Master Files

        /// <summary>
        /// This and the Process methods below each load one fixed XML file under
        /// StartupPath\CFG\DataSource into CacheManager, and hand any failure to ProcessException
        /// instead of letting it propagate.
        /// </summary>
        private static void ProcessEnumMaster()
        {
            try
            {
                CacheManager.CacheManager.LoadEnumMasterDB(Application.StartupPath + "\\CFG\\DataSource\\FenbeNorEnums.xml");
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }

        }

        private static void ProcessUIMaster()
        {
            try
            {
                CacheManager.CacheManager.LoadUIMasterDB(Application.StartupPath + "\\CFG\\DataSource\\UIMasters.xml");
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        private static void ProcessGridSettings()
        {
            try
            {
                CacheManager.CacheManager.LoadGridSettingsDB(Application.StartupPath + "\\CFG\\DataSource\\GridSettings.xml");
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        private static void ProcessMenuMaster()
        {
            try
            {
                // Menu master is the only one of these loads that logs a message on success.
                CacheManager.CacheManager.LoadMenuMasterDB(Application.StartupPath + "\\CFG\\DataSource\\MenuMaster.xml");
                Log4FenbeNor.LogInformation("LoadMenuMasterDB Completed...");
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }

        }

        private static void ProcessMergedColumns()
        {
            try
            {
                CacheManager.CacheManager.LoadMergedColumsDB(Application.StartupPath + "\\CFG\\DataSource\\MergedColums.xml");
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        private static void ProcessExchangeProduct()
        {
            try
            {
                CacheManager.CacheManager.LoadExchangeProductDB(Application.StartupPath + "\\CFG\\DataSource\\ProductMap.xml");
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }



        private static void ProcessServerConfigMaster()
        {

            try
            {
                CacheManager.CacheManager.LoadServerConfigMasterDB(Application.StartupPath + "\\CFG\\DataSource\\TxServerDetails.xml");
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }

        }

        /// <summary>
        /// Fills UserContext with fixed values and no server exchange, then processes the local
        /// master files and moves the UI past logon.
        /// </summary>
        private static void ProcessDummyLogon()
        {
            try
            {
                DateTime dt = DateTime.Now;
                // Today's date goes through a string round trip and is formatted as yyyyMMdd, then
                // stored as an eight-digit number in LastLogonDate.
                DateTime SqlDate = DateTime.Parse(dt.ToString());
                String strFormat = SqlDate.ToString("yyyyMMdd");
                CacheManager.CacheManager.UserContext.IsMTASAllowed =  "Y";
                
                CacheManager.CacheManager.UserContext.LastLogonDate = Convert.ToInt64(strFormat);
                CacheManager.CacheManager.UserContext.LastLogonTime = 0;
                CacheManager.CacheManager.UserContext.OfficeID = "001";
                CacheManager.CacheManager.UserContext.Password = "<password>";
                CacheManager.CacheManager.UserContext.UserCode = "900DEMO01";
                CacheManager.CacheManager.UserContext.ProductMap = "FF-FF";
                CacheManager.CacheManager.UserContext.UserDeviceType = "GU";
                CacheManager.CacheManager.UserContext.UserLoggedOnStatus = "1";
                CacheManager.CacheManager.UserContext.UserName = "900DEMO01";
                CacheManager.CacheManager.UserContext.UserRequestType = "AW";
                CacheManager.CacheManager.UserContext.UserType = " ";
                CacheManager.CacheManager.UserContext.UserStatus = "A";
                CacheManager.CacheManager.MarketwatchScriptCount = 500;
                CacheManager.CacheManager.UserContext.PasswordExpiry =365;

                // UserLoggedOnStatus was just set to "1", so this branch is always taken and the
                // product maps are always applied.
                if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus == "1")
                {
                    ApplyProductMap();
                    ApplyStrategyProductMap();
                    CacheManager.CacheManager.EnbaledProductList();
                }

                string[] DownloadFile = { "INSEQ1217.dat", "INV2250011217.dat", "SECT1217.dat", "CUST1217.dat", "ROLE1217.dat" };
                string Priority = "CSE";
                // Local starts as "5". An INSEQ name sets it to "5" and an INSDEBT name sets it to
                // "9", while any other name keeps the value last set. No name in this list starts
                // with INSDEBT, so every file gets "5".
                string Local = "5";
                foreach (var s in DownloadFile)
                {
                    if (s != null)
                    {
                        // Files[0] is the part of the name before the first dot, for example
                        // "CUST1217" from "CUST1217.dat".
                        string[] Files = s.Split(new[] { '.' });
                        if (s.StartsWith("INSEQ"))
                        {
                            Local = "5";
                        }
                        if (s.StartsWith("INSDEBT"))
                        {
                            Local = "9";
                        }
                        // Files that are not present locally are skipped without any message.
                        if (File.Exists(Application.StartupPath + "\\CFG\\MasterFiles\\\\" + Files[0] + ".dat"))
                        {
                            SetSplashFormCaption(m_ObjSplash, "Processing file : " + Files[0] + ".dat");
                            // CUST goes to CustomerMaster and SECT to SectorMaster; every other
                            // name, including ROLE and INV files, is processed as
                            // InstrumentMaster.
                            if (s.StartsWith("CUST"))
                            {
                                UtilitiesBase.ProcessMastersFiles(FileType.CustomerMaster, Application.StartupPath + "\\CFG\\MasterFiles\\" + Files[0] + ".dat",
                                    Priority, Local, false, s);
                            }
                            else if (s.StartsWith("SECT"))
                            {
                                UtilitiesBase.ProcessMastersFiles(FileType.SectorMaster, Application.StartupPath + "\\CFG\\MasterFiles\\" + Files[0] + ".dat",
                                    Priority, Local, false, s);
                            }
                            else
                            {
                                UtilitiesBase.ProcessMastersFiles(FileType.InstrumentMaster, Application.StartupPath + "\\CFG\\MasterFiles\\" + Files[0] + ".dat",
                                    Priority, Local, false, s);
                            }
                        }
                    }
                }

                // Closing the splash is queued with BeginInvoke, so this method does not wait for
                // it.
                m_BaseUIManager.LogonForm().BeginInvoke((MethodInvoker)delegate()
                {
                    if (m_ObjSplash.IsSplashFormVisible)
                    {
                        m_ObjSplash.CloseWaitForm();
                    }
                });

                // CloseLogon runs on UIManagerForm's thread and is waited for, so the logon form
                // is closed before the password checks below.
                if (UIManagerForm.InvokeRequired)
                {
                    UIManagerForm.Invoke((MethodInvoker)delegate()
                    {
                       
                            m_BaseUIManager.CloseLogon();
                       
                    });
                }
                else
                {
                   
                        m_BaseUIManager.CloseLogon();
                    
                }
                // These two calls run on the calling thread, after logon has been closed.
                m_BaseUIManager.PasswordExpiresInformation();
                m_BaseUIManager.IsPasswordAuthenticated();

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

       

        #endregion Process Master Files

        #endregion Processing Master Files

        #region DataReceivedHandler Methods

        private static void HandleRemoveInvestorByObject()
        {
            RemoveInvestorByObject();
        }

        private static void HandleRemoveInvestorByIndex()
        {
            RemoveInvestorByIndex();
        }
        private static readonly object _lockData = new object();

        /// <summary>
        /// This only shows the warning; ShowDuplicateLogonAndLogOff also clears the object cache
        /// and logs off.
        /// </summary>
        private static void ShowDuplicateLogonMessage()
        {
            CacheManager.CacheManager.CustomMessageBox.Show(UIManagerForm, "The Same user have logged on from other system", "Forced LogOff", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static bool processApplicationStart = true;
        /// <summary>
        /// Interval of 60000 ms, one minute.
        /// </summary>
        private static System.Timers.Timer logonTimer = new System.Timers.Timer(60000);

        

        /// <summary>
        /// Application.Exit runs after the user dismisses the error box.
        /// </summary>
        private static void ShowSubscribeFailedAndExit()
        {
            CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, UIManagerForm, "MiddleWare Subscribe Failed", "Trading Desk", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Exit();
        }

        private static void CloseLogonForm()
        {
            m_BaseUIManager.CloseLogon();
        }

        /// <summary>
        /// The user must acknowledge the warning before the change-password form is created with
        /// false.
        /// </summary>
        private static void ShowPasswordExpiredChangePrompt()
        {
            CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, UIManagerForm, "Password Expired", "Trading Desk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            m_BaseUIManager.CreateChangePassword(false);
        }

        private static void CreateOtpForm()
        {
            m_BaseUIManager.CreateOTP();
        }

        private static void ShowOtpSentMessage()
        {
            CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, m_BaseUIManager.LogonForm(), CacheManager.CacheManager.LanguageResource.GetString("OTPGENPMSG"), CacheManager.CacheManager.LanguageResource.GetString("OTPGENP"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// This and the wait-form helpers below call m_ObjSplash directly, so they fail with a null
        /// reference if the splash was never assigned.
        /// </summary>
        private static void ShowMasterWaitForm()
        {
            m_ObjSplash.ShowWaitForm();
        }

        private static void SetProcessingMastersCaption()
        {
            m_ObjSplash.SetWaitFormCaption("Processing Master Files");
        }

        private static void CloseMasterWaitForm()
        {
            m_ObjSplash.CloseWaitForm();
        }

        private static void CloseSplashWaitForm()
        {
            m_ObjSplash.CloseWaitForm();
        }

        private static bool isOrderDownloadTerminated = false;

        /// <summary>
        /// Unlike CloseSplashWaitForm, this checks visibility first, so it can be called when the
        /// wait form may already be closed.
        /// </summary>
        private static void CloseSplashWaitFormIfVisible()
        {
            if (m_ObjSplash.IsSplashFormVisible)
            {
                m_ObjSplash.CloseWaitForm();

            }
        }

        private static void ShowPasswordExpiredNotice()
        {
            CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, UIManagerForm, "Password Expired", "Trading Desk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            m_BaseUIManager.CreateChangePassword(false);
        }

        private static void ShowPasswordExpiresInformation()
        {
            m_BaseUIManager.PasswordExpiresInformation();
        }

        private static void ShowLoggedOffMessage()
        {
            CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, UIManagerForm, "You have been Logged Off", "LogOff", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static void HandleClearInvestorCache()
        {
            ClearInvestorCache();
        }

        private static void HandleLogOff()
        {
            m_BaseUIManager.ProcessLogOff(false);
        }

        /// <summary>
        /// The cache is cleared before ProcessLogOff(true), so nothing left in m_ObjCache is
        /// visible after logoff.
        /// </summary>
        private static void ShowDuplicateLogonAndLogOff()
        {
            CacheManager.CacheManager.CustomMessageBox.Show(UIManagerForm, "The Same user have logged on from other system", "Forced LogOff", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            m_ObjCache.Clear();
            m_BaseUIManager.ProcessLogOff(true);
        }

        private static void AddLastAddedInvestor()
        {
            // Appends CacheManager.LastAddedUser to the investor binding list, so that value must
            // already hold the new investor.
            CacheManager.CacheManager.InvestorDetailsBinding.Add(CacheManager.CacheManager.LastAddedUser);
        }

        private static string USymbol = null;
        private static string DispSym = null;

        private static void RequestPriceGraphInitData()
        {
            // Raises PRICEGRAPHINITDATA with null for both of the other arguments;
            // RequestPriceGraphInit below does exactly the same.
            CacheManager.CacheManager.FireServerDataRecived(null, "PRICEGRAPHINITDATA", null);
        }

        private static string TopTenExchange = null, TopTenProduct = null, TopTenMktWatchGroup = null;
        private static bool TopTenShowResponse = false;

        private static void RequestPriceGraphInit()
        {
            CacheManager.CacheManager.FireServerDataRecived(null, "PRICEGRAPHINITDATA", null);
        }

        #endregion DataReceivedHandler Methods

        #region Notifiers

        /// <summary>
        /// DownloadFile must be set before ShowDownloadError runs. The message uses only element 0
        /// plus ".dat", so it expects a dot-split name such as {"CUST1217", "dat"}.
        /// </summary>
        private sealed class DownloadErrorNotifier
        {
            public string[] DownloadFile;

            public void ShowDownloadError()
            {
                CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, AppController.UIManagerForm, "Error In File [" + DownloadFile[0] + ".dat] Download.", "Master DownLoads Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private sealed class FileDownloadErrorNotifier
        {
            public string[] DownloadFile;

            public void ShowFileDownloadError()
            {
                CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, AppController.UIManagerForm, "Error In File [" + DownloadFile[0] + ".dat] Download.", "Master DownLoads Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The message box is owned by _control. After it is dismissed, the object cache is cleared
        /// and a forced logoff follows with ProcessLogOff(true).
        /// </summary>
        private sealed class PasswordChangeNotifier
        {
            public Control _control;

            public void ShowPasswordChangedAndLogOff()
            {
                CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, _control, "Your Password has been changed and Activated re-start the application to take effect", "Change Password", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                AppController.m_ObjCache.Clear();
                AppController.m_BaseUIManager.ProcessLogOff(true);
            }
        }

        private sealed class InvestorUserIdUpdater
        {
            public EQInvesterDetails Obj;

            public void UpdateInvestorUserId()
            {
                // Copies Obj.UserID onto the cached investor entry found by Obj.UserCode, so Obj
                // must be set before the call.
                CacheManager.CacheManager.InvestorDetails[Obj.UserCode].UserID = Obj.UserID;
            }
        }

        #endregion Notifiers
    }

    /// <summary>
    /// Has the same signature as SetSplashFormCaption, so Control.Invoke can call that method again
    /// on the UI thread.
    /// </summary>
    public delegate void ThreadSafeSetSplashFormCaption(TxSplashScreenManager SplashForm, string caption);
}
