/*
 * Tree node for a main component item. Each node carries codes, a name, an image and visibility
 * flags. MSSubChildList holds child nodes of the same type, so nodes can nest to any depth.
 * Setters for enabled state, visibility and image raise PropertyChanged on every assignment, while
 * MSSubChildList raises it only when the collection reference changes.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using ZalvaVel.Epc.EpcMain.Event;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using ZalvaVel.Epc.Infrastructure;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 主组件Model
    /// </summary>
    public class EPCMainSubItemModel : NotificationObject
    {
        /// <summary>
        /// Defaults to Visible, the zero value of Visibility, so a new item shows until it is
        /// hidden.
        /// </summary>
        private Visibility itemVisible;
        private ImageSource disImages;
        /// <summary>
        /// The word variant defaults to Visible while the image variant below is set to Collapsed.
        /// A new item therefore shows its text layout and not its picture.
        /// </summary>
        private Visibility listModelWordVisible;
        private Visibility listModelImageVisible = Visibility.Collapsed;

        public EPCMainSubItemModel()
        {
            // Children start as an empty list, so a leaf node has zero children rather than null
            // and callers can add directly.
            MSSubChildList = new ObservableCollection<EPCMainSubItemModel>();
        }

        /// <summary>
        /// 代码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 品牌FilterCode
        /// </summary>
        public string FilterCode { get; set; }
        /// <summary>
        /// 系列编码
        /// </summary>
        public string SeriesCode { get; set; }
        /// <summary>
        /// 配件
        /// </summary>
        public string page_number { get; set; }
        /// <summary>
        /// 可用状态
        /// </summary>
        private bool isEnableState = true;

        /// <summary>
        /// Starts true through the field initialiser, so a new node is enabled until a caller
        /// disables it.
        /// </summary>
        public bool IsEnableState
        {
            get { return isEnableState; }
            set { isEnableState = value; RaisePropertyChanged("IsEnableState"); }
        }

        /// <summary>
        /// 分组码
        /// </summary>
        public string SubCode { get; set; }
        /// <summary>
        /// 可否显示
        /// </summary>
        public Visibility ItemVisible
        {
            get { return itemVisible; }
            set { itemVisible = value; RaisePropertyChanged("ItemVisible"); }
        }

        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName { get; set; }

        /// <summary>
        /// 显示的图片
        /// </summary>
        public ImageSource DisImages
        {
            get { return disImages; }
            set { disImages = value; RaisePropertyChanged("DisImages"); }
        }

        /// <summary>
        /// 可否显示装配比较主组件文字
        /// </summary>
        public Visibility ListModelWordVisible
        {
            get { return listModelWordVisible; }
            set { listModelWordVisible = value; RaisePropertyChanged("ListModelWordVisible"); }
        }

        /// <summary>
        /// 可否显示装配比较主组件图
        /// </summary>
        public Visibility ListModelImageVisible
        {
            get { return listModelImageVisible; }
            set { listModelImageVisible = value; RaisePropertyChanged("ListModelImageVisible"); }
        }

        private ObservableCollection<EPCMainSubItemModel> _MSSubChildList;
        /// <summary>
        /// 子节点
        /// </summary>
        public ObservableCollection<EPCMainSubItemModel> MSSubChildList
        {
            get { return _MSSubChildList; }
            set
            {
                // This is a reference comparison. Assigning the same instance raises nothing,
                // while a different instance with identical items still notifies.
                if (_MSSubChildList == value) return;
                _MSSubChildList = value;

                RaisePropertyChanged("MSSubChildList");
            }
        }

        /// <summary>
        /// 备用使用码2
        /// </summary>
        public string CusCode2 { get; set; }
        /// <summary>
        /// 备用使用码3
        /// </summary>
        public string CusCode3 { get; set; }
    }
}
