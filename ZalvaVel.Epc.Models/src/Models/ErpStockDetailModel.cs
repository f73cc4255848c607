/*
 * One stock row for a part: its identifiers, spec, brand and quality, along with prices and a
 * stock amount that are all stored as strings.
 */
namespace ZalvaVel.Epc.Models.Models
{
    public class ErpStockDetailModel
    {
        public string part_id { get; set; }

        public string part_name { get; set; }

        public string part_number { get; set; }

        public string oe_number { get; set; }

        public string part_spec { get; set; }

        public string brand_name { get; set; }

        public string part_quality_name { get; set; }

        /// <summary>
        /// sale_price, cost_price and publish_sale_prices are strings, so comparing them as numbers
        /// needs parsing first.
        /// </summary>
        public string sale_price { get; set; }

        public string stock_amount { get; set; }

        /// <summary>
        /// 替代号
        /// </summary>
        public string replace_part_number { get; set; }
        /// <summary>
        /// 成本价
        /// </summary>
        public string cost_price { get; set; }

        public string publish_sale_prices { get; set; }
    }
}
