namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 结构体，用于解析功能名称中携带的指令信息
    /// </summary>
    public class FuncNameStructModel
    {
        /// <summary>
        /// 系统名称
        /// </summary>
        public string sys_name { get; set; }

        /// <summary>
        /// 子系统名称
        /// </summary>
        public string subsys_name { get; set; }

        /// <summary>
        /// 功能名称
        /// </summary>
        public string func_name { get; set; }
    }
}
