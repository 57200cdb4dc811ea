using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FenbeNor.RestoreApplication;
using Xunit;

namespace FenbeNor.Tests
{
    public class RestoreApplicationTests
    {
        static object Field(object target, string name)
        {
            return typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        static void Call(object target, string name, Type argType, params object[] args)
        {
            MethodInfo method = argType == null
                ? typeof(frmMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                : typeof(frmMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { argType }, null);
            method.Invoke(target, args);
        }

        [Fact]
        public void Restore_copies_every_backup_file_back_over_the_same_relative_path()
        {
            string root = Path.Combine(Path.GetTempPath(), "restore" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Backups", "bin", "x86"));
            File.WriteAllText(Path.Combine(root, "Backups", "app.cfg"), "backup");
            File.WriteAllText(Path.Combine(root, "Backups", "bin", "x86", "lib.dll"), "backup lib");
            File.WriteAllText(Path.Combine(root, "app.cfg"), "current");
            string oldDirectory = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = root;
                using (frmMain form = new frmMain())
                {
                    // The scan and the copy run as the Restore button's workers do, once the user
                    // has confirmed: the scan over CurrentDirectory\Backups, then the copy.
                    ((BackgroundWorker)Field(form, "_bwFileSearch")).WorkerReportsProgress = true;
                    ((BackgroundWorker)Field(form, "_bwFileCopy")).WorkerReportsProgress = true;
                    typeof(frmMain).GetField("_pathName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, Path.Combine(root, "Backups"));
                    Call(form, "WalkDirectory", typeof(string), Path.Combine(root, "Backups"));
                    Call(form, "_bwFileCopy_DoWork", null, null, null);
                }
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
            }

            Assert.Equal("backup", File.ReadAllText(Path.Combine(root, "app.cfg")));
            Assert.Equal("backup lib", File.ReadAllText(Path.Combine(root, "bin", "x86", "lib.dll")));
        }

        [Fact]
        public void A_backup_with_files_only_in_subfolders_is_restored_while_its_progress_is_painted()
        {
            string root = Path.Combine(Path.GetTempPath(), "restore" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Backups", "cfg", "deep"));
            File.WriteAllText(Path.Combine(root, "Backups", "cfg", "b.xml"), "b");
            File.WriteAllText(Path.Combine(root, "Backups", "cfg", "deep", "c.dat"), "c");
            string oldDirectory = Environment.CurrentDirectory;
            List<string> shown = new List<string>();
            ThreadExceptionEventHandler failed = (sender, e) => shown.Add(e.Exception.GetType().Name);
            Application.ThreadException += failed;
            BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
            try
            {
                Environment.CurrentDirectory = root;
                using (frmMain form = new frmMain())
                using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    // Every box that opens is noted and closed, as the user would.
                    boxes.Tick += (sender, e) =>
                    {
                        foreach (Form open in Application.OpenForms.OfType<Form>().Where(open => open != form).ToList())
                        {
                            shown.Add(open.Text);
                            open.Close();
                        }
                    };
                    boxes.Start();
                    form.Show();
                    // Restore, once the user has said yes: the scan reports to the form's handler, and
                    // the bar is painted after each report, as the window does between the worker's posts.
                    ProgressBar bar = (ProgressBar)typeof(frmMain).GetField("pbRestoreStatus", own).GetValue(form);
                    BackgroundWorker search = (BackgroundWorker)typeof(frmMain).GetField("_bwFileSearch", own).GetValue(form);
                    PropertyInfo style = bar.GetType().GetProperty("DisplayStyle");
                    style.SetValue(bar, Enum.Parse(style.PropertyType, "CustomText"));
                    search.WorkerReportsProgress = true;
                    search.ProgressChanged += (ProgressChangedEventHandler)Delegate.CreateDelegate(typeof(ProgressChangedEventHandler), form, "_bwFileSearch_ProgressChanged");
                    search.ProgressChanged += (sender, e) => bar.Refresh();
                    typeof(frmMain).GetField("_pathName", own).SetValue(form, Path.Combine(root, "Backups"));
                    typeof(frmMain).GetMethod("WalkDirectory", own, null, new[] { typeof(string) }, null).Invoke(form, new object[] { Path.Combine(root, "Backups") });
                    DateTime end = DateTime.Now.AddSeconds(20);
                    while (shown.Count == 0 && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                }
            }
            finally
            {
                Application.ThreadException -= failed;
                Environment.CurrentDirectory = oldDirectory;
            }

            Assert.Equal(new[] { "Information" }, shown.ToArray());
            Assert.Equal("b", File.ReadAllText(Path.Combine(root, "cfg", "b.xml")));
            Assert.Equal("c", File.ReadAllText(Path.Combine(root, "cfg", "deep", "c.dat")));
        }

        [Fact]
        public void A_backup_file_that_cannot_be_read_leaves_the_current_file_in_place()
        {
            string root = Path.Combine(Path.GetTempPath(), "restore" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Backups"));
            File.WriteAllText(Path.Combine(root, "Backups", "app.cfg"), "backup");
            File.WriteAllText(Path.Combine(root, "app.cfg"), "current");
            string oldDirectory = Environment.CurrentDirectory;
            List<string> shown = new List<string>();
            try
            {
                Environment.CurrentDirectory = root;
                using (frmMain form = new frmMain())
                using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    boxes.Tick += (sender, e) =>
                    {
                        foreach (Form open in Application.OpenForms.OfType<Form>().Where(open => open != form).ToList())
                        {
                            shown.Add(open.Text);
                            open.Close();
                        }
                    };
                    boxes.Start();
                    form.Show();
                    ((BackgroundWorker)Field(form, "_bwFileSearch")).WorkerReportsProgress = true;
                    ((BackgroundWorker)Field(form, "_bwFileCopy")).WorkerReportsProgress = true;
                    typeof(frmMain).GetField("_pathName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, Path.Combine(root, "Backups"));
                    Call(form, "WalkDirectory", typeof(string), Path.Combine(root, "Backups"));
                    // The backup found by the scan can no longer be read when the copy comes to it.
                    File.Delete(Path.Combine(root, "Backups", "app.cfg"));
                    Call(form, "_bwFileCopy_DoWork", null, null, null);
                }
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
            }

            Assert.Equal(new[] { "Error" }, shown.ToArray());
            Assert.Equal("current", File.ReadAllText(Path.Combine(root, "app.cfg")));
        }
    }
}
