/*
 * Three plain strings, partgroup_id, partgroup_name and partgroup_pinyin, stored without checks.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 功能组
    /// </summary>
    public class PartGroupFunctionModel
    {
        public string partgroup_id { get; set; }
        public string partgroup_name { get; set; }
        public string partgroup_pinyin { get; set; }
    }
}
