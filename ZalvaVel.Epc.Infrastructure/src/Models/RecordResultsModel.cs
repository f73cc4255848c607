namespace ZalvaVel.Epc.Infrastructure.Models
{
    /// <summary>
    /// 查询结果的匹配记录
    /// </summary>
    public class RecordResultsModel
    {
    }
}
