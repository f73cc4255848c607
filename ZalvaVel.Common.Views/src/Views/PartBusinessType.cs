namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 配件业务类型(品牌联想用): 1 报价, 2 采购, 3 销售
    /// </summary>
    public enum PartBusinessType
    {
        Quote = 1,
        Buy = 2,
        Sell = 3
    }
}
