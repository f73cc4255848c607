namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 配图Model
    /// </summary>
    public class HorRealImageExtendModel
    {
        /// <summary>
        /// 主组编号
        /// </summary>
        public string fac_type { get; set; }
        /// <summary>
        /// 主组图片编号
        /// </summary>
        public string fac_number { get; set; }
        /// <summary>
        /// 主组图片名称
        /// </summary>
        public string fac_name { get; set; }
        /// <summary>
        /// 零件号
        /// </summary>
        public string part_number { get; set; }
        /// <summary>
        /// 零件名称
        /// </summary>
        public string part_name { get; set; }
        /// <summary>
        /// 配图名称
        /// </summary>
        public string image_name { get; set; }
        /// <summary>
        /// 配图大小
        /// </summary>
        public string image_size { get; set; }
        /// <summary>
        /// 零件规格
        /// </summary>
        public string part_spec { get; set; }
    }
}
