/*
 * A quote request made of scalar strings, a list of area strings and a list of
 * PublishPartQuoteQuality rows. Both lists stay null until assigned.
 */
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 发布询价条件
    /// </summary>
    public class PublishPartQuoteCondition
    {
        public string part_no { get; set; }

        public string part_name { get; set; }

        public string brand { get; set; }

        public string brand_code { get; set; }

        public string vin_code { get; set; }

        public string manufacturer_id { get; set; }

        public string manufacturer_name { get; set; }

        public string quote_expiry_date { get; set; }

        public List<string> quote_area { get; set; }

        /// <summary>
        /// 发送对象: 1-3 选项, 0 按 send_amount
        /// </summary>
        public int send_type { get; set; }

        /// <summary>
        /// send_amount is a string even though it goes with send_type 0, and nothing parses it
        /// here.
        /// </summary>
        public string send_amount { get; set; }

        public List<PublishPartQuoteQuality> quote_quality { get; set; }
    }

    public class PublishPartQuoteQuality
    {
        public string quality_code { get; set; }

        public string quality_name { get; set; }

        public string part_brand { get; set; }

        /// <summary>
        /// price is nullable, so a quality row can carry no price at all, which differs from a
        /// price of 0.
        /// </summary>
        public decimal? price { get; set; }

        public string remark { get; set; }
    }
}
