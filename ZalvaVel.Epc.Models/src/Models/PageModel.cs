/*
 * PageCount and TotalCount are independent ints; neither is derived from the other.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 分页总数
    /// </summary>
    public class PageModel
    {
        public int PageCount { get; set; }
        public int TotalCount { get; set; }
    }
}
