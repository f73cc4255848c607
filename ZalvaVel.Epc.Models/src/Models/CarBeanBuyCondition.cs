namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Credit purchase request: goods code, payment method and remark.
    /// </summary>
    public  class CarBeanBuyCondition
    {
        /// <summary>
        /// 商品编号
        /// </summary>
        public string GoodsCode { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 付款方式
        /// </summary>
        public string PaymentType { get; set; }
    }
}
