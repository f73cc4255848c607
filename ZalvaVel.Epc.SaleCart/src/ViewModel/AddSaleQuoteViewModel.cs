using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Epc.SaleCart.ViewModel
{
    /// <summary>
    /// 生成报价销售单: the form holds the share condition itself. On a quote the client goes in the
    /// Supplier* fields (the quote views show them as 客户), our own contact in Contact/ContactPhone.
    /// </summary>
    public class AddSaleQuoteViewModel : ShareCartCondition
    {
        /// <summary>
        /// Shares the given cart ids ("12,15,40"); null when the server refuses, which it reports.
        /// </summary>
        public ShareJsonModel SaveShareSaleCart(string ids)
        {
            ShareCartIds = ids;
            return BaseWcfDataLoader.Instance.ShareSaleCart(this);
        }
    }
}
