/*
 * Holds part_name with its part_name_py text as plain settable strings.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 配件名称联想
    /// </summary>
    public class PartNamePyModel
    {
        public string part_name { get; set; }
        public string part_name_py { get; set; }
    }
}
