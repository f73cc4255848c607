using Microsoft.Practices.Prism.ViewModel;
using System.Windows;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 配件Model
    /// </summary>
    public class HyundaiPartDetailModel : NotificationObject
    {
        private Visibility itemVisible;
        private int canUseState;
        /// <summary>
        /// Parts are enabled by default, and CanUseState starts at 0.
        /// </summary>
        private bool isEnableState = true;
        /// <summary>
        /// 序号
        /// </summary>
        public int No { get; set; }
        /// <summary>
        /// 配件号
        /// </summary>
        public string PartCode { get; set; }
        /// <summary>
        /// 始年
        /// </summary>
        public string FromYear { get; set; }
        /// <summary>
        /// 终年
        /// </summary>
        public string ToYear { get; set; }
        /// <summary>
        /// 配件名
        /// </summary>
        public string PartName { get; set; }
        /// <summary>
        /// 部品描述
        /// </summary>
        public string PartDescription { get; set; }
        /// <summary>
        /// 部品备考
        /// </summary>
        public string PartRemark { get; set; }
        /// <summary>
        /// 部品住里注释
        /// </summary>
        public string PartExDescription { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string PartCount { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public string PartPrice { get; set; }
        /// <summary>
        /// 是否符合Wim
        /// </summary>
        public string IsMatchVin { get; set; }
        /// <summary>
        /// Wim图Code
        /// </summary>
        public string PartImageCode { get; set; }
        /// <summary>
        /// 可用状态
        /// </summary>
        public bool IsEnableState
        {
            get { return isEnableState; }
            set { isEnableState = value; RaisePropertyChanged("IsEnableState"); }
        }
        /// <summary>
        /// 可否显示
        /// </summary>
        public Visibility ItemVisible
        {
            get { return itemVisible; }
            set { itemVisible = value; RaisePropertyChanged("ItemVisible"); }
        }


        /// <summary>
        /// CanUseState
        /// 通过WIM检查装配状态
        /// WIM = "1" CanUseState =0  装配
        /// WIM = "0" CanUseState =1  只有车牌装配
        /// WIM = "N" CanUseState =2  不装配
        /// WIM = null CanUseState =3 通过配件备考装配判断是否装配  Buymemo
        /// </summary>
        public int CanUseState
        {
            // Holds one of the codes 0 to 3 listed above. The setter does not check the range.
            get { return canUseState; }
            set { canUseState = value; RaisePropertyChanged("CanUseState"); }
        }

        /// <summary>
        /// 此配件的销售价格
        /// </summary>
        public decimal SalePrice { get; set; }
        
    }
}
