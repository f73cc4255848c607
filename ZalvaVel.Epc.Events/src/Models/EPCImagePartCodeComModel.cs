/*
 * Carries the image, catalog, group and brand codes and names for one image-part pairing as plain
 * auto-properties with no change notification.
 */
namespace ZalvaVel.Epc.Events.Models
{
    /// <summary>
    /// 原图名称信息的Model类
    /// </summary>
    public class EPCImagePartCodeComModel
    {
        public string ImageCode { get; set; }
        public string PartCode { get; set; }
        public string CatalogCode { get; set; }
        public string MainGpCode { get; set; }
        public string SubGpCode { get; set; }
        public string PageNumber { get; set; }
        public string ImageDispCode { get; set; }
        /// <summary>
        /// ImageSize is the only non-string member and defaults to 0 when unset, while the fourteen
        /// strings default to null.
        /// </summary>
        public int ImageSize { get; set; }
        public string ImageName { get; set; }
        public string BrandId { get; set; }
        public string Pots { get; set; }
        public string GroupName { get; set; }
        public string BrandName { get; set; }
        public string GrpCode { get; set; }
        public string GrpName { get; set; }
    }
}
