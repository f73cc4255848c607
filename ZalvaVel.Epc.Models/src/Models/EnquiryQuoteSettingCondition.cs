/*
 * Groups enquiry and quote settings: two expiry dates as strings, one enquiry area, and lists of
 * quote areas, brands and groups that stay null unless assigned.
 */
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models.Models
{
    public class EnquiryQuoteSettingCondition
    {
        public string enquiry_expiry_date { get; set; }

        public string enquiry_area { get; set; }

        public string quote_expiry_date { get; set; }

        public List<string> quote_area { get; set; }

        public List<QuoteBrandModel> quote_brand { get; set; }

        public List<QuoteGrpModel> quote_grp { get; set; }
    }
}
