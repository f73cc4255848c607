/*
 * Static relay that forwards error, warning and info messages to one shared view model. SetSender
 * must be called first; until then, every message is dropped without notice.
 */
using ZalvaVel.TopInfo.Enum;
using ZalvaVel.TopInfo.ViewModel;

namespace ZalvaVel.Epc.Models.TopInfo
{
    public class TopMessage
    {
        /// <summary>
        /// 命令处理对象
        /// </summary>
        private static TopInfoViewModel TopInfoVM { get; set; }

        /// <summary>
        /// The three level methods all route through here. The null check turns sending into a
        /// no-op when no sender has been set or null was passed to SetSender.
        /// </summary>
        private static void Send(MsgInfoEnum level, string msg)
        {
            if (TopInfoVM != null)
            {
                TopInfoVM.SendMessage(level, msg);
            }
        }

        public static void Error(string msg)
        {
            Send(MsgInfoEnum.ERROR, msg);
        }

        public static void Warn(string msg)
        {
            Send(MsgInfoEnum.WARN, msg);
        }

        public static void Info(string msg)
        {
            Send(MsgInfoEnum.INFO, msg);
        }

        /// <summary>
        /// 传入消息处理对象
        /// </summary>
        /// <param name="topInfoViewModel"></param>
        public static void SetSender(TopInfoViewModel topInfoViewModel)
        {
            TopInfoVM = topInfoViewModel;
        }
    }
}
