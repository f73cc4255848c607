namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 按OE号的发布品牌价格
    /// </summary>
    public class PublishBrandTypePriceModel
    {
    }
}
