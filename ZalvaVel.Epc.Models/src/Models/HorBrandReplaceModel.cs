using ZalvaVel.Epc.Models.Enum;

namespace ZalvaVel.Epc.Models.Models
{
    /*
     * 同品牌代替信息
     * */
    public class HorBrandReplaceModel
    {
        /// <summary>
        /// 配件编号
        /// </summary>
        public string part_number { get; set; }
        /// <summary>
        /// 配件名
        /// </summary>
        public string part_name { get; set; }
        /// <summary>
        /// 配件描述
        /// </summary>
        public string part_memo { get; set; }
        /// <summary>
        /// 协商价
        /// </summary>
        public string agency_price { get; set; }
        /// <summary>
        /// 进价2
        /// </summary>
        public string purchase_price2 { get; set; }
        /// <summary>
        /// 销售价2
        /// </summary>
        public string sale_price2 { get; set; }
        /// <summary>
        /// 特价属性
        /// </summary>
        public string real_flag { get; set; }
        /// <summary>
        /// label号码
        /// </summary>
        public string label_number { get; set; }
        /// <summary>
        /// lable日文
        /// </summary>
        public string label_cn { get; set; }
        /// <summary>
        /// 厂牌编码
        /// </summary>
        public string fac_number { get; set; }
    }
}
