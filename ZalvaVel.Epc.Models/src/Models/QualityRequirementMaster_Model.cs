/*
 * Four plain strings. quality_short_name and quality_full_name are separate, and neither is
 * derived from the other.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 品质要求
    /// </summary>
    public class QualityRequirementMaster_Model
    {
        public string quality_code { get; set; }
        public string quality_short_name { get; set; }
        public string quality_full_name { get; set; }
        public string remark { get; set; }
    }
}
