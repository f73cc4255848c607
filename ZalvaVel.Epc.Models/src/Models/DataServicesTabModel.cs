using System;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 新增数据服务，数据服务列表Model(临时)
    /// </summary>
    public class DataServicesTabModel
    {

        /// <summary>
        /// 品种代码
        /// </summary>
        public string ItemCode { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string ItemUnit { get; set; }
        /// <summary>
        /// 时长
        /// </summary>
        public decimal Duration { get; set; }
        /// <summary>
        /// 截止日期
        /// </summary>
        public string EndDate { get; set; }
        /// <summary>
        /// 授权类型（操作，引用，机密）
        /// </summary>
        public string LicenseType { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Amount { get; set; }
        /// <summary>
        /// 成本价格
        /// </summary>
        public decimal CostPrice { get; set; }
        /// <summary>
        /// 销售价格
        /// </summary>
        public decimal SalePrice { get; set; }
        /// <summary>
        /// 合计价格
        /// </summary>
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// 试用期天
        /// </summary>
        public int TryoutDay { get; set; }

        /// <summary>
        /// FreeDays and Month are also present on LicenseRenewOrderTabModel, so values can be
        /// copied across between the two.
        /// </summary>
        public int FreeDays { get; set; }
        public int Month { get; set; }
    }
}
