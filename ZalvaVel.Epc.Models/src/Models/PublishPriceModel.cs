/*
 * publish_price is a decimal that defaults to 0 when unset. id and publish_id are separate longs
 * with no link enforced here.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 发布品牌价格
    /// </summary>
    public class PublishPriceModel
    {
        public long id { get; set; }
        public long publish_id { get; set; }
        public string brand_type { get; set; }
        public string brand_name { get; set; }
        public decimal publish_price { get; set; }
        public string publish_description { get; set; }
    }
}
