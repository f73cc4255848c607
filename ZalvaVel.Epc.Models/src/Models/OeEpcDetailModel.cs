/*
 * Six plain string members with no validation. Years is text, so its format is whatever the sender
 * supplies.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 发布件的EPC位置
    /// </summary>
    public class OeEpcDetailModel
    {
        public string FacId { get; set; }
        public string BrandNumber { get; set; }
        public string SeriesNumber { get; set; }
        public string ModelId { get; set; }
        public string GroupId { get; set; }
        public string Years { get; set; }
    }
}
