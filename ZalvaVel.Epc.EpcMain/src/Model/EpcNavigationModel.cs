/*
 * Navigation entry built by EpcCatalog and EPCCondition when a customer is selected. FilterCode,
 * Code, Name, Series_Numbers and ImagePath are plain values filled at creation. ArrowVisible and
 * ResultFlg raise PropertyChanged on each assignment, so a bound arrow or result marker can change
 * after the entry is shown.
 */
using ZalvaVel.Epc.EpcMain.Event;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using System.Windows;
using ZalvaVel.Epc.Infrastructure;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// Navgation代码
    /// </summary>
    public class EPCNavigationModel : NotificationObject
    {
        /// <summary>
        /// Defaults to Visible, the zero value of Visibility. Both publishers shown also set it to
        /// Visible explicitly.
        /// </summary>
        private Visibility arrowVisible;
        /// <summary>
        /// Starts at zero until a caller assigns a result value.
        /// </summary>
        private int resultFlg;

        /// <summary>
        /// 品牌FilterCode
        /// </summary>
        public string FilterCode { get; set; }
        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 名Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 车系
        /// </summary>
        public string Series_Numbers { get; set; }
        /// <summary>
        /// 箭头是否可见
        /// </summary>
        public Visibility ArrowVisible
        {
            get { return arrowVisible; }
            set { arrowVisible = value; RaisePropertyChanged("ArrowVisible"); }
        }
        /// <summary>
        /// 藏入用的
        /// </summary>
        public int ResultFlg
        {
            get { return resultFlg; }
            // Notifies even when the same value is assigned again.
            set { resultFlg = value; RaisePropertyChanged("ResultFlg"); }
        }
        /// <summary>
        /// 小图片名
        /// </summary>
        public string ImagePath { get; set; }
    }
}
