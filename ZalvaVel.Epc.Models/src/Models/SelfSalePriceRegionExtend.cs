using ZalvaVel.Epc.Models.Enum;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Price tier chosen by subscription length. MinMonth and MaxMonth bound the months it covers,
    /// FloatingRate adjusts the price inside that range, and FreeDays adds days at no charge.
    /// </summary>
    public class SelfSalePriceRegionExtend
    {
        /// <summary>
        /// ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 区域名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 最小月数
        /// </summary>
        public int MinMonth { get; set; }
        /// <summary>
        /// 最大月数
        /// </summary>
        public int MaxMonth { get; set; }
        /// <summary>
        /// 规定区域内浮动比例
        /// </summary>
        public decimal FloatingRate { get; set; }
        /// <summary>
        /// 免费天数
        /// </summary>
        public int FreeDays { get; set; }
    }
}
