/*
 * Two int members, both defaulting to 0 when not set.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 套餐使用明细
    /// </summary>
    public class PackageUseDetailModel
    {
        public int No { get; set; }
        public int TotalPage { get; set; }
    }
}
