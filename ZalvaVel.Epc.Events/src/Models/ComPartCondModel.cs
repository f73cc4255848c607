namespace ZalvaVel.Epc.Events.Models
{
    /// <summary>
    /// Code and name pair of a part condition; plain data without change notification.
    /// </summary>
    public class ComPartCondModel
    {
        /// <summary>
        /// 配件条件编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 配件条件名称
        /// </summary>
        public string Name { get; set; }
    }
}
