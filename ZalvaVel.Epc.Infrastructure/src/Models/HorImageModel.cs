/*
 * Describes one image entry. Its raw string fields are plain auto-properties that raise no
 * notices, so changing them after binding does not refresh a view. Only DisplayImage and
 * ItemVisible notify, which lets a view swap in a loaded bitmap or hide the entry without
 * rebinding. IsEnableState and DispName are likewise plain.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class HorImageModel : NotificationObject
    {
        /// <summary>
        /// Backing field for DisplayImage; it stays null until a bitmap is assigned.
        /// </summary>
        private BitmapImage displayImage;
        /// <summary>
        /// When left unset, this is default(Visibility), which is Visible (value 0), so entries
        /// start shown.
        /// </summary>
        private Visibility itemVisible;

        public int No { get; set; }

        public string fac_number { get; set; }
        public string series_number { get; set; }
        public string main_number { get; set; }
        public string sub_number { get; set; }
        public string image_number { get; set; }
        public string page_number { get; set; }
        public string image_dispcode { get; set; }
        public string image_id { get; set; }
        public string image_description { get; set; }
        public string image_remark { get; set; }
        public string image_memo { get; set; }
        public string flag { get; set; }
        public string image_name { get; set; }
        public string image_abbr { get; set; }
        /// <summary>
        /// Held as a long, unlike the string-typed fields above.
        /// </summary>
        public long image_size { get; set; }

        public string DispName { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsEnableState { get; set; }

        #region 补充绑定属性
        /// <summary>
        /// 显示的图片
        /// </summary>
        public BitmapImage DisplayImage
        {
            get { return displayImage; }
            // Stores the value and then notifies, so a binding reads the new bitmap.
            set
            {
                displayImage = value;
                this.RaisePropertyChanged("DisplayImage");
            }
        }

        /// <summary>
        /// 控制控件可见性
        /// </summary>
        public Visibility ItemVisible
        {
            get
            {
                return itemVisible;
            }
            // Notifies on every assignment, including one with an unchanged value.
            set
            {
                itemVisible = value;
                this.RaisePropertyChanged("ItemVisible");
            }
        }
        #endregion
    }
}
