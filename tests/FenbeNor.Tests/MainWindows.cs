using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using FenbeNor.BaseUIManager;
using FenbeNor.ObjectFactory;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    /// <summary>
    /// The main windows (ApplicationStartupForm) of a test. One is never disposed: its Dispose is
    /// the quit, whose Application.Exit closes every open form and leaves a quit message behind
    /// that ends the next message box of a later test at once, its owner left disabled. Dispose
    /// undoes instead what the windows and the test set for the whole program: every static of
    /// the cache (the flags the constructor sets, the handlers on the cache's events, the loaded
    /// data) and the windows' message filters.
    /// </summary>
    sealed class MainWindows : IDisposable
    {
        static readonly FieldInfo[] Statics = typeof(Cache).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral).ToArray();
        readonly object[] old = Statics.Select(f => f.GetValue(null)).ToArray();
        readonly List<ApplicationStartupForm> made = new List<ApplicationStartupForm>();

        public ApplicationStartupForm New()
        {
            ApplicationStartupForm main = new ApplicationStartupForm();
            GC.SuppressFinalize(main); // the finalizer would quit as well
            made.Add(main);
            return main;
        }

        public void Dispose()
        {
            foreach (ApplicationStartupForm main in made)
                Application.RemoveMessageFilter(main);
            for (int i = 0; i < Statics.Length; i++)
                Statics[i].SetValue(null, old[i]);
        }
    }

    /// <summary>
    /// The main window as the controller and the workspaces call it, with nothing behind it; a test overrides what
    /// it watches.
    /// </summary>
    class UIManagerStub : IUIManager
    {
        public event OperationCompeled ProcessCompleted { add { } remove { } }
        public event BatchUploadOperationCompeled BatchOrderUploadCompleted { add { } remove { } }
        public event MarketWatchScriptLoad MarketWatchLoad { add { } remove { } }
        public bool blCXLButtonPressed { get; set; }
        public bool IsRibbonControlMinimized { get { return false; } }
        public virtual bool IsPasswordAuthenticated() { return true; }
        public virtual void ActivateLogon() { }
        public void ActivateOTP() { }
        public virtual void TopTenDataDownloaded(object Param = null) { }
        public virtual void CloseLogon() { }
        public virtual DialogResult CreateOTP() { return DialogResult.OK; }
        public void CloseOTP() { }
        public void CreateChangePassword(bool ChangePasswordThroughMenu = false) { }
        public virtual void PasswordExpiresInformation() { }
        public virtual void ProcessLogOff(bool Exit = false) { }
        public Form LogonForm() { return null; }
        public void ApplyProductBasedMenu() { }
        public virtual Control GetUIControl(string ControlType, string UID, DockPanel Panel = null, string WorkspaceName = null, WidgetDetails Widget = null) { return null; }
    }

    /// <summary>
    /// The folder of the program (Application.StartupPath) is the test host's, which every test run on the machine
    /// shares, so a file a screen reads there is put whole in one step and left: each run puts the same bytes.
    /// </summary>
    static class BesideTheProgram
    {
        /// <summary>Puts the shipped file of that path under CFG (or these bytes) beside the program; gives its path.</summary>
        public static string Put(string file, byte[] bytes = null)
        {
            string beside = Path.Combine(Application.StartupPath, "CFG", file), own = beside + Guid.NewGuid().ToString("N");
            bytes = bytes ?? File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", file));
            if (File.Exists(beside) && File.ReadAllBytes(beside).SequenceEqual(bytes))
                return beside;
            Directory.CreateDirectory(Path.GetDirectoryName(beside));
            File.WriteAllBytes(own, bytes);
            try { File.Move(own, beside); }
            catch (IOException) { File.Replace(own, beside, null); }
            return beside;
        }
    }
}
