namespace  ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// One server the client may connect to. ServerUri is kept as a raw string, so it is not
    /// checked for a valid address here.
    /// </summary>
    public class ServerModel
    {
        /// <summary>
        /// 服务器编号
        /// </summary>
        public string ServerCode { get; set; }
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ServerUri { get; set; }
        /// <summary>
        ///  服务器名称
        /// </summary>
        public string ServerName { get; set; }
    }
}
