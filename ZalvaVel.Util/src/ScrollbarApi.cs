/*
 * Uses user32 calls to read and change the scrollbars of a WinForms control's native window.
 * GetWindowLong with GWL_STYLE reads the window style bits, which are masked with WS_HSCROLL or
 * WS_VSCROLL; for example, style 0x00300000 has both bits set. ShowScrollBar hides a bar. Reading
 * Control.Handle creates the native window if it does not exist yet.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;//负责处理鼠标和键盘导航，用户界面元素的窗口对象，以及公共对话框
using System.Diagnostics;//提供一些类，可使您与系统进程、事件日志和性能计数器进行交互。

namespace ZalvaVel.Util
{
    public static class ScrollbarApi
    {
        public const int GWL_STYLE = (-16);
        public const int WS_VSCROLL = 0x00200000;
        public const int WS_HSCROLL = 0x00100000;
        /// <summary>
        /// Passed as ShowScrollBar's iBar argument; 0 is SB_HORZ, so only the horizontal bar is
        /// affected.
        /// </summary>
        private const Int32 ScrollBar = 0;
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]//用DllImport声明的外部静态函数可以被C#调用//获得状态API函数成员
        public static extern Int32 GetWindowLong(IntPtr hWnd, Int32 Index);
        [DllImport("user32.dll", EntryPoint = "ShowScrollBar")]
        private static extern Int32 ShowScrollBar(IntPtr hWnd, Int32 iBar, Int32 bShow);

        /// <summary>
        /// 窗口(形式，对话框)是否含有水平的滚动条
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool HasHorizontalScrollbar(Control control)
        {
            //GWL_STYLE参数表明控制当前窗口样式的函数、滚动条类型标记、大小标记等功能参数 
            return ((GetWindowLong(control.Handle, GWL_STYLE) & WS_HSCROLL) != 0);
        }

        /// <summary>
        /// 窗口(形式，对话框)是否含有垂直的滚动条
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool HasVerticalScrollbar(Control control)
        {
            //GWL_STYLE参数表明控制当前窗口样式的函数、滚动条类型标记、大小标记等功能参数       //WS_VSCROLL 窗口是垂直滚动条
            return ((GetWindowLong(control.Handle, GWL_STYLE) & WS_VSCROLL) != 0);
        }

        /// <summary>
        /// 让窗口隐藏滚动条
        /// </summary>
        public static void HideScrollBar(Control control)
        {
            int s = GetWindowLong(control.Handle, GWL_STYLE);
            // Only a control whose style has the horizontal bit is touched; one with just a
            // vertical bar is left unchanged.
            if ((s & WS_HSCROLL) == WS_HSCROLL)
            {
                // A bShow of 0 hides the bar and leaves it visible to no one.
                ShowScrollBar(control.Handle, ScrollBar, 0);//iBar属性告诉方法只影响ScrollBar属性的水平滚动条 //设置滚动条
            }
        }
    }
}
