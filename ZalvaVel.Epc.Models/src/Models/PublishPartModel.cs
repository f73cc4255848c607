/*
 * PubUser and ContactUser are long ids, each paired with a separate name string. Nothing keeps an
 * id and its name in step, so both must be set together.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 原厂件发布记录
    /// </summary>
    public class PublishPartModel
    {
        public long Id { get; set; }
        public string OENumber { get; set; }
        public string PartNumber { get; set; }
        public string PartName { get; set; }
        public string PartSpec { get; set; }
        /// <summary>
        /// PubDate and PubStatus are strings, so dates and statuses are kept exactly as received.
        /// </summary>
        public string PubDate { get; set; }
        public string PubStatus { get; set; }
        public long PubUser { get; set; }
        public string PubUserName { get; set; }
        public long ContactUser { get; set; }
        public string ContactUserName { get; set; }
        public string ContactUserQQ { get; set; }
        public string ContactUserWX { get; set; }
        public string ContactUserPhone { get; set; }
        /// <summary>
        /// 1 有OE信息
        /// </summary>
        public int HasOeInfo { get; set; }
    }
}
