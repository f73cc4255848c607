/*
 * Holds the plain request and reply shapes of the SelviRio service. These cover query conditions,
 * vehicle and part lookups, series filter order, descriptions and data versions. They also cover
 * the advertising sale flow: templates, sale orders, sale headers, detail lines, pay results and
 * click logs. The types carry no logic; each is a set of auto properties, and several are empty or
 * only inherit a shape from the Epc models. When a reply is read through JsonHelper, members bind
 * to fields by name, so renaming one, lower-case names included, stops that field from filling.
 */
using System;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.WCFProxy.SelviRio
{
    /// <summary>
    /// 查询条件(只含版本号和参数)
    /// </summary>
    public class BaseCondition : CusCondition
    {
    }

    /// <summary>
    /// APC查询条件; vin 只在车辆解码时发送
    /// </summary>
    public class DALDARACusCondition : BaseCondition
    {
        public string vin { get; set; }
    }

    /// <summary>
    /// 车型扩展信息
    /// </summary>
    public class DALDARAModelExtend
    {
    }

    /// <summary>
    /// 附加属性
    /// </summary>
    public class DALDARAExattrModel : HorExattrModel
    {
    }

    /// <summary>
    /// 品牌件适用车型
    /// </summary>
    public class DALDARACarBrandPartModel
    {
        /// <summary>
        /// Every member is text, the series year included, so years compare and sort as strings.
        /// </summary>
        public string brand_name { get; set; }
        public string group_cn { get; set; }
        public string partcode { get; set; }
        public string series_name { get; set; }
        public string series_year { get; set; }
    }

    /// <summary>
    /// 车系排序(导航筛选顺序; 字段同 CytaRex 服务的 HorSeriesOrderModel)
    /// </summary>
    public class BaseSeriesOrderModel
    {
        /// <summary>
        /// CanClick is text, not a flag. FilterSeq is the one numeric member, so sorting by it puts
        /// 2 before 10.
        /// </summary>
        public string CanClick { get; set; }
        public string FilterCode { get; set; }
        public string FilterName { get; set; }
        public int FilterSeq { get; set; }
    }

    /// <summary>
    /// 论述
    /// </summary>
    public class DaldaraDescModel
    {
        public string desc_code { get; set; }
        public string desc_text { get; set; }
        public string desc_type { get; set; }
    }

    /// <summary>
    /// 名称解释
    /// </summary>
    public class DaldaraNameExplainModel : HorNameExplainModel
    {
    }

    /// <summary>
    /// 厂商车系车型参数更新版本
    /// </summary>
    public class VersionModel
    {
        /// <summary>
        /// Both members are text, so versions compare as strings: "9" sorts after "10".
        /// </summary>
        public string data_desc { get; set; }
        public string data_version { get; set; }
    }

    /// <summary>
    /// 替换件
    /// </summary>
    public class DALDARAReplacePartModel
    {
    }

    /// <summary>
    /// 广告-客户品牌、车系、主组、图片
    /// </summary>
    public class DALDARAAdCusModel
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// 广告-子组(含点击量与折扣)
    /// </summary>
    public class DALDARAAdSubGroupModel
    {
        public string brand_number { get; set; }
        public string brand_name { get; set; }
        public string grpid { get; set; }
        public string group_cn { get; set; }
        public string main_number { get; set; }
        public string main_name { get; set; }
        public string sub_number { get; set; }
        public string sub_name { get; set; }
        public string image_dispcode { get; set; }
        public string image_description { get; set; }
        /// <summary>
        /// "1": 可购买
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// Counts are whole numbers, while AvgIncreaseRate and MemDiscount are decimal so rates
        /// keep their fractions exactly.
        /// </summary>
        public int CTRCount { get; set; }
        public decimal AvgIncreaseRate { get; set; }
        public int ImageGrpCount { get; set; }
        public decimal MemDiscount { get; set; }
    }

    /// <summary>
    /// 广告模板
    /// </summary>
    public class AdTempModel
    {
        /// <summary>
        /// Id is the only numeric member; the type, value and both addresses are text.
        /// </summary>
        public int Id { get; set; }
        public string TempName { get; set; }
        public string TempType { get; set; }
        public string TempUri { get; set; }
        public string TempValue { get; set; }
        public string BackgroundUri { get; set; }
    }

    /// <summary>
    /// 广告销售单
    /// </summary>
    public class AdSaleNoModel
    {
        public string SaleNo { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime DeadTime { get; set; }
        /// <summary>
        /// PayedTime and both effective times may be null. CreateTime and DeadTime are plain
        /// DateTime, so they always hold a value, at least DateTime.MinValue.
        /// </summary>
        public DateTime? PayedTime { get; set; }
        public string PaymentType { get; set; }
        public string PayStatus { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// TotalMoney is decimal, so the sale total keeps exact cents.
        /// </summary>
        public decimal TotalMoney { get; set; }
        public string PayNo { get; set; }
        public DateTime? EffectiveStartTime { get; set; }
        public DateTime? EffectiveEndTime { get; set; }
    }

    /// <summary>
    /// 销售单与支付单号; Result -1 失败, -2 生成支付单号失败, -3 已支付或已撤销(见 OrderStatus)
    /// </summary>
    public class SaleAndPayIdExtend
    {
        public int Result { get; set; }
        public string OrderStatus { get; set; }
        public string PayNo { get; set; }
        public string SaleNo { get; set; }
        /// <summary>
        /// 已被其它用户购买的子组
        /// </summary>
        public AdSaleDetailsExtend[] NotSaleList { get; set; }
    }

    /// <summary>
    /// 广告销售单头
    /// </summary>
    public class AdSaleHeaderExtend
    {
        /// <summary>
        /// CompanyCode and AdNo are int here while AreaCode and ManufacturerId stay text, and
        /// AdItemCtrlogModel uses the same kinds for the same names.
        /// </summary>
        public int CompanyCode { get; set; }
        public int AdNo { get; set; }
        public string AdUri { get; set; }
        public int Amount { get; set; }
        public string AreaCode { get; set; }
        public string ManufacturerId { get; set; }
        public string ProjectCode { get; set; }
        public decimal TotalMoney { get; set; }
        public string CreateUser { get; set; }
    }

    /// <summary>
    /// 广告销售单明细(子组)
    /// </summary>
    public class AdSaleDetailsExtend
    {
        /// <summary>
        /// A detail line repeats sub-group fields of DALDARAAdSubGroupModel under PascalCase names:
        /// CTRCount as is, grpid as GrpId, image_dispcode as ImageDispcode.
        /// </summary>
        public int Amount { get; set; }
        public string BrandNum { get; set; }
        public int CTRCount { get; set; }
        /// <summary>
        /// Discount, VipDiscount, IncreaseRate and TotalPrice are decimal for exact money and
        /// rates.
        /// </summary>
        public decimal Discount { get; set; }
        public string GrpId { get; set; }
        public string ImageDispcode { get; set; }
        public decimal IncreaseRate { get; set; }
        public string MainCode { get; set; }
        public string SubCode { get; set; }
        public decimal VipDiscount { get; set; }
        public decimal TotalPrice { get; set; }
        public string BrandName { get; set; }
        public string GrpName { get; set; }
        public string MainName { get; set; }
        public string SubName { get; set; }
        /// <summary>
        /// Status is an int here, while the sub-group's status is the text "1".
        /// </summary>
        public int Status { get; set; }
    }

    /// <summary>
    /// 广告点击记录
    /// </summary>
    public class AdItemCtrlogModel
    {
        /// <summary>
        /// A click record names the clicked sub-group by its brand, group, main and sub numbers
        /// plus the picture code, all as text.
        /// </summary>
        public int CompanyCode { get; set; }
        public string ProjectCode { get; set; }
        public string AreaCode { get; set; }
        public string ManufacturerId { get; set; }
        public string BrandNumber { get; set; }
        public string GrpId { get; set; }
        public string MainNumber { get; set; }
        public string SubNumber { get; set; }
        public string ImageDispcode { get; set; }
    }
}
