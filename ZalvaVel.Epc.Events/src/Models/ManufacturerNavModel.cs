using System.Runtime.CompilerServices;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace ZalvaVel.Epc.Events.Models
{
    /// <summary>
    /// ManufacturerNavModel Class
    /// </summary>
    public class ManufacturerNavModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public Int64 ID { get; set; }

        /// <summary>
        /// ManuId
        /// </summary>
        public string ManuId { get; set; }

        /// <summary>
        /// EpcName
        /// </summary>
        public string EpcName { get; set; }

        /// <summary>
        /// FacId
        /// </summary>
        public string FacId { get; set; }

        /// <summary>
        /// AuthCode
        /// </summary>
        public string AuthCode { get; set; }

        /// <summary>
        /// ImgSrc
        /// </summary>
        public BitmapImage ImgSrc { get; set; }

        /// <summary>
        /// ImageScale
        /// </summary>
        public Decimal ImageScale { get; set; }

        /// <summary>
        /// Discount
        /// </summary>
        public int Discount { get; set; }

        /// <summary>
        /// CarInfoVisible
        /// </summary>
        public string CarInfoVisible { get; set; }

        /// <summary>
        /// VinCode
        /// </summary>
        public string VinCode { get; set; }

        /// <summary>
        /// ManufactualId
        /// </summary>
        public string ManufactualId { get; set; }

        /// <summary>
        ///  NavFlg : 0 部件-->零件，1 零件-->部件
        /// </summary>
        public int NavFlg { get; set; }

        /// <summary>
        ///  ViewImage
        /// </summary>
        public string  ViewImage { get; set; }

        /// <summary>
        ///  ViewPart
        /// </summary>
        public string ViewPart { get; set; }

    }
}
