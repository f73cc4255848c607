/*
 * Plain data row for a part's purchase history, used as the element type of
 * QueryPartPurchaseHistoryImpl's result. It raises no change notifications.
 */
namespace ZalvaVel.PurchaseSaleList.Models
{
    using System;

    public class SalePurchaseDetailModel
    {
        public string ChainId { get; set; }
        public string ChainName { get; set; }
        public int No { get; set; }
        public string BillCode { get; set; }
        public string SupplierName { get; set; }
        public int Amount { get; set; }
        public string Unit { get; set; }
        public decimal PurchasePrice { get; set; }
        /// <summary>
        /// Stored as given; nothing here computes it from Amount and PurchasePrice.
        /// </summary>
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// Nullable, so a row may have no creation time and displays must handle null.
        /// </summary>
        public DateTime? CreateTime { get; set; }
        public decimal OtherPrice { get; set; }
        public string DisplayOffset { get; set; }
        public int RejectAmount { get; set; }
        public string PaymentType { get; set; }
        public Decimal Rate { get; set; }
        public Decimal RateAmount { get; set; }
        public string Phone { get; set; }
    }
}
