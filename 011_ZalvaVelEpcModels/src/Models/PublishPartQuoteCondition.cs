namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 发布询价条件
    /// </summary>
    public class PublishPartQuoteCondition
    {
    }
}
