using Microsoft.Practices.Prism.ViewModel;
using System.ComponentModel.Composition;
using ZalvaVel.TopInfo.Enum;

namespace ZalvaVel.TopInfo.ViewModel
{
    /// <summary>
    /// 顶部消息栏: one shared instance; the main window takes it from the service locator and hands
    /// it to TopMessage, which every screen calls.
    /// </summary>
    [Export(typeof(TopInfoViewModel))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class TopInfoViewModel : NotificationObject
    {
        private string message;
        private MsgInfoEnum msgType;

        /// <summary>
        /// 消息内容
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; RaisePropertyChanged("Message"); }
        }

        /// <summary>
        /// 消息级别
        /// </summary>
        public MsgInfoEnum MsgType
        {
            get { return msgType; }
            set { msgType = value; RaisePropertyChanged("MsgType"); }
        }

        /// <summary>
        /// 初始化: starts with no message shown.
        /// </summary>
        public void TopInit()
        {
            MsgType = MsgInfoEnum.INFO;
            Message = string.Empty;
        }

        /// <summary>
        /// 显示消息
        /// </summary>
        public void SendMessage(MsgInfoEnum type, string msg)
        {
            MsgType = type;
            Message = msg;
        }
    }
}
