/*
 * Holds one price row with a number, Facbrand, two purchase and sale price pairs kept as strings,
 * a brand code and a memo. None of its properties notifies.
 */
namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class PriceFor4SModel
    {
        public int No { get; set; }
        public string Facbrand { get; set; }
        public string PurchasePrice { get; set; }
        public string SalePrice { get; set; }
        public string PurchasePrice2 { get; set; }
        public string SalePrice2 { get; set; }
        public string BrandCode { get; set; }

        public string PartMemo { get; set; }

    }
}
