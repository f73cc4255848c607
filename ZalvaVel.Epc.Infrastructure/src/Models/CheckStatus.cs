namespace ZalvaVel.Epc.Infrastructure.Models
{
    /// <summary>
    /// 加入购物车的结果
    /// </summary>
    public enum CheckStatus
    {
        /// <summary>
        /// 加入成功
        /// </summary>
        ShopNumSure = 1,

        /// <summary>
        /// 超出最大可购买数量
        /// </summary>
        ShopNumNoEnough = 2,

        /// <summary>
        /// 已经在购物车中
        /// </summary>
        InShoppingCarList = 3
    }
}
