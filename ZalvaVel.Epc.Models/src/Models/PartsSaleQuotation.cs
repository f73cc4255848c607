/*
 * Amount and Price are decimals defaulting to 0, so an unset price looks the same as a zero price.
 * The rest are strings.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 报价单
    /// </summary>
    public class PartsSaleQuotation
    {
        public decimal Amount { get; set; }
        public string BrandPartId { get; set; }
        public string ClientName { get; set; }
        public string CreateUser { get; set; }
        public string ModelName { get; set; }
        public decimal Price { get; set; }
        public string SupplierId { get; set; }
        public string VinCode { get; set; }
    }
}
