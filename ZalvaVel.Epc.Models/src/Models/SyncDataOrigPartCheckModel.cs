using ZalvaVel.Epc.Models.Enum;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Result of an original-part check. origflag and version are strings ("0"/"1" and a YYYY-MM-DD
    /// date), so callers must compare or parse them as text.
    /// </summary>
    public class SyncDataOrigPartCheckModel
    {
        /// <summary>
        /// 零件号
        /// </summary>
        public string part_number { get; set; }

        /// <summary>
        /// 是否正厂件
        /// 0：非正厂件
        /// 1：正厂件
        /// </summary>
        public string origflag { get; set; }
        /// <summary>
        /// 正厂件版本号
        /// YYYY-MM-DD
        /// </summary>
        public string version { get; set; }
        /// <summary>
        /// 厂牌编码
        /// </summary>
        public string fac_number { get; set; }
    }
}
