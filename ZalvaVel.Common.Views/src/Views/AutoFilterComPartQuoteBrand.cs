using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using ZalvaVel.Epc.Models;
using System.Windows;
using ZalvaVel.Common.Views.Base;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    ///     配件报价品牌控件
    /// </summary>
    public class AutoFilterComPartQuoteBrand : AutoFilterComPartBrand
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AutoFilterComPartQuoteBrand()
            : base((int)PartBusinessType.Quote)
        {
        }
    }
}
