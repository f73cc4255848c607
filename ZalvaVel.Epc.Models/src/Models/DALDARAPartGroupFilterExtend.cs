namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 功能列表里的配件组搜索
    /// </summary>
    public class DALDARAPartGroupFilterExtend
    {
        /// <summary>
        /// Subsystem name, shown with the part group found by the search.
        /// </summary>
        public string subsys_name { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string partgroup_name { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public string partgroup_id { get; set; }

        /// <summary>
        /// 名称过滤
        /// </summary>
        public string partgroup_pinyin { get; set; }
    }
}
