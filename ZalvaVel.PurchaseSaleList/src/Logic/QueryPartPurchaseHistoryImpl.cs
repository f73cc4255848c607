/*
 * Argument class and AsynGetData handler for a part's purchase history. GetCmdResult does not read
 * ChainId or BrandPartId and returns a new empty SalePurchaseDetailModel list on every call, never
 * null.
 */
namespace ZalvaVel.PurchaseSaleList.Logic
{
    using ZalvaVel.Infrastructure.Logic;
    using Epc.Models;
    using Epc.Models.Models;
    using Infrastructure.Modules;
    using PurchaseSaleList.Models;
    using System.Collections.Generic;

    public class QueryPartPurchaseHistoryArgs
    {
        public string ChainId { get; set; }
        public string BrandPartId { get; set; }
    }

    public class QueryPartPurchaseHistoryImpl : AsynGetData<QueryPartPurchaseHistoryArgs, List<SalePurchaseDetailModel>>
    {
        public override List<SalePurchaseDetailModel> GetCmdResult(QueryPartPurchaseHistoryArgs cmd)
        {
            return new List<SalePurchaseDetailModel>();
        }
    }
}
