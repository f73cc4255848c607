/*
 * Shapes the data for the package purchase screen. A root model holds frequency options, each with
 * its own discount list, plus the chosen packages and some date and price settings. Every amount,
 * date and count is a string, so any arithmetic on them needs parsing first. No member here checks
 * or converts values.
 */
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Util;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 购买配置内包详细界面父类
    /// </summary>
    public class BuyPackageInitaialModel
    {
        /// <summary>
        /// Frequency options offered for purchase; each entry carries its own discount tiers in
        /// PackageDiscount.
        /// </summary>
        public List<Packagefrequency_Model> package_frequency { get; set; }

        /// <summary>
        /// One row per manufacturer package. total_prices and month_prices are kept as given and
        /// are not computed here from prices and amount.
        /// </summary>
        public List<PackageList_Model> package_info { get; set; }

        public string  start_date { get; set; }

        public string end_date { get; set; }

        public string default_month_times { get; set; }

        public string package_start_prices { get; set; }

        public string package_add_fac_prices { get; set; }

        public string package_top_prices { get; set; }



    }

    public class Packagefrequency_Model
    {
        public string package_name { get; set; }

        public string frequency { get; set; }

        public string instructions { get; set; }

        /// <summary>
        /// 折扣列表
        /// </summary>
        public List<PackageNamediscount_Model> PackageDiscount { get; set; }
    }

    /// <summary>
    /// One discount tier: a purchase_time and its discount, both kept as text.
    /// </summary>
    public class PackageNamediscount_Model
    {
        public string purchase_time { get; set; }

        public string discount { get; set; }
    }

    public class PackageList_Model
    {
        public string manufacture_id { get; set; }

        public string fac_brand_name { get; set; }

        public string package_id { get; set; }

        public string package_name { get; set; }

        public string frequency { get; set; }

        public string prices { get; set; }

        public string amount { get; set; }

        public string total_prices { get; set; }

        public string start_date { get; set; }

        public string end_date { get; set; }

        public string month_prices { get; set; }

        public string AuthCodes { get; set; }
    }
}
