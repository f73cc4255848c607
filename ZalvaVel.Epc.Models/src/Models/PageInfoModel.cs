/*
 * Three int members, each 0 until set, with no relation between them enforced.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 分页信息
    /// </summary>
    public class PageInfoModel
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int TotalCount { get; set; }
    }
}
