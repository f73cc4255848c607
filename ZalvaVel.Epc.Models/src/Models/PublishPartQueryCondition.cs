/*
 * Paging and filter criteria travel in one object. The string filters and the long PubUser are
 * plain values, and BeginDate and EndDate are text, so their format is up to the caller.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 发布查询条件; PageIndex 0 asks for the totals (PageModel).
    /// </summary>
    public class PublishPartQueryCondition
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string OENumber { get; set; }
        public string PartNumber { get; set; }
        public string PartName { get; set; }
        public string PartSpec { get; set; }
        public string BrandName { get; set; }
        public string PubStatus { get; set; }
        public long PubUser { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
    }
}
