/*
 * Carries the parameters of one parts-catalogue query as a plain data object with no logic or
 * validation; every member is an auto-property, so an unset int reads as 0 and an unset string as
 * null.
 */
using System;

namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 路虎EPC查询对象
    /// </summary>
    public class LandRoverQueryInfoModel
    {
        /// <summary>
        /// 编号,InitiateQuery之前（第一次 如搜索VIN或repair操作）为null，InitiateQuery之后一般为 YYYYMMDD-guid的字符串此字段提交OrderLiveEPC单用户取消操作
        /// </summary>
        public string EpcCode { get; set; }

        /// <summary>
        /// 查询类型, 必填字段
        /// </summary>
        public int QueryType { get; set; }

        /// <summary>
        /// SearchWithoutStock搜索条件的筛选类型
        /// </summary>
        public int FilterType { get; set; }

        public string Guid { get; set; }

        public string VinCode { get; set; }

        public int VehicleTypeId { get; set; }

        public int CatalogueId { get; set; }

        public int ComponentId { get; set; }

        public int ParentComponentId { get; set; }

        /// <summary>
        /// Kept as one string rather than a collection, so any set of feature IDs has to travel
        /// packed in this single value.
        /// </summary>
        public string FeatureIds { get; set; }

        /// <summary>
        /// 车龄（月），3代表3个月
        /// </summary>
        public int VehicleAgeMonths { get; set; }

        /// <summary>
        /// Reads as 0 when the caller never sets it.
        /// </summary>
        public int Page { get; set; }

        public string ImageName { get; set; }

        /// <summary>
        /// 用户自由输入的搜索条件内容
        /// </summary>
        public string QueryContent { get; set; }
    }
}
