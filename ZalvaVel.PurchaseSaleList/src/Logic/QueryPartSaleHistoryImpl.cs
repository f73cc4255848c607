/*
 * Argument class with chain, brand-part and client fields, plus its AsynGetData handler for sale
 * history. GetCmdResult ignores the arguments and returns a new empty list on each call.
 */
namespace ZalvaVel.PurchaseSaleList.Logic
{
    using Infrastructure.Logic;
    using Infrastructure.Modules;
    using System.Collections.Generic;

    public class QueryPartSaleHistoryArgs
    {
        public string ChainId { get; set; }
        public string BrandPartId { get; set; }
        public string ClientId { get; set; }
    }

    public class QueryPartSaleHistoryImpl : AsynGetData<QueryPartSaleHistoryArgs, List<SaleSaleDetailModel>>
    {
        public override List<SaleSaleDetailModel> GetCmdResult(QueryPartSaleHistoryArgs cmd)
        {
            return new List<SaleSaleDetailModel>();
        }
    }
}
