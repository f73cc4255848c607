using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace ZalvaVel.Common.Views.Utils
{
    /// <summary>
    /// 任务栏窗口闪烁
    /// </summary>
    public static class WindowExtensions
    {
        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO info);

        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        private const uint FLASHW_STOP = 0, FLASHW_ALL = 3;

        /// <summary>
        /// 闪烁count次, 每次间隔timeout毫秒
        /// </summary>
        public static void FlashWindow(this Window window, int count, int timeout)
        {
            Flash(window, FLASHW_ALL, (uint)count, (uint)timeout);
        }

        public static void StopFlashingWindow(this Window window)
        {
            Flash(window, FLASHW_STOP, 0, 0);
        }

        private static void Flash(Window window, uint flags, uint count, uint timeout)
        {
            if (window == null)
            {
                return;
            }
            FLASHWINFO info = new FLASHWINFO { hwnd = new WindowInteropHelper(window).Handle, dwFlags = flags, uCount = count, dwTimeout = timeout };
            info.cbSize = (uint)Marshal.SizeOf(info);
            FlashWindowEx(ref info);
        }
    }
}
