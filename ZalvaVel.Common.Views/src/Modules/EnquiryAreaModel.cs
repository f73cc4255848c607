/*
 * Plain code and name pair for one area choice, with no change notification.
 */
namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 询价区域选项
    /// </summary>
    public class EnquiryAreaModel
    {
        public string EnquiryAreaCode { get; set; }

        public string EnquiryAreaName { get; set; }
    }
}
