using ZalvaVel.Epc.Models.Enum;


namespace ZalvaVel.Epc.Models.Models
{
    /*
     * 分享达人使用二维码类
     * */
    public class ShareCodeDiscountReModel
    {/// <summary>
    /// 折扣金额
    /// </summary>
        public string DiscountMoney { get; set; }
        /// <summary>
        /// 采购编号No
        /// </summary>
        public string Business_no { get; set; }
    }
}
