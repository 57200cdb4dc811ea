using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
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
    }
}
