using System.Collections.Generic;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 购买套餐: pay_type "0" fixed months, "1" free dates.
    /// </summary>
    public class PurchasePackageConditionJsonModel
    {
        public int ClientCount { get; set; }

        public int TotalMonth { get; set; }

        /// <summary>
        /// Kept as text, not a number: it is compared as "0" or "1", as the summary says.
        /// </summary>
        public string pay_type { get; set; }

        public List<PurchasePackageCondition> PurchasePackageList { get; set; }
    }
}
