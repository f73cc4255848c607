namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 铭牌图片文件检测请求参数实体
    /// </summary>
    public class VehicleNameplateRequestModel
    {
        /// <summary>
        /// 厂牌编号
        /// </summary>
        public string ManufacturerId { get; set; }

        /// <summary>
        /// VIN
        /// </summary>
        public string Vin { get; set; }

        /// <summary>
        /// 铭牌图片文件(Base64)
        /// </summary>
        public string VinImage { get; set; }
    }
}
