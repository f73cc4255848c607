/*
 * Shows a UCMessage in the shared NoticeWindow, first creating and showing a window when
 * NoticeWindow.Instance is null.
 */
using ZalvaVel.Common.Views.Views;

namespace ZalvaVel.Common.Views.Modules
{
    public class Notice
    {
        /// <summary>
        /// 创建NoticeWindow实例
        /// </summary>
        public static void Show(UCMessage uc)
        {
            CallNoticeWindow(uc);
        }

        /// <summary>
        /// 弹出信息窗口
        /// </summary>
        private static void CallNoticeWindow(UCMessage uc)
        {
            if (NoticeWindow.Instance == null)
            {
                var window = new NoticeWindow();
                window.Show();
            }

            // Reads NoticeWindow.Instance again with no further null check, so the new window is
            // expected to have set it by now.
            NoticeWindow.Instance.AddNotice(uc);
        }

    }
}
