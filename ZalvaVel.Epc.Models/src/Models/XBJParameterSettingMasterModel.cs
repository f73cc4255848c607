using System.Collections.Generic;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Enquiry settings response. Read OriginalValue and ClientSettingValue only when cret_flag is
    /// the string "1"; any other value means the fetch failed. OriginalValue holds every drop-down
    /// choice, and ClientSettingValue holds the saved selections, which match the choices by code.
    /// The quote side keeps lists (area, brand, group), so several choices may be saved, while the
    /// enquiry side keeps a single code and name per field. QuoteBrandModel and QuoteGrpModel are
    /// used for both the choices and the saved values, so changing either one affects both.
    /// </summary>
    public class XBJParameterSettingMaster_Model
    {
        /// <summary>
        /// 操作结果标志
        /// 1代表数据取得正常
        /// 其他代表取得数据失败
        /// </summary>
        public string cret_flag { get; set; }

        /// <summary>
        /// 询价相关下拉菜单原始数据
        /// </summary>
        public OriginalValue_Model OriginalValue { get; set; }
        /// <summary>
        /// 询价相关下拉菜单选中（保存）数据
        /// </summary>
        public ClientSettingValue_Model ClientSettingValue { get; set; }
    }

/// <summary>
/// 询价相关下拉菜单原始数据
/// </summary>
public class OriginalValue_Model
{
    /// <summary>
    /// 有效期
    /// </summary>
    public List<Expirydate_Model> expiry_date { get; set; }
    /// <summary>
    /// 询价地区
    /// </summary>
    public List<EnquiryArea_Model> enquiry_area { get; set; }
    /// <summary>
    /// 查询地区
    /// </summary>
    public List<QuoteArea_Model> quote_area { get; set; }

    /// <summary>
    /// 品牌下拉框
    /// </summary>
    public List<QuoteBrandModel> quote_brand { get; set; }

    /// <summary>
    /// 车身号
    /// </summary>
    public List<QuoteGrpModel> quote_grp { get; set; }

}

/// <summary>
/// 有效期
/// </summary>
public class Expirydate_Model
{
    /// <summary>
    /// 有效期code
    /// </summary>
    public string expiry_date_code { get; set; }

    /// <summary>
    /// 有效期name
    /// </summary>
    public string expiry_date_name { get; set; }

}

/// <summary>
/// 询价地区
/// </summary>
public class EnquiryArea_Model
{
    /// <summary>
    /// 询价地区code
    /// </summary>
    public string enquiry_area_code { get; set; }

    /// <summary>
    /// 询价地区name
    /// </summary>
    public string enquiry_area_name { get; set; }

}

/// <summary>
/// 查询地区
/// </summary>
public class QuoteArea_Model
{
    /// <summary>
    /// 字母编号
    /// </summary>
    public string id { get; set; }

    /// <summary>
    /// 查询地区name
    /// </summary>
    public string name { get; set; }

    /// <summary>
    /// 查询地区shortname
    /// </summary>
    public string short_name { get; set; }

    /// <summary>
    /// 查询地区pinyin
    /// </summary>
    public string pinyin { get; set; }

    /// <summary>
    /// 查询地区首字母
    /// </summary>
    public string first_char { get; set; }

    /// <summary>
    /// 查询地区缩写
    /// </summary>
    public string short_hand { get; set; }


}

/// <summary>
/// 询价相关下拉菜单选中（保存）数据
/// </summary>
public class ClientSettingValue_Model
{
    /// <summary>
    /// 询价相关下拉菜单保存的数据
    /// </summary>
    public ClientSettingEnquiry_Model ClientSettingEnquiry { get; set; }

    /// <summary>
    /// 报价相关下拉菜单保存的数据
    /// </summary>
    public ClientSettingQuote_Model ClientSettingQuote { get; set; }
}

/// <summary>
/// 询价相关下拉菜单保存的数据
/// </summary>
public class ClientSettingEnquiry_Model
{
    /// <summary>
    /// 有效期code
    /// </summary>
    public string expiry_date_code { get; set; }
    /// <summary>
    /// 有效期name
    /// </summary>
    public string expiry_date_name { get; set; }
    /// <summary>
    /// 询价地区code
    /// </summary>
    public string enquiry_area_code { get; set; }
    /// <summary>
    /// 询价地区name
    /// </summary>
    public string enquiry_area_name { get; set; }

}

/// <summary>
/// 报价相关下拉菜单保存的数据
/// </summary>
public class ClientSettingQuote_Model
{
    /// <summary>
    /// 有效期code
    /// </summary>
    public string expiry_date_code { get; set; }
    /// <summary>
    /// 有效期name
    /// </summary>
    public string expiry_date_name { get; set; }
    /// <summary>
    /// 查询地区
    /// </summary>
    public List<ClientSettingQuoteArea_Model> quote_area_code { get; set; }
    /// <summary>
    /// 品牌下拉框
    /// </summary>
    public List<QuoteBrandModel> quote_brand_code { get; set; }
    /// <summary>
    /// 车型号
    /// </summary>
    public List<QuoteGrpModel> quote_grp { get; set; }
}

/// <summary>
/// 查询地区
/// </summary>
public class ClientSettingQuoteArea_Model
{
    /// <summary>
    /// 字母编号
    /// </summary>
    public string quote_area_code { get; set; }
    /// <summary>
    /// 字母编号NAME
    /// </summary>
    public string quote_area_name { get; set; }

}

/// <summary>
/// 品牌下拉框
/// </summary>
public class QuoteBrandModel
{
    /// <summary>
    /// 品牌编号
    /// </summary>
    public string epc_brand_code { get; set; }
    /// <summary>
    /// 品牌NAME
    /// </summary>
    public string epc_brand_name { get; set; }

}
/// <summary>
/// 车型号
/// </summary>
public class QuoteGrpModel
{
    /// <summary>
    /// 品牌编号
    /// </summary>
    public string epc_brand_code { get; set; }

    /// <summary>
    /// 品牌NAME
    /// </summary>
    public string epc_brand_name { get; set; }

    /// <summary>
    /// 车系编码
    /// </summary>
    public string epc_grp_code { get; set; }

    /// <summary>
    /// 车系名
    /// </summary>
    public string epc_grp_name { get; set; }

}
}
