/*
 * Plain data holder: settable string properties for a part, its brands, VIN, group and
 * manufacturer, with no validation and no change notification.
 */
namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 询价/报价窗口打开时带入的配件信息
    /// </summary>
    public class BasePartModel
    {
        public string PartId { get; set; }

        public string PartName { get; set; }

        public string SpecBrand { get; set; }

        public string Brand { get; set; }

        public string BrandCode { get; set; }

        public string VinCode { get; set; }

        public string GrpCode { get; set; }

        public string GrpName { get; set; }

        public string ManufacturerId { get; set; }

        public string ManufacturerName { get; set; }
    }
}
