namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// 商品传输实体对象
    /// </summary>
    [SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP0101:AccessorDeclarationsMustBeOnOwnLine", Justification = "Reviewed."), SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP1000:KeywordsMustBeSpacedCorrectly", Justification = "Reviewed."), SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed.")]
    public class EpcSalePartModel : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        /// <summary>
        /// Only No raises PropertyChanged. Changes to any other property will not refresh bound
        /// views until the row is rebuilt.
        /// </summary>
        private int no;
        /// <summary>
        /// 序号
        /// </summary>
        public int No { get { return no; } set { no = value; RaisePropertyChanged("No"); } }

        /// <summary>
        /// 客户姓名
        /// </summary>
        public String CustomerName { get; set; }

        /// <summary>
        /// Vin码
        /// </summary>
        public String VinCode { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public String PartName { get; set; }

        /// <summary>
        /// 配件名Id
        /// </summary>
        public String PartId { get; set; }

        /// <summary>
        /// 品牌Id
        /// </summary>
        public String BrandId { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        public String BrandName { get; set; }

        /// <summary>
        /// 车型
        /// </summary>
        public String CarType { get; set; }

        /// <summary>
        /// 商品类型 1-原厂 2-OE 3-AM
        /// </summary>
        public String BrandType { get; set; }

        /// <summary>
        /// 商品Id 无用字段
        /// </summary>
        public String BrandPartId { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public String Spec { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public String Unit { get; set; }

        /// <summary>
        /// 商品Id的数量
        /// </summary>
        public Int32 Amount { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public Decimal Price { get; set; }

        /// <summary>
        /// 采购价
        /// </summary>
        public Decimal PurchasePrice { get; set; }

        /// <summary>
        /// 验收价
        /// </summary>
        public Decimal SalePrice { get; set; }

        /// <summary>
        /// 库存量
        /// </summary>
        public Int32 StockAmount { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        public String SupplierId { get; set; }

        /// <summary>
        /// 供应商名字
        /// </summary>
        public String SupplierName { get; set; }

        /// <summary>
        /// 仓库Id
        /// </summary>
        public String WarehouseId { get; set; }

        /// <summary>
        /// 仓库名字
        /// </summary>
        public String WarehouseName { get; set; }

        /// <summary>
        /// 仓库区域Id
        /// </summary>
        public String ShelfId { get; set; }

        /// <summary>
        /// 仓库区域名字
        /// </summary>
        public String ShelfName { get; set; }

        /// <summary>
        /// 添加报价人
        /// </summary>
        public String SaleQuotationUser { get; set; }
        /// <summary>
        /// 报价人名字
        /// </summary>
        public String SaleQuotationUserName { get; set; }
        /// <summary>
        /// 报价时间
        /// </summary>
        public DateTime SaleQuotationTime { get; set; }

        /// <summary>
        /// 报价单号Id
        /// </summary>
        public Int32 QuoId { get; set; }

        /// <summary>
        /// 报价状态
        /// </summary>
        public String Status { get; set; }
    }
}
