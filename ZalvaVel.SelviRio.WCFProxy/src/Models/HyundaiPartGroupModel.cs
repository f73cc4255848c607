namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    using System.Collections.Generic;
    /// <summary>
    /// 特殊件
    /// </summary>
    public class HyundaiPartGroupModel
    {
        /// <summary>
        /// 零件图片编号
        /// </summary>
        public string PartImageCode { get; set; }
		
        /// <summary>
        /// 零件编号
        /// </summary>
        public string PartCode { get; set; }
		
        /// <summary>
        /// 零件名称
        /// </summary>
        public string PartName { get; set; }
		
        /// <summary>
        /// 组类型
        /// </summary>
        public string SetType { get; set; }
		
        /// <summary>
        /// 指出在传递参数"VinCode"情况下是否匹配
        /// </summary>
        public string IsMatchVin { get; set; }

        /// <summary>
        /// 零件在图片上的位置
        /// </summary>
        public List<HyundaiPartImagePosModel> PartPosition { get; set; }
    }

    /// <summary>
    /// 特殊件集合
    /// </summary>
    public class HyundaiPartModel
    {
        /// <summary>
        /// 零件编号
        /// </summary>
        public string PartCode { get; set; }

        /// <summary>
        /// 从哪一年起
        /// </summary>
        public string FromYear { get; set; }

        /// <summary>
        /// 到哪一年止
        /// </summary>
        public string ToYear { get; set; }

        /// <summary>
        /// 零件名称
        /// </summary>
        public string PartName { get; set; }

        /// <summary>
        /// 零件说明
        /// </summary>
        public string PartDescription { get; set; }

        /// <summary>
        /// 零件备注
        /// </summary>
        public string PartRemark { get; set; }

        /// <summary>
        /// 零件履历
        /// </summary>
        public string PartExDescription { get; set; }

        /// <summary>
        /// 零件数
        /// </summary>
        public string PartCount { get; set; }

        /// <summary>
        /// 零件价格
        /// </summary>
        public string PartPrice { get; set; }

        /// <summary>
        /// 指出在传递参数"VinCode"情况下是否匹配
        /// </summary>
        public string IsMatchVin { get; set; }

        /// <summary>
        /// 零件图片编号
        /// </summary>
        public string PartImageCode { get; set; }
    }

    /// <summary>
    /// 图片文件和Link地址
    /// </summary>
    public class HyundaiImageFileModel
    {
        /// <summary>
        /// 图片文件
        /// </summary>
        public string ImageFile { get; set; }
    }

    /// <summary>
    /// 零件在图片上的位置
    /// </summary>
    public class HyundaiPartImagePosModel
    {
        /// <summary>
        /// 零件顺序
        /// </summary>
        public string PosSeq { get; set; }

        /// <summary>
        /// 版图编号
        /// </summary>
        public string PageImageCode { get; set; }

        /// <summary>
        /// 组图编号
        /// </summary>
        public string GrpImageCode { get; set; }

        /// <summary>
        /// 零件图片编号
        /// </summary>
        public string PartImageCode { get; set; }

        /// <summary>
        /// XX轴起始位置
        /// </summary>
        public string PosX { get; set; }

        /// <summary>
        /// YY轴起始位置
        /// </summary>
        public string PosY { get; set; }

        /// <summary>
        /// XX轴终止位置
        /// </summary>
        public string PosX2 { get; set; }

        /// <summary>
        /// YY轴终止位置
        /// </summary>
        public string PosY2 { get; set; }

        /// <summary>
        /// 版图文件名
        /// </summary>
        public string PageImageFile { get; set; }

        /// <summary>
        /// 版图文件Link地址
        /// </summary>
        public string PageImageUri { get; set; }
    }
}
