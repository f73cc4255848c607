/*
 * Plain settable carrier whose members are all strings except ImageSize, a long, so an unset size
 * reads as 0 rather than null.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 原厂件的EPC位置(随发布保存)
    /// </summary>
    public class OeOrigInfoModel
    {
        public string FacId { get; set; }
        public string BrandNumber { get; set; }
        public string GroupId { get; set; }
        public string SeriesNumber { get; set; }
        public string ModelId { get; set; }
        public string MainGroupCode { get; set; }
        public string SubGroupCode { get; set; }
        public string PageNumber { get; set; }
        public string Years { get; set; }
        public string ImageId { get; set; }
        public string ImageDispCode { get; set; }
        public string ImageName { get; set; }
        public long ImageSize { get; set; }
        /// <summary>
        /// Pots is a single string; any structure inside it is left to the code reading it.
        /// </summary>
        public string Pots { get; set; }
    }
}
