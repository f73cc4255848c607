namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 返回bag用
    /// </summary>
    public class BagloginSourceResponse
    {
        /// <summary>
        /// 唯一码，每一用户进入队列都是不同的
        /// </summary>
        public string BagLoginKey { get; set; } 

        /// <summary>
        /// 等待时间
        /// </summary>
        public int WaittingDuration { get; set; }
    }
}
