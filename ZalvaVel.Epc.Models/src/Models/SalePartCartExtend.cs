using ZalvaVel.Epc.Models.Enum;
using ZalvaVel.Epc.Models.Models;
using System;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 再次销售配件相关信息类
    /// </summary>   
    public class SalePartCartExtend
    {
        /// <summary>
        /// 销售车配件ID
        /// </summary>
        public int BuyCartId { get; set; }
        /// <summary>
        /// 渠道配件ID
        /// </summary>
        public string ChainId { get; set; }
        /// <summary>
        /// 配件编号
        /// </summary>
        public string PartId { get; set; }
        /// <summary>
        /// 配件名称
        /// </summary>
        public string PartName { get; set; }
        /// <summary>
        /// 配件名称拼音
        /// </summary>
        public string PartNamePY { get; set; }
        /// <summary>
        /// 品牌编号
        /// </summary>
        public string BrandId { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }
        /// <summary>
        /// 品牌型号
        /// </summary>
        public string BrandType { get; set; }
        /// <summary>
        /// 品牌OE号
        /// </summary>
        public string BrandPartId { get; set; }
        /// <summary>
        /// 配件单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 供应商编号
        /// </summary>
        public string SupplierId { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName { get; set; }
        /// <summary>
        /// VIN号
        /// </summary>
        public string VinCode { get; set; }
        /// <summary>
        /// 配件规格
        /// </summary>
        public string Spec { get; set; }
        /// <summary>
        /// 配件规格拼音
        /// </summary>
        public string SpecPY { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 进价
        /// </summary>
        public decimal PurchasePrice { get; set; }
        /// <summary>
        /// 参考价(销售价)
        /// </summary>
        public decimal ReferencePrice { get; set; }
        /// <summary>
        /// 状态(0:未处理; 5:已处理)
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 计划人ID
        /// </summary>
        public string PlannerId { get; set; }
        /// <summary>
        /// 计划日时
        /// </summary>
        public DateTime PlannerTime { get; set; }
        /// <summary>
        /// 计划人
        /// </summary>
        public string PlannerName { get; set; }
    }
}
