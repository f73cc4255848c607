using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using ZalvaVel.Epc.Models;
using System.Windows;
using ZalvaVel.Common.Views.Base;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    ///     配件采购品牌控件
    /// </summary>
    public class AutoFilterComPartBuyBrand : AutoFilterComPartBrand
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AutoFilterComPartBuyBrand()
            : base((int)PartBusinessType.Buy)
        {
        }
    }
}
