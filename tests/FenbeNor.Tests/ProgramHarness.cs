using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Text;
using Microsoft.CSharp;
using Xunit;

namespace FenbeNor.Tests
{
    /// <summary>
    /// A tool reads and writes the files beside its own program (Application.StartupPath), so its
    /// tests run it in a process of its own, from a copy of the program folder, driven by a small
    /// harness program compiled into that folder.
    /// </summary>
    static class ProgramHarness
    {
        /// <summary>
        /// Copies the program and the libraries beside the tests into the folder, and compiles the
        /// harness there as harness.exe.
        /// </summary>
        public static void Install(string install, string program, string harnessSource)
        {
            string testFolder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string library in Directory.GetFiles(testFolder, "*.dll"))
                File.Copy(library, Path.Combine(install, Path.GetFileName(library)));
            File.Copy(Path.Combine(testFolder, program), Path.Combine(install, program));
            CompilerParameters options = new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll" }, Path.Combine(install, "harness.exe"));
            options.GenerateExecutable = true;
            CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromSource(options, harnessSource);
            Assert.False(compiled.Errors.HasErrors, "the harness did not compile");
        }

        /// <summary>
        /// Runs the harness in the folder; it must end by itself, with exit code 0, in time.
        /// </summary>
        public static void Run(string install, int timeoutMilliseconds, string program)
        {
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(install, "harness.exe"))
            {
                UseShellExecute = false,
                WorkingDirectory = install,
                RedirectStandardError = true
            };
            StringBuilder errors = new StringBuilder();
            using (Process harness = Process.Start(start))
            {
                harness.ErrorDataReceived += (sender, e) => errors.AppendLine(e.Data);
                harness.BeginErrorReadLine();
                if (!harness.WaitForExit(timeoutMilliseconds))
                    harness.Kill();
                harness.WaitForExit();
                Assert.True(harness.ExitCode == 0, "the " + program + " did not finish: " + errors);
            }
        }
    }
}
