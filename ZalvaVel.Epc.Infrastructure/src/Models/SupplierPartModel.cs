namespace ZalvaVel.Epc.Infrastructure.Models
{
    /// <summary>
    /// 供应商零件搜索model
    /// </summary>
    public class SupplierPartModel
    {

        /// <summary>
        /// prices and stock are strings, so comparing or sorting them is textual ("10" sorts before
        /// "9") until they are parsed.
        /// </summary>
        public int No { get; set; }
        /// <summary>
        /// 零件件号
        /// </summary>
        public string part_no { get; set; }
        /// <summary>
        /// 替代零件
        /// </summary>
        public string replace_no { get; set; }

        /// <summary>
        /// 零件名
        /// </summary>
        public string quality_name { get; set; }
        /// <summary>
        /// 零件品牌
        /// </summary>
        public string part_brand { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public string prices { get; set; }
        /// <summary>
        /// 价格状况(此时是以类别的code形式存在(code对应名称))
        /// </summary>
        public string prices_status { get; set; }

        /// <summary>
        /// This is the display name for the code in prices_status. The two are set separately, and
        /// nothing here keeps them in step.
        /// </summary>
        public string prices_status_name { get; set; }
        /// <summary>
        /// 库存
        /// </summary>
        public string stock { get; set; }
        /// <summary>
        /// 库存状况(此时是以类别的code形式存在(code对应名称))
        /// </summary>
        public string stock_status { get; set; }

        /// <summary>
        /// This pairs with stock_status the same way prices_status_name pairs with prices_status.
        /// </summary>
        public string stock_status_name { get; set; }
        /// <summary>
        /// 中国－省
        /// </summary>
        public string mch_code { get; set; }
        /// <summary>
        /// 中国－市
        /// </summary>
        public string area_code { get; set; }
        /// <summary>
        /// 中国－县/区
        /// </summary>
        public string project_code { get; set; }
        /// <summary>
        /// 公司名
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string ContactName { get; set; }
        /// <summary>
        /// 电话号
        /// </summary>
        public string ContactPhone { get; set; }
        /// <summary>
        /// 主计划
        /// </summary>
        public string tim_id { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 是否通MIMS系统采购的零件
        /// 1:通过MIMS系统采购的零件
        /// </summary>
        public string is_mimed { get; set; }

    }
}
