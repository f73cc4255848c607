namespace ZalvaVel.Epc.Infrastructure.Models
{
    /// <summary>
    /// 查询结果的匹配记录
    /// </summary>
    public class RecordResultsModel
    {
        /// <summary>
        /// 是否全部匹配
        /// </summary>
        public bool IsAllMatch { get; set; }

        /// <summary>
        /// 匹配的零件组代码
        /// </summary>
        public string PartGroupCode { get; set; }
    }
}
