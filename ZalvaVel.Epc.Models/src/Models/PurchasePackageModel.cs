/*
 * Two int members, No and TotalPage, both 0 until set.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 已购套餐
    /// </summary>
    public class PurchasePackageModel
    {
        public int No { get; set; }
        public int TotalPage { get; set; }
    }
}
