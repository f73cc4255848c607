/*
 * Holds one replacement-part row: row number, Facbrand, replacement number, purchase and sale
 * prices as strings, and a memo.
 */
namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class EpcReplacePartModel
    {
        public int No { get; set; }
        public string Facbrand { get; set; }
        public string ReplaceNumber { get; set; }
        public string PurchasePrice { get; set; }
        public string SalePrice { get; set; }
        public string PartMemo { get; set; }

    }
}
