/*
 * Wraps the sale cart list query as an AsynGetData command. The argument object carries the
 * filters, and GetCmdResult forwards them to PreviewPartLogic.Instance in a single call.
 */
namespace ZalvaVel.PurchaseSaleList.Logic
{
    using Epc.Models;
    using Epc.Models.Models;
    using Infrastructure.Logic;
    using Infrastructure.Modules;
    using System;

    /// <summary>
    /// 查询销售缓存参数
    /// </summary>
    public class QueryPreviewSalePartArgs
    {
        public string ChainId { get; set; }
        public string AssId { get; set; }
        public string OrderType { get; set; }
        public string PartId { get; set; }
        public string PartName { get; set; }
        public string PartSpec { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int Days { get; set; }
        public string Status { get; set; }
    }

    public class QueryPreviewSalePartImpl : AsynGetData<QueryPreviewSalePartArgs, SalePartCartJsonModel>
    {
        public override SalePartCartJsonModel GetCmdResult(QueryPreviewSalePartArgs cmd)
        {
            try
            {
               // Arguments are passed by position: OrderType fills flg and AssId fills clientId,
               // which is the reverse of their declaration order in the argument class, and Days
               // fills day.
               return PreviewPartLogic.Instance.GetPartsSaleCartListByCompress(cmd.ChainId, cmd.OrderType, cmd.AssId, cmd.PartId, cmd.PartName, cmd.PartSpec, cmd.PageIndex, cmd.PageSize, cmd.Days, cmd.Status);
            }
            catch (Exception)
            {
                // Any exception, including one from the loader, turns into null, so callers must
                // check for null rather than catch.
                return null;
            }
        }
    }
}
