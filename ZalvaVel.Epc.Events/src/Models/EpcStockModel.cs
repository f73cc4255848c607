/*
 * One stock record: brand, amount and prices as decimals, warehouse, shelf and supplier names, and
 * a creation time that is DateTime.MinValue if never set.
 */
using System;

namespace ZalvaVel.Epc.Events.Models
{
    public class EpcStockModel
    {
        public string BrandName { get; set; }
        public decimal Amount { get; set; }
        public decimal Price { get; set; }
        public decimal SalePrice { get; set; }
        public string WarehouseName { get; set; }
        public string ShelfName { get; set; }
        public string SupplierName { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
