/*
 * Declares P/Invoke bindings to the kernel32 timer-queue API, along with the flag values and
 * callback signature those calls use. A caller creates a queue, adds timers to it with a callback,
 * due time and period, can reschedule a timer, and deletes the timers and then the queue.
 */
using System;
using System.Runtime.InteropServices;

namespace FenbeNor.BaseUIManager
{
    //
    // Flags for timer queues and Win32.
    //
    public enum TimerQueueTimerFlags : uint
    {
        ExecuteDefault = 0x0,
        ExecuteInTimerThread = 0x00000020,
        ExecuteInIoThread = 0x00000001,
        ExecuteInPersistentThread = 0x00000080,
        ExecuteLongFunction = 0x00000010,
        ExecuteOnlyOnce = 0x00000008,
        TransferImpersonation = 0x00000100,
    }

    /// <summary>
    /// The bool is marshalled as one byte to match the native BOOLEAN. The delegate instance must
    /// stay referenced while its timer exists, because native code holds only a function pointer.
    /// </summary>
    public delegate void Win32WaitOrTimerCallback(
            IntPtr lpParam,
            [MarshalAs(UnmanagedType.U1)] bool bTimedOut
            );

    public static class TQTimerWin32
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr CreateTimerQueue();

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool DeleteTimerQueue(IntPtr timerQueue);

        [DllImport("Kernel32.dll", SetLastError = true)]
        public static extern bool DeleteTimerQueueEx(
            IntPtr timerQueue,
            IntPtr completionEvent
            );

        /// <summary>
        /// On success, newTimer receives the handle that the change and delete calls expect. A
        /// period of 0 makes the timer fire only once.
        /// </summary>
        [DllImport("Kernel32.dll", SetLastError = true)]
        public static extern bool CreateTimerQueueTimer(
            out IntPtr newTimer,
            IntPtr timerQueue,
            Win32WaitOrTimerCallback callback,
            IntPtr userState,
            uint dueTime,
            uint period,
            TimerQueueTimerFlags flags
            );

        /// <summary>
        /// Forwards to the native call with the handle's current value.
        /// </summary>
        public static bool ChangeTimerQueueTimer(
            IntPtr timerQueue,
            ref IntPtr timer,
            uint dueTime,
            uint period
            )
        {
            return ChangeTimerQueueTimerNative(timerQueue, timer, dueTime, period);
        }

        [DllImport("Kernel32.dll", SetLastError = true, EntryPoint = "ChangeTimerQueueTimer")]
        private static extern bool ChangeTimerQueueTimerNative(
            IntPtr timerQueue,
            IntPtr timer,
            uint dueTime,
            uint period
            );

        [DllImport("Kernel32.dll", SetLastError = true)]
        public static extern bool DeleteTimerQueueTimer(
            IntPtr timerQueue,
            IntPtr timer,
            IntPtr completionEvent
        );
    }
}
