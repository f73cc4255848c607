using ZalvaVel.Epc.Models.Enum;
using ZalvaVel.Epc.Models.Models;
using Newtonsoft.Json;
using System;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 销售订单配件表(商家销售)
    /// </summary>
    public class TPartSaleCart
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }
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
        /// 品牌OE号
        /// </summary>
        public string BrandPartId { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        public string ClientId { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string ClientName { get; set; }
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
        public Int32 Amount { get; set; }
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
        /// 创建人ID
        /// </summary>
        public string CreateUser { get; set; }
        /// <summary>
        /// 创建日时
        /// </summary>
        public DateTime CreateTime { get; set; }
    }
}
