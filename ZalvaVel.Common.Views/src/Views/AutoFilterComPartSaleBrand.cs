using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using ZalvaVel.Epc.Models;
using System.Windows;
using ZalvaVel.Common.Views.Base;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    ///     配件订单品牌控件
    /// </summary>
    public class AutoFilterComPartSaleBrand : AutoFilterComPartBrand
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AutoFilterComPartSaleBrand()
            : base((int)PartBusinessType.Sell)
        {
        }
    }
}
