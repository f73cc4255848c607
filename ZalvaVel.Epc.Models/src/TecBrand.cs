using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// Brand entry for cross-reference lookups; isDefault is an int flag rather than a bool.
    /// </summary>
    public  class TecBrand
    {
        /// <summary>
        /// 厂商ID
        /// </summary>
        public int mfrId { get; set; }

        /// <summary>
        /// 厂商名称
        /// </summary>
        public string mfrName { get; set; }

        /// <summary>
        /// 是否默认品牌
        /// </summary>
        public int isDefault { get; set; }
    }

    /// <summary>
    /// Cross-reference part with OE numbers, replacement links, attributes and images.
    /// </summary>
    public class TecBrandPart
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string uid { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string articleNumber { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        public string mfrName { get; set; }

        /// <summary>
        /// 最小计数单位
        /// </summary>
        public int quantityPerPackage { get; set; }

        /// <summary>
        /// OE号
        /// </summary>
        public List<OemNumbersItem> oemNumbers { get; set; }

        /// <summary>
        /// 替代该商品的商品编码
        /// </summary>
        public List<ReplacesArticles> replacesArticles { get; set; }

        /// <summary>
        /// 被该商品替代的商品编码
        /// </summary>
        public List<ReplacesArticles> replacedByArticles { get; set; }

        /// <summary>
        /// 配件属性
        /// </summary>
        public List<ArticleCriteria> articleCriteria { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        public List<Logo> images { get; set; }
    }


    /// <summary>
    /// OE号对象
    /// </summary>
    public class OemNumbersItem
    {
        /// <summary>
        /// oe零件号
        /// </summary>
        public string articleNumber { get; set; }

        /// <summary>
        /// oe厂商Id
        /// </summary>
        public int mfrId { get; set; }

        /// <summary>
        /// mfrId对应的厂商名称
        /// </summary>
        public string mfrName { get; set; }
    }

    /// <summary>
    /// 替代、被替代的商品编码
    /// </summary>
    public class ReplacesArticles
    {
        /// <summary>
        /// 商品编码
        /// </summary>
        public string articleNumber { get; set; }
    }

    /// <summary>
    /// 配件属性集合
    /// </summary>
    public class ArticleCriteria
    {
        /// <summary>
        /// 配件属性名
        /// </summary>
        public string criteriaDescription { get; set; }

        /// <summary>
        /// 配件属性值
        /// </summary>
        public string formatedVal { get; set; }
    }

    /// <summary>
    /// 图片
    /// </summary>
    public class Logo
    {
        /// <summary>
        /// 图片地址
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// draw 产品示意图
        /// logo 品牌Logo
        /// </summary>
        public string type { get; set; }
    }

    /// <summary>
    /// Paged request for parts matching an OE number, limited to the listed brands.
    /// </summary>
    public class TecBrandPartRequestModel
    {
        /// <summary>
        /// Brands holds brand names as strings, not mfrId values; an empty or null list is sent as
        /// is.
        /// </summary>
        public string OeNumber { get; set; }

        public List<string> Brands { get; set; }

        /// <summary>
        /// PageIndex is passed as given; this model does not say whether it starts at 0 or 1.
        /// </summary>
        public int PageIndex { get; set; }
    }
}
