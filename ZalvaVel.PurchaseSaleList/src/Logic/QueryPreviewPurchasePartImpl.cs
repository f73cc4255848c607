namespace ZalvaVel.PurchaseSaleList.Logic
{
    using ZalvaVel.Infrastructure.Logic;
    using Epc.Models;
    using Epc.Models.Models;
    using Infrastructure.Modules;
    using System;

    #region 查询采购单据缓存

    /// <summary>
    /// 查询采购单据缓存参数
    /// </summary>
    public class QueryPreviewPurchasePartArgs
    {
        /// <summary>
        /// 配件公司代码
        /// </summary>
        public string ChainId { get; set; }

        /// <summary>
        /// 查询标志
        /// </summary>
        public string OrderType { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        public string AssId { get; set; }

        /// <summary>
        /// 配件代码
        /// </summary>
        public string PartId { get; set; }

        /// <summary>
        /// 配件名称
        /// </summary>
        public string PartName { get; set; }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string PartSpec { get; set; }

        /// <summary>
        /// 页索引
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 页大小
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 制单人
        /// </summary>
        public string CreateUser { get; set; }
        /// <summary>
        /// 天数
        /// </summary>
        public int Day { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        public string Status { get; set; }
    }

    /// <summary>
    /// 查询采购单据缓存
    /// </summary>
    public class QueryPreviewPurchasePartImpl : AsynGetData<QueryPreviewPurchasePartArgs, PurchasePartCartJsonModel>
    {
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public override PurchasePartCartJsonModel GetCmdResult(QueryPreviewPurchasePartArgs cmd)
        {
            // Any exception, including service and network faults, is swallowed and turned into
            // null, so callers must treat null as a failed load, distinct from an empty page.
            try
            {
                // OrderType feeds the loader's flg argument and AssId its supplierId argument;
                // arguments pass in the loader's order, not in the order the properties are
                // declared.
                return PreviewPartLogic.Instance.GetPartsBuyCartListByCompress(cmd.ChainId, cmd.OrderType, cmd.AssId, cmd.PartId, cmd.PartName, cmd.PartSpec, cmd.PageIndex, cmd.PageSize, cmd.CreateUser, cmd.Day, cmd.Status);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
    #endregion
}
