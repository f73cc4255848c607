/*
 * Pairs part_brand_id with part_brand as plain strings, the id included.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 配件品牌
    /// </summary>
    public class PartBrandMaster_Model
    {
        public string part_brand_id { get; set; }
        public string part_brand { get; set; }
    }
}
