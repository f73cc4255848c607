/*
 * Holds one stock row with part identity, brand, quality, price and stock fields, all as plain
 * auto-properties except the integer row number No.
 */
namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class EpcStockExtendModel
    {
        public int No { get; set; }
        public string part_id { get; set; }
        public string part_name { get; set; }
        public string part_number { get; set; }
        public string oe_number { get; set; }
        public string part_spec { get; set; }
        public string brand_name { get; set; }
        public string part_quality_name { get; set; }
        /// <summary>
        /// Prices and stock amounts are strings, so callers must parse them before doing any
        /// arithmetic or comparison.
        /// </summary>
        public string sale_price { get; set; }
        public string stock_amount { get; set; }
        public string replace_part_number { get; set; }

        /// <summary>
        /// 成本价
        /// </summary>
        public string cost_price { get; set; }
        /// <summary>
        /// 指导价
        /// </summary>
        public string publish_sale_prices { get; set; }

    }
}
