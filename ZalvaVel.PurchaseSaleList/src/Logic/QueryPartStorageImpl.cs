/*
 * Argument class and AsynGetData handler for part storage. GetCmdResult reads neither field and
 * returns a new empty PartsDetailsModel list every time.
 */
namespace ZalvaVel.PurchaseSaleList.Logic
{
    using Infrastructure.Logic;
    using Infrastructure.Modules;
    using System.Collections.Generic;

    public class QueryPartStorageArgs
    {
        public string ChainId { get; set; }
        public string BrandPartId { get; set; }
    }

    public class QueryPartStorageImpl : AsynGetData<QueryPartStorageArgs, List<PartsDetailsModel>>
    {
        public override List<PartsDetailsModel> GetCmdResult(QueryPartStorageArgs cmd)
        {
            return new List<PartsDetailsModel>();
        }
    }
}
