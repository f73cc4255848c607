/*
 * Holds the state shown by a loading window for a VIN lookup: the VIN, when loading began, elapsed
 * seconds, a status text and whether the close button shows. The class only stores values and
 * raises change notifications for Second, Status and CloseVisible. VinCode and LoadTime raise
 * none, so bindings see only the values present when they first read them.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;

namespace ZalvaVel.Epc.Infrastructure.ViewModel
{
    /// <summary>
    /// 车系加载窗
    /// </summary>
    public class EpcLoadingViewModel : NotificationObject
    {
        /// <summary>
        /// VIN码
        /// </summary>
        public string VinCode { get; set; }
        /// <summary>
        /// 开始加载的时间
        /// </summary>
        public DateTime LoadTime { get; set; }
        private int second = 0;
        /// <summary>
        /// 已经加载的秒
        /// </summary>
        public int Second
        {
            get
            {
                return second;
            }
            set
            {
                second = value;
                this.RaisePropertyChanged("Second");
            }
        }
        /// <summary>
        /// Starts with the in-progress query message, with the close button hidden.
        /// </summary>
        string status = "正在查询中......";
        /// <summary>
        /// 查询状态
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; this.RaisePropertyChanged("Status"); }
        }

        System.Windows.Visibility closeVisible = System.Windows.Visibility.Collapsed;
        /// <summary>
        /// 关闭按钮是否显示
        /// </summary>
        public System.Windows.Visibility CloseVisible
        {
            get { return closeVisible; }
            set { closeVisible = value; this.RaisePropertyChanged("CloseVisible"); }
        }


        public EpcLoadingViewModel()
        {
        }
    }
}
