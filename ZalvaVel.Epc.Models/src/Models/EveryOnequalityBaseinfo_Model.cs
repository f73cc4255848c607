/*
 * A per-quality summary for a part: quality codes and names, brand, prices and quote_times as
 * strings, with enquiry_order_amount as the only integer.
 */
namespace ZalvaVel.Epc.Models.Models
{
    public class EveryOnequalityBaseinfo_Model
    {
        public string quality_code { get; set; }

        public string quality_full_name { get; set; }

        public string quality_short_name { get; set; }

        public int enquiry_order_amount { get; set; }

        public string part_brand { get; set; }

        public string part_brand_id { get; set; }

        public string prices { get; set; }

        public string quote_times { get; set; }
    }
}
