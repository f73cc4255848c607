using ZalvaVel.Epc.Models.Enum;


namespace ZalvaVel.Epc.Models.Models
{
    /*
     * 分享折扣查询类
     * */
    public class ShareCodedDiscountCondition
    {
        /// <summary>
        /// 分享编号
        /// </summary>
        public string ShareCode { get; set; }
        /// <summary>
        /// 订单金额
        /// </summary>
        public string order_money { get; set; }
    }
}
