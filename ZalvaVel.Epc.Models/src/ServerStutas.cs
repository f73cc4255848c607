using ZalvaVel.Epc.Models.Utils;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// Snapshot of server health and licence usage. UKeyStatus is an int code whose values are not
    /// defined here.
    /// </summary>
    public class ServerStutas
    {
        /// <summary>
        /// 数据库连接状态，true-连接正常
        /// </summary>
        public bool DBConnectStatus { get; set; }

        /// <summary>
        /// ukey使用状态
        /// </summary>
        public int UKeyStatus { get; set; }

        /// <summary>
        /// vin解码剩余天数
        /// </summary>
        public int UKeyValidDays { get; set; }

        /// <summary>
        /// EPC使用情况
        /// </summary>
        public bool EpcUse { get; set; }

        /// <summary>
        /// VIN使用情况
        /// </summary>
        public bool VinUse { get; set; }

        /// <summary>
        /// 描述信息
        /// </summary>
        public string ErrorMsg { get; set; }
    }
}
