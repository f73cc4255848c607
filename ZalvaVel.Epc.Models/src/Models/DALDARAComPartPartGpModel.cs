namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 配件组在线备件用
    /// </summary>
    public class DALDARAComPartPartGpModel
    {
        /// <summary>
        /// 系统ID
        /// </summary>
        public long sys_id { get; set; }

        /// <summary>
        /// 系统名
        /// </summary>
        public string sys_name { get; set; }

        /// <summary>
        /// 子系统ID
        /// </summary>
        public long subsys_id { get; set; }

        /// <summary>
        /// 子系统名
        /// </summary>
        public string subsys_name { get; set; }

        /// <summary>
        /// Part group id is a long here, while DALDARAPartGroupFilterExtend keeps it as a string.
        /// </summary>
        public long partgroup_id { get; set; }

        /// <summary>
        /// 配件组名
        /// </summary>
        public string partgroup_name { get; set; }

        /// <summary>
        /// 配件组名字过滤
        /// </summary>
        public string partgroup_pinyin { get; set; }
    }
}
