using ZalvaVel.Epc.Models.Enum;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 配件套餐或随车工具类
    /// </summary>
    public class HorPartKitModel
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
        /// 4：随车工具
        /// 6：随车套餐
        /// </summary>
        public string fac_type { get; set; }
        /// <summary>
        /// 0：厂商配件图片口
        /// 1：用户资料配件图片口
        /// </summary>
        public string image_flag { get; set; }
        /// <summary>
        /// 0：正常占
        /// 1：以旧换DB ,MT,CAP
        /// </summary>
        public string real_flag { get; set; }
    }
}
