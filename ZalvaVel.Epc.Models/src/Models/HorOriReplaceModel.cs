using ZalvaVel.Epc.Models.Enum;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 原厂件代替类
    /// </summary>
    public class HorOriReplaceModel
    {
        /// <summary>
        /// 品牌编码
        /// </summary>
        public string fac_number { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string facbrand { get; set; }
        /// <summary>
        /// 配件编号
        /// </summary>
        public string part_number { get; set; }
        /// <summary>
        /// 配件名称
        /// </summary>
        public string part_name { get; set; }
        /// <summary>
        /// 配件描述
        /// </summary>
        public string part_memo { get; set; }
        /// <summary>
        /// 进价1
        /// </summary>
        public string purchase_price { get; set; }
        /// <summary>
        /// 进价2
        /// </summary>
        public string purchase_price2 { get; set; }
        /// <summary>
        /// 销售价
        /// </summary>
        public string sale_price { get; set; }
        /// <summary>
        /// 销售价2
        /// </summary>
        public string sale_price2 { get; set; }
        /// <summary>
        /// Image属性
        /// 1
        /// </summary>
        public string image_flag { get; set; }
        /// <summary>
        /// 特价属性
        /// 1
        /// </summary>
        public string real_flag { get; set; }
        /// <summary>
        /// Label编号
        /// IO
        /// </summary>
        public string label_number { get; set; }
        /// <summary>
        /// Label名称
        /// IO
        /// </summary>
        public string label_cn { get; set; }

    }
}
