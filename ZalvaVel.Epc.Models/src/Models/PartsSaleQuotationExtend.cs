/*
 * Flat quotation row mixing ints, decimals, strings and one DateTime. Value-typed members are
 * never null: unset, they default to 0 or DateTime.MinValue.
 */
using System;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 报价清单
    /// </summary>
    public class PartsSaleQuotationExtend
    {
        public int QuoId { get; set; }
        /// <summary>
        /// Amount is an int here but a decimal in PartsSaleQuotation, so copying from there needs
        /// an explicit cast that truncates any fraction.
        /// </summary>
        public int Amount { get; set; }
        public string BrandId { get; set; }
        public string BrandName { get; set; }
        public string BrandPartId { get; set; }
        public string BrandType { get; set; }
        public string CarType { get; set; }
        public string CustomerName { get; set; }
        public string PartId { get; set; }
        public string PartName { get; set; }
        /// <summary>
        /// Price, PurchasePrice and SalePrice are three separate decimals; none is derived from
        /// another.
        /// </summary>
        public decimal Price { get; set; }
        public decimal PurchasePrice { get; set; }
        public decimal SalePrice { get; set; }
        public string ShelfId { get; set; }
        public string ShelfName { get; set; }
        public string Spec { get; set; }
        public int StockAmount { get; set; }
        public string SupplierId { get; set; }
        public string SupplierName { get; set; }
        public string Unit { get; set; }
        public string VinCode { get; set; }
        public string WarehouseId { get; set; }
        public string WarehouseName { get; set; }
        public DateTime SaleQuotationTime { get; set; }
        public string SaleQuotationUser { get; set; }
    }
}
