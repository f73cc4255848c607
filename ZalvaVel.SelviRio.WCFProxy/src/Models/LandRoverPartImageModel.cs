using System.Collections.Generic;

namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 图片对象
    /// </summary>
    public class LandRoverPartImageModel
    {
        /// <summary>
        /// vin编号
        /// </summary>
        public string VinCode { get; set; }

        /// <summary>
        /// 在线目录表Id（车型）
        /// </summary>
        public int CatalogueId { get; set; }

        /// <summary>
        /// 组件的Id
        /// </summary>
        public int ComponentId { get; set; }

        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName { get; set; }

        /// <summary>
        /// 图片大小
        /// </summary>
        public string ImageSize { get; set; }
       
        /// <summary>
        /// 图片物理路径
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// 图片宽度
        /// </summary>
        public double ImageWidth { get; set; }

        /// <summary>
        /// 图片高度
        /// </summary>
        public double ImageHeight { get; set; }

        /// <summary>
        /// 图片对应点
        /// </summary>
        public List<LandRoverImagePoint> ImagePoints { get; set; }
    }

    /// <summary>
    /// 图片对应点实体
    /// </summary>
    public class LandRoverImagePoint
    {
        /// <summary>
        /// 图片编号
        /// </summary>
        public string Image_Number { get; set; }

        /// <summary>
        /// 点击位置
        /// </summary>
        public string X1 { get; set; }

        /// <summary>
        /// 点击位置
        /// </summary>
        public string Y1 { get; set; }


        /// <summary>
        /// 点击位置
        /// </summary>
        public string X2 { get; set; }

        /// <summary>
        /// 点击位置
        /// </summary>
        public string Y2 { get; set; }

        /// <summary>
        /// 点击位置
        /// </summary>
        public string X3 { get; set; }

        /// <summary>
        /// 点击位置
        /// </summary>
        public string Y3 { get; set; }

        /// <summary>
        /// 点击位置
        /// </summary>
        public string X4 { get; set; }

        /// <summary>
        /// 点击位置
        /// </summary>
        public string Y4 { get; set; }
    }
}
