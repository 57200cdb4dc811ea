using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FenbeNor.CacheManager
{
    /// <summary>
    /// The Win32 calls of the UI: the message beep of the message boxes, and ReleaseCapture with
    /// SendMessage(WM_NCLBUTTONDOWN, HTCAPTION) to drag a borderless window. On other systems
    /// (Mono on Linux) there is no user32: the beep is skipped and the drag is left to the
    /// window manager, so the calls do nothing there.
    /// </summary>
    internal static class NativeMethods
    {
        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "MessageBeep")]
        private static extern bool MessageBeepNative(uint uType);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCaptureNative();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessageNative(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        internal static bool MessageBeep(MessageBoxIcon type)
        {
            return IsWindows && MessageBeepNative((uint)type);
        }

        internal static bool ReleaseCapture()
        {
            return IsWindows && ReleaseCaptureNative();
        }

        internal static int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam)
        {
            return IsWindows ? SendMessageNative(hWnd, Msg, (IntPtr)wParam, (IntPtr)lParam).ToInt32() : 0;
        }
    }
}
