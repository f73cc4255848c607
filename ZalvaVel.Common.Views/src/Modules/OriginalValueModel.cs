using System.Collections.Generic;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// Groups the option lists and currency settings as one value, so they can be kept and compared
    /// as a unit.
    /// </summary>
    public class OriginalValueModel
    {
        /// <summary>
        /// 有效期
        /// </summary>
        public List<ExpiryDateModel> ExpiryDate { get; set; }

        /// <summary>
        /// 询价区域
        /// </summary>
        public List<EnquiryAreaModel> EnquiryArea { get; set; }

        /// <summary>
        /// 报价区域
        /// </summary>
        public List<QuoteAreaModel> QuoteArea { get; set; }

        /// <summary>
        /// 临时配置参数值记录类
        /// </summary>
        public ClientSettingValueModel ClientSettingValue { get; set; }
    }
}
