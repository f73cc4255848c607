namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 构造图表Model
    /// </summary>
    public class HorPartGroupExtend
    {
        /// <summary>
        /// 子系统名称
        /// </summary>
        public string subsys_name { get; set; }

        /// <summary>
        /// 子系统ID
        /// </summary>
        public string subsys_id { get; set; }

        /// <summary>
        /// 子系统代表图片
        /// </summary>
        public string subsys_image { get; set; }

        /// <summary>
        /// 子系统图片所占比例
        /// </summary>
        public int subsysimage_size { get; set; }

        /// <summary>
        /// 零件组名称
        /// </summary>
        public string partgroup_name { get; set; }

        /// <summary>
        /// 零件组ID
        /// </summary>
        public string partgroup_id { get; set; }

        /// <summary>
        /// 零件组图片
        /// </summary>
        public string partgroup_image { get; set; }

        /// <summary>
        /// 零件组图片所占比例
        /// </summary>
        public int partgroupimage_size { get; set; }
    }
}
