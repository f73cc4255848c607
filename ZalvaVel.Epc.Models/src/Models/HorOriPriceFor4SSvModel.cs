using ZalvaVel.Epc.Models.Enum;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 原厂件类
    /// </summary>
    public class HorOriPriceFor4SSvModel
    {
        /// <summary>
        /// 厂牌编
        /// </summary>
        public string fac_number { get; set; }
        /// <summary>
        /// 厂牌名
        /// </summary>
        public string facbrand { get; set; }
        /// <summary>
        /// 配件编号
        /// </summary>
        public string part_number { get; set; }
        /// <summary>
        /// 配件名
        /// </summary>
        public string part_name { get; set; }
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
        /// 品牌配件号
        /// </summary>
        public string brand_partnumber { get; set; }
        /// <summary>
        /// 配件备注
        /// </summary>
        public string part_memo { get; set; }
        /// <summary>
        /// label号码
        /// 02
        /// </summary>
        public string label_number { get; set; }
        /// <summary>
        /// label名
        /// プレアリストメント
        /// </summary>
        public string label_cn { get; set; }
        /// <summary>
        /// image属性
        /// </summary>
        public string  image_flag { get ; set; }
        /// <summary>
        /// 特价属性
        /// </summary>
        public string real_flag { get; set; }
    }
}
