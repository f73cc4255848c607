/*
 * Holds brand_name with its brand_name_py text as plain settable strings.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 品牌联想
    /// </summary>
    public class BrandPyModel
    {
        public string brand_name { get; set; }
        public string brand_name_py { get; set; }
    }
}
