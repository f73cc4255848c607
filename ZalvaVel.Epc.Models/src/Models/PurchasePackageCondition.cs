/*
 * All eleven members are strings, including prices, amount, total_prices and both dates. Nothing
 * here relates total_prices to prices or amount, or checks the dates.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 购买套餐明细
    /// </summary>
    public class PurchasePackageCondition
    {
        public string package_id { get; set; }
        public string package_name { get; set; }
        public string manufacture_id { get; set; }
        public string fac_brand_name { get; set; }
        public string frequency { get; set; }
        public string prices { get; set; }
        public string amount { get; set; }
        public string total_prices { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string AuthCodes { get; set; }
    }
}
