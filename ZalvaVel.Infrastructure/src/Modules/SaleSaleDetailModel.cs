/*
 * Plain data holder for one sales detail row, carrying chain, bill and customer identity, quantity
 * and unit, several price, cost and profit amounts as decimals, and reimbursement and payment
 * fields. It performs no calculation, so totals and profit are only as consistent as the code that
 * fills them.
 */
using System;

namespace ZalvaVel.Infrastructure.Modules
{
    public class SaleSaleDetailModel
    {
        public string ChainId { get; set; }
        public string ChainName { get; set; }
        public int No { get; set; }
        public string BillCode { get; set; }
        public string CustomerName { get; set; }
        public int Amount { get; set; }
        public string Unit { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal OtherPrice { get; set; }
        public string IsUrgent { get; set; }
        public decimal PurchasePrice { get; set; }
        public decimal TotalCast { get; set; }
        public decimal AveragePrice { get; set; }
        public decimal SaleProfit { get; set; }
        public string BrandPartRemark { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime CreateDate { get; set; }
        public string Spec { get; set; }
        public decimal ReimbursementPrice { get; set; }
        public decimal ReimbursementTotalPrice { get; set; }
        public string PaymentType { get; set; }

    }
}
