/*
 * A pop-up message item. Its title, content and time text are bindable and notify only on a real
 * change. They use the expression form of RaisePropertyChanged, so the raised name follows the
 * property if it is renamed. The remaining members are plain properties with no notification.
 */
using System;
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 弹出消息类
    /// </summary>
    public class PopMessageModel : NotificationObject
    {

        /// <summary>
        /// 消息标题
        /// </summary>
        private string _MessageTitle;

        /// <summary>
        /// 消息标题
        /// </summary>
        public string MessageTitle
        {
            get { return _MessageTitle; }
            set
            {
                // Strings compare by value, so assigning equal text raises nothing. Null to null
                // also counts as no change, while null to "" notifies.
                if (_MessageTitle == value) return;
                _MessageTitle = value;
                RaisePropertyChanged(() => MessageTitle);
            }
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        private string _MessageContent;

        /// <summary>
        /// 消息内容
        /// </summary>
        public string MessageContent
        {
            get { return _MessageContent; }
            set
            {
                if (_MessageContent == value) return;
                _MessageContent = value;
                RaisePropertyChanged(() => MessageContent);
            }
        }

        /// <summary>
        /// 消息时间
        /// </summary>
        private string _MessageTime;

        /// <summary>
        /// 消息时间
        /// </summary>
        public string MessageTime
        {
            get { return _MessageTime; }
            set
            {
                // This is text, not a date, and nothing here derives it from MsgDt. The two can
                // disagree unless the caller sets both.
                if (_MessageTime == value) return;
                _MessageTime = value;
                RaisePropertyChanged(() => MessageTime);
            }
        }

        /// <summary>
        /// 消息日期
        /// </summary>
        public DateTime MsgDt { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        public int MsgType { get; set; }

        /// <summary>
        /// 询价Code或报价Code
        /// </summary>
        public string SpecialNo { get; set; }

        /// <summary>
        /// 是否同事的询价/报价
        /// </summary>
        public string ClientArea { get; set; }
    }
}
