using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using ZalvaVel.Common.Views.Modules;

namespace ZalvaVel.Common.Views.ViewModel
{
    /// <summary>
    /// 底部消息按钮: 未读消息新的在前, 按钮显示最新一条, 双击打开它
    /// </summary>
    public class BottomMessageViewModel : PopMessageViewModel
    {
        private PopMessageModel _CurrentMsg;

        public BottomMessageViewModel()
            : base(0, null, null, 0, null)
        {
        }

        public Button ButtonMsg { get; set; }

        public UserControl ThisUC { get; set; }

        /// <summary>
        /// 按钮上下跳动的动画(Loaded时由界面设置)
        /// </summary>
        public Storyboard Story { get; set; }

        /// <summary>
        /// 按钮上显示的消息
        /// </summary>
        public PopMessageModel CurrentMsg
        {
            get { return _CurrentMsg; }
            set
            {
                if (_CurrentMsg == value)
                    return;
                _CurrentMsg = value;
                RaisePropertyChanged("CurrentMsg");
            }
        }

        public void AddNewMessage(PopMessageModel model, Action<PopMessageModel> callback)
        {
            Callback = callback;
            AddNewMessage(model);
            CurrentMsg = PopMessageList.FirstOrDefault();
        }

        /// <summary>
        /// 打开消息后显示下一条; 没有消息时动画停止
        /// </summary>
        public new void OpenSingle(PopMessageModel model)
        {
            if (model == null)
                return;
            if (Callback != null)
                Callback(model);
            PopMessageList.Remove(model);
            UnReadMsgCount = PopMessageList.Count;
            CurrentMsg = PopMessageList.FirstOrDefault();
            if (CurrentMsg == null && Story != null)
                Story.Stop(ThisUC);
        }

        public void StoryStart()
        {
            if (Story != null)
                Story.Begin(ThisUC, true);
        }
    }
}
