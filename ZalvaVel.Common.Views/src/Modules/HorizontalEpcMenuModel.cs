using System;
using System.Xml.Serialization;
using System.Windows.Media.Imaging;
namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 顶部Epc底部导航菜单实体类
    /// </summary>
    public class HorizontalEpcMenuModel
    {

        /// <summary>
        /// ID
        /// </summary>
        public Int64 ID { get; set; }

        /// <summary>
        /// EPC目录名称
        /// </summary>
        public String EpcName { get; set; }

        /// <summary>
        /// 授权码
        /// </summary>
        public String AuthCode { get; set; }

        /// <summary>
        /// EPC目录前头图标
        /// </summary>
        public BitmapImage ImgSrc { get; set; }

        /// <summary>
        /// EPC菜单背景色
        /// </summary>
        public String BgColor { get; set; }

        /// <summary>
        /// 图片等比例缩放值
        /// </summary>
        public decimal ImageScale { get; set; }

        /// <summary>
        /// VIN码
        /// </summary>
        public String VinCode { get; set; }

        /// <summary>
        /// 生产厂家ID
        /// </summary>
        public String ManufactualId { get; set; }

        /// <summary>
        /// 点击导航按钮，更换路径
        /// </summary>
        public Int32 NavFlg { get; set; }

        /// <summary>
        /// 是否禁用
        /// </summary>
        public bool IsEnabled { get; set; }

    }
}
