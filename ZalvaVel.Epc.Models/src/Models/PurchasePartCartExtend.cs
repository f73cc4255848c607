namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 采购车明细: the server sends purchase and sale cart rows in the same shape.
    /// </summary>
    public class PurchasePartCartExtend : SalePartCartExtend
    {
    }
}
