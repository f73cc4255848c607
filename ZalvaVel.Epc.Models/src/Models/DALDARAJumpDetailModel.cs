namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 跳转使用
    /// </summary>
    public class DALDARAJumpDetailModel
    {
        /// <summary>
        /// 图片信息的id
        /// </summary>
        public long detail_id { get; set; }

        /// <summary>
        /// 图标编码
        /// </summary>
        public string image_dispcode { get; set; }

        /// <summary>
        /// 坐标点
        /// </summary>
        public string pos { get; set; }

        /// <summary>
        /// 流程号
        /// </summary>
        public string series_number { get; set; }

        /// <summary>
        /// 用途
        /// </summary>
        public string main_number { get; set; }

        /// <summary>
        /// 辅助用途
        /// </summary>
        public string sub_number { get; set; }

        /// <summary>
        /// 图片id
        /// </summary>
        public string image_id { get; set; }

        /// <summary>
        /// 配件号
        /// </summary>
        public string part_number { get; set; }

        /// <summary>
        /// 相关内容路数
        /// </summary>
        public string page_number { get; set; }

        /// <summary>
        /// 尺寸
        /// </summary>
        public long image_size { get; set; }

        /// <summary>
        /// 图片文件名
        /// </summary>
        public string image_name { get; set; }

        /// <summary>
        /// 图片介绍
        /// </summary>
        public string image_description { get; set; }
    }
}
