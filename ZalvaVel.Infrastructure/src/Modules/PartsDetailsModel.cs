/*
 * Plain data holder for one parts detail line: quantity, unit, purchase and sale prices,
 * warehouse, shelf, supplier and entry identifiers. It has no logic; CreateTime is nullable, so a
 * line may carry no creation time.
 */
using System;

namespace ZalvaVel.Infrastructure.Modules
{
    public class PartsDetailsModel
    {
        public int No { get; set; }
        public int Amount { get; set; }
        public string Unit { get; set; }
        public decimal Price { get; set; }
        public decimal SalePrice { get; set; }
        public string WarehouseName { get; set; }
        public string ShelfName { get; set; }
        public string SupplierName { get; set; }
        public string PartsEntryId { get; set; }
        public DateTime? CreateTime { get; set; }
        public string PartsName { get; set; }
        public string PartsEntryBatchId { get; set; }

    }
}
