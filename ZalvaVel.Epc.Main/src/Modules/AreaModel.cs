/*
 * Plain data carrier for a store area row, with no logic and no change notifications.
 */
namespace ZalvaVel.Epc.Main.Modules
{
    /// <summary>
    /// 店铺区域(GetStoreArea)
    /// </summary>
    public class AreaModel
    {
        public string AreaCode { get; set; }
        public string AreaName { get; set; }
        public string ProvinceId { get; set; }
        public string ProvinceName { get; set; }
        public string ProvincePinYin { get; set; }
    }
}
