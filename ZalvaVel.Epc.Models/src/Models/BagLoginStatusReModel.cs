namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 检查bag逻辑返回用
    /// </summary>
    public class BagLoginStatusReModel
    {
        /// <summary>
        /// token码
        /// </summary>
        public string BagLoginKey { get; set; }

        /// <summary>
        /// 是否放弃等待
        /// </summary>
        public bool IsAbandon { get; set; }

    }
}
