using System;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// Catalogue maker entry; FacLogo is a WPF BitmapImage, so an instance that carries a logo is
    /// tied to WPF imaging types.
    /// </summary>
    public class EPCManufacturerModel
    {
        /// <summary>
        /// 厂家编码
        /// </summary>
        public String ManuId { get; set; }

        /// <summary>
        /// 授权码
        /// </summary>
        public String AuthCode { get; set; }

        /// <summary>
        /// 厂家Id
        /// </summary>
        public String FacId { get; set; }

        /// <summary>
        /// 厂家编码
        /// </summary>
        public String FacNumber { get; set; }

        /// <summary>
        /// 厂商名称
        /// </summary>
        public String FacName { get; set; }

        /// <summary>
        /// 拼音缩写
        /// </summary>
        public String FacPinYin { get; set; }

        /// <summary>
        /// 简称
        /// </summary>
        public String FacAliase { get; set; }

        /// <summary>
        /// 类别：7外贸件商
        /// </summary>
        public String FacBusiness { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public String Version { get; set; }

        /// <summary>
        /// 版本开通时间
        /// </summary>
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        public BitmapImage FacLogo { get; set; }

        /// <summary>
        /// 图片等比例缩放值
        /// </summary>
        public decimal ImageScale { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        public int Discount { get; set; }

        /// <summary>
        /// 车型模块可见性
        /// </summary>
        public string CarInfoVisible { get; set; }

        /// <summary>
        /// 是否禁用
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// 配件分类树
        /// </summary>
        public string ViewPart { get; set; }

        /// <summary>
        /// 图片分类树
        /// </summary>
        public string ViewImage { get; set; }
    }
}
