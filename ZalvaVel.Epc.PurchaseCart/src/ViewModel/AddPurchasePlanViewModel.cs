using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Epc.PurchaseCart.ViewModel
{
    /// <summary>
    /// 生成采购计划单: the form holds the share condition itself (supplier and its contact, our own
    /// contact, remark).
    /// </summary>
    public class AddPurchasePlanViewModel : ShareCartCondition
    {
        /// <summary>
        /// Shares the given cart ids ("12,15,40"); null when the server refuses, which it reports.
        /// </summary>
        public ShareJsonModel SaveShareBuyCart(string ids)
        {
            ShareCartIds = ids;
            return BaseWcfDataLoader.Instance.ShareBuyCart(this);
        }
    }
}
