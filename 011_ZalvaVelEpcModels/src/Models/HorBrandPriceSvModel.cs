namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 品牌价格
    /// </summary>
    public class HorBrandPriceSvModel
    {
    }
}
