using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// Query keys plus display flags for mapping illustrations to parts. SourceFlg 1 means user
    /// part locations and 2 means standard part locations.
    /// </summary>
    public class EPCImagePartCodeModel
    {
        #region 图标配置到配件上所需字段

        #region 公共部分

        /// <summary>
        /// 区别到底是用户配件插图，还是标准件插图 1:用户配件（usr_part_location），2：标准件（part_location）
        /// </summary>
        public int SourceFlg { get; set; }

        #endregion

        #region 查询用的条件

        /// <summary>
        /// 配件号
        /// </summary>
        public string PartCode { get; set; }

        /// <summary>
        /// 图片编码
        /// </summary>
        public string ImageCode { get; set; }

        /// <summary>
        /// 车型编码
        /// </summary>
        public string CatalogCode { get; set; }

        /// <summary>
        /// 品牌编码
        /// </summary>
        public string BrandId { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        public string BrandName { get; set; }

        /// <summary>
        /// 组名编码
        /// </summary>
        public string GrpCode { get; set; }       

        /// <summary>
        /// 组名
        /// </summary>
        public string GrpName { get; set; }

        /// <summary>
        /// 主分组编码
        /// </summary>
        public string MainGpCode { get; set; }

        /// <summary>
        /// 副分组编码
        /// </summary>
        public string SubGpCode { get; set; }

        /// <summary>
        /// 使用条件
        /// </summary>
        public string ModelCondition { get; set; }
        /// <summary>
        /// 车型编码
        /// </summary>
        public string ModelId { get; set; }
        #endregion

        /// <summary>
        /// 页面编码
        /// </summary>
        public string PageNumber { get; set; }

        /// <summary>
        /// 可用状态
        /// </summary>
        public bool isEnable
        {
            // Defaults to true through _isenable. The property has no change notification.
            get { return _isenable; }
            set { _isenable = value; }
        }

        /// <summary>
        /// 年款
        /// </summary>
        public string Years { get; set; }

        /// <summary>
        /// 显示编码，如果有出现变色情况，变色结尾的GroupNumber
        /// </summary>
        public string ImageDispCode { get; set; }

        /// <summary>
        /// 画面组合方式
        /// </summary>
        public string ImgFlg
        {
            // Defaults to "1" when it is never set.
            get { return imgFlg; }
            set { imgFlg = value; }
        }

        #endregion

        #region 另外一些需要的信息和标志

        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName { get; set; }
        /// <summary>
        /// 图片大小
        /// </summary>
        public long ImageSize { get; set; }

        /// <summary>
        /// 过程
        /// </summary>
        public string Pots { get; set; }

        /// <summary>
        /// 图片说明
        /// </summary>
        public string ImageDescription { get; set; }

        /// <summary>
        /// 配件组名称
        /// </summary>
        public string PartGroupName { get; set; }

        /// <summary>
        /// 是否有副组件ID
        /// </summary>
        public int ParentComponentId { get; set; }

        /// <summary>
        /// grp_par.group_name,grp_par.series_spec未画面组在册名
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 备考
        /// </summary>
        public string SeriesSpec { get; set; }

        #endregion

        private bool _isenable = true;
        private string imgFlg = "1";
    }
}
