/*
 * Carries one row of brand pricing: a row number, brand name and code, purchase and sale prices,
 * contact fields and a memo.
 */
using ZalvaVel.WCFProxy.SelviRio;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class BrandPriceModel
    {
        public int No { get; set; }
        public string BrandName { get; set; }
        /// <summary>
        /// Prices are strings, so nothing here formats, parses or validates them.
        /// </summary>
        public string PurchasePrice { get; set; }
        public string SalePrice { get; set; }
        public string BrandCode { get; set; }
        //经销商联系方式
        public string QQ { get; set; }
        public string Phone { get; set; }
        public string CompanyName { get; set; }

        public string PartMemo { get; set; }

    }

}
