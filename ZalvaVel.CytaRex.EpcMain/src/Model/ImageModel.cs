/*
 * Image data for part details. HorBrandPartImageModel holds a displayed image with its identifying
 * text. ImageThreadModel describes one image request by manufacturer and name.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Media;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    /// <summary>
    /// 配件详情图片显示MODEL
    /// </summary>
    public class HorBrandPartImageModel : NotificationObject
    {
        /// <summary>
        /// Only DisplayImage notifies, so an image loaded after the item is bound still appears,
        /// while later changes to the name or ids are not pushed to the view.
        /// </summary>
        private ImageSource _displayimage;

        public ImageSource DisplayImage
        {
            get { return _displayimage; }
            set 
            { 
                _displayimage = value;
                RaisePropertyChanged("DisplayImage");
            }
        }

        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName { get; set; }
        /// <summary>
        /// 厂商ID
        /// </summary>
        public string ManufacturerId { get; set; }
        /// <summary>
        /// 配件编号
        /// </summary>
        public string PartId { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string Spec { get; set; }
    }

    public class ImageThreadModel
    {
        /// <summary>
        /// 发动图片请求
        /// </summary>
        public int ImageFlg { get; set; }
        /// <summary>
        /// 厂商ID
        /// </summary>
        public string ManufacturerId { get; set; }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName { get; set; }

        public string ImageId { get; set; }
    }
}
