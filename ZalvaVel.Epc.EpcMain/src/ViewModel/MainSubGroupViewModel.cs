/*
 * Holds the collections behind the main-group list, the sub-group tree and the image-group list.
 * It fills them from DataLoader on background tasks and makes every collection change through
 * CommonGlobal.Instance.UIDispatcher. Selecting a main item publishes an EPCMainEvent with its
 * codes and leaves the query to the subscribers. LoadSubList rebuilds MSSubList as a tree through
 * ToItems, and GetImageGroupList replaces ImageGroupList and EpcMainVM.ImageCacheList together,
 * then decodes the thumbnails one by one. Selecting a sub item only toggles ItemVisible on the
 * images already loaded, so it depends on a previous GetImageGroupList.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Event;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.Infrastructure.Utils;
using ZalvaVel.WCFProxy.SelviRio;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// 主组 -> 子组 -> 图组
    /// </summary>
    public class MainSubGroupViewModel : NotificationObject
    {
        private ImageSource images;
        /// <summary>
        /// Both panels start collapsed and change only through MSImageVisible and MSSubVisible,
        /// whose setters raise PropertyChanged.
        /// </summary>
        private Visibility msImageVisible = Visibility.Collapsed;
        private Visibility msSubVisible = Visibility.Collapsed;
        private EPCMainSubItemModel selectedMSMainItem;
        private EPCMainSubItemModel selectedMSSubItem;

        public MainSubGroupViewModel()
        {
            MSMainList = new ObservableCollection<EPCMainSubItemModel>();
            MSSubList = new ObservableCollection<EPCMainSubItemModel>();
            MSImageList = new ObservableCollection<EPCMainSubItemModel>();
            ImageGroupList = new ObservableCollection<EPCImageGroupModel>();
            // Any EpcShowImageEvent published through the aggregator reaches ShowImageGroup, which
            // selects the matching image in LstBx.
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EpcShowImageEvent>().Subscribe(ShowImageGroup);
        }

        /// <summary>
        /// Must be assigned before LoadSubList or GetImageGroupList is called, because both read it
        /// at once on the calling thread.
        /// </summary>
        public EpcMainViewModel EpcMainVM { get; set; }

        /// <summary>
        /// ShowImageGroup does nothing while LstBx is null.
        /// </summary>
        public ListBox LstBx { get; set; }
        public ListBox LstImage { get; set; }
        public ScrollViewer Sv { get; set; }
        public TreeView LstSub { get; set; }

        /// <summary>
        /// 主组
        /// </summary>
        public ObservableCollection<EPCMainSubItemModel> MSMainList { get; set; }

        /// <summary>
        /// 子组(树)
        /// </summary>
        public ObservableCollection<EPCMainSubItemModel> MSSubList { get; set; }

        /// <summary>
        /// 路虎图组
        /// </summary>
        public ObservableCollection<EPCMainSubItemModel> MSImageList { get; set; }

        /// <summary>
        /// 图组
        /// </summary>
        public ObservableCollection<EPCImageGroupModel> ImageGroupList { get; set; }

        /// <summary>
        /// 悬浮显示的放大图
        /// </summary>
        public ImageSource Images
        {
            get { return images; }
            set { images = value; RaisePropertyChanged("Images"); }
        }

        public Visibility MSImageVisible
        {
            get { return msImageVisible; }
            set { msImageVisible = value; RaisePropertyChanged("MSImageVisible"); }
        }

        public Visibility MSSubVisible
        {
            get { return msSubVisible; }
            set { msSubVisible = value; RaisePropertyChanged("MSSubVisible"); }
        }

        /// <summary>
        /// 选中主组: 查询其子组及图组
        /// </summary>
        public EPCMainSubItemModel SelectedMSMainItem
        {
            get { return selectedMSMainItem; }
            set
            {
                selectedMSMainItem = value;
                RaisePropertyChanged("SelectedMSMainItem");
                // Clearing the selection to null only raises the change, and no query is
                // published.
                if (value != null)
                {
                    // Subscribers to EPCMainEvent do the lookup. FatherCode is sent empty, and
                    // FilterCode is the hash code of TypeEnum.SubType turned into a string.
                    ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCMainEvent>().Publish(new EPCSubEventModel
                    {
                        MainCode = value.Code,
                        FatherCode = string.Empty,
                        SeriesCode = value.SeriesCode,
                        FilterCode = TypeEnum.SubType.GetHashCode().ToString()
                    });
                }
            }
        }

        /// <summary>
        /// 选中子组: 只显示该子组的图
        /// </summary>
        public EPCMainSubItemModel SelectedMSSubItem
        {
            get { return selectedMSSubItem; }
            set
            {
                selectedMSSubItem = value;
                // This setter raises no PropertyChanged of its own; its effect is entirely through
                // each image's ItemVisible. A null selection shows every image, and otherwise only
                // images passing IsSubImage stay visible.
                foreach (var image in ImageGroupList)
                {
                    image.ItemVisible = value == null || IsSubImage(value, image) ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 图属于子组节点: 子组代码, 或第二/三级代码
        /// </summary>
        private static bool IsSubImage(EPCMainSubItemModel sub, EPCImageGroupModel image)
        {
            // The most specific code on the node decides. A node with CusCode2 matches on that
            // alone, one without it falls back to CusCode3, and a top node with neither matches
            // SubCode against Code. ToItems gives a third-level node CusCode3 but no CusCode2, so
            // it matches only images with the same CusCode3.
            if (!string.IsNullOrWhiteSpace(sub.CusCode2))
            {
                return image.CusCode2 == sub.CusCode2;
            }
            if (!string.IsNullOrWhiteSpace(sub.CusCode3))
            {
                return image.CusCode3 == sub.CusCode3;
            }
            return image.SubCode == sub.Code;
        }

        /// <summary>
        /// 放大图
        /// </summary>
        public void GetImageByImageName(EPCImageGroupModel model)
        {
            // A null model leaves the current enlarged image unchanged.
            if (model != null)
            {
                // The enlarged image is keyed by EpcBase.ManufacturerId, while the thumbnails in
                // GetImageGroupList are keyed by the manufacturer's FacId.
                Images = ImageExtendHelper.ByteArrayToBitmapImage(1, EpcBase.ManufacturerId, model.ImageName);
            }
        }

        /// <summary>
        /// 条件查询选中的图: 在图组中选中并滚动到它
        /// </summary>
        private void ShowImageGroup(EPCImageGroupModel model)
        {
            // Matches on ImageName alone and takes the first hit. A name not in the current list
            // leaves the selection as it is.
            var image = ImageGroupList.FirstOrDefault(P => P.ImageName == model.ImageName);
            if (image != null && LstBx != null)
            {
                LstBx.SelectedItem = image;
                LstBx.ScrollIntoView(image);
            }
        }

        /// <summary>
        /// 子组列表
        /// </summary>
        public Task LoadSubList(MainSubSelCondition selCondition)
        {
            // The manufacturer is captured before the task starts, so a later change does not
            // affect this load. The other EpcMainVM values are read inside the task.
            var manufacturer = EpcMainVM.SelectedManufacturer;
            return Task.Factory.StartNew(() =>
            {
                // Runs on a background thread. An empty common-part code is sent when no
                // common-part condition is selected.
                var list = DataLoader.GetMainSubGroupList(manufacturer.ManuId, selCondition.Condition, EpcMainVM.GlobalConVinCode, manufacturer.FacId,
                    EpcMainVM.SelComPartCondModel == null ? "" : EpcMainVM.SelComPartCondModel.Code);
                // Invoke waits for the dispatcher, so the returned task completes only after
                // MSSubList holds the new tree.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    MSSubList.Clear();
                    foreach (var item in ToItems(list, selCondition.SelFilterCode, selCondition.Condition.pseries_number))
                    {
                        MSSubList.Add(item);
                    }
                }));
            });
        }

        /// <summary>
        /// 大组(及子组)下的图组, 同时存入图组缓存
        /// </summary>
        public Task GetImageGroupList(ImgGroupCondition condition, string seriesNum)
        {
            // The manufacturer and the whole VIN condition, including QueryCondition.Years, are
            // captured before the task starts.
            var manufacturer = EpcMainVM.SelectedManufacturer;
            var vinCondition = new ImageVinCondition
            {
                pvincode = EpcMainVM.GlobalConVinCode,
                pseries = condition.pseries_number,
                pmodels = condition.pModelId,
                pmyear = EpcMainVM.QueryCondition.Years,
                pmain = condition.pmain_number,
                psub = condition.psub_number
            };
            return Task.Factory.StartNew(() =>
            {
                // A null result becomes an empty array, so both lists are simply cleared.
                var list = DataLoader.GetImageGroupVinList(manufacturer.ManuId, vinCondition, manufacturer.FacId,
                    EpcMainVM.SelComPartCondModel == null ? "" : EpcMainVM.SelComPartCondModel.Code, condition.pModelCondition) ?? new DALDARAImageGroupModel[0];
                // ToList builds the models once, so the same instances go into both lists and
                // later receive their thumbnails. MainCode and SeriesCode come from the arguments,
                // not the rows, and any non-zero flag counts as enabled.
                var images = list.Select(item => new EPCImageGroupModel
                {
                    ImageId = item.image_id,
                    ImageCode = item.image_number,
                    ImageDispcode = item.image_dispcode,
                    ImageName = item.image_name,
                    ImageAbbr = item.image_abbr,
                    ImageDescription = item.image_description,
                    ImageMemo = item.image_memo,
                    PageCode = item.page_number,
                    PageName = item.page_name,
                    SubCode = item.sub_number,
                    MainCode = condition.pmain_number,
                    SeriesCode = seriesNum,
                    Flag = item.flag,
                    IsEnableState = item.flag != 0,
                    ImageSize = item.image_size,
                    CusCode2 = item.CusCode2,
                    CusCode3 = item.CusCode3
                }).ToList();
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // Both lists are cleared and refilled in one pass, so ImageCacheList mirrors
                    // ImageGroupList item for item.
                    ImageGroupList.Clear();
                    EpcMainVM.ImageCacheList.Clear();
                    foreach (var image in images)
                    {
                        // ImageNo is the 1-based position: the first image gets 1 and the third
                        // gets 3.
                        image.ImageNo = ImageGroupList.Count + 1;
                        ImageGroupList.Add(image);
                        EpcMainVM.ImageCacheList.Add(image);
                    }
                }));
                // Thumbnails come from the local snapshot cache, downloaded when missing.
                foreach (var image in images)
                {
                    // Decompression stays on the background thread; only the conversion and
                    // assignment go through the dispatcher, one Invoke per image. Thumbnails
                    // therefore appear after the list is shown, and a null byte result leaves
                    // DisplayImage null.
                    var bytes = ImageExtendHelper.UncompressionFile(0, manufacturer.FacId, image.ImageName);
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => image.DisplayImage = bytes == null ? null : ImageHelper.BytesToImage(bytes)));
                }
            });
        }

        /// <summary>
        /// 主组/子组节点: 第二、三级代码(CusCode2/CusCode3)成为子节点
        /// </summary>
        public static List<EPCMainSubItemModel> ToItems(IEnumerable<DALDARACustomeFilterModel> list, string filterCode, string seriesCode)
        {
            // Rows are grouped by CusCode into top nodes in first-seen order, and the first row of
            // each code supplies Name, ImageName and page_number.
            var items = new List<EPCMainSubItemModel>();
            foreach (var row in list)
            {
                var item = items.FirstOrDefault(P => P.Code == row.CusCode);
                if (item == null)
                {
                    item = new EPCMainSubItemModel { Code = row.CusCode, Name = row.CusName, FilterCode = filterCode, SeriesCode = seriesCode, SubCode = row.CusCode, ImageName = row.CusImage, page_number = row.page_number };
                    items.Add(item);
                }
                // A row without CusCode2 only makes sure its top node exists.
                if (string.IsNullOrWhiteSpace(row.CusCode2))
                {
                    continue;
                }
                // Second-level nodes are merged on CusCode2 within one top node, but each row with
                // a CusCode3 adds a new third-level child without merging. Rows (A,x,p), (A,x,q),
                // (A,y,-) give node A with child x (children p and q) and child y.
                var child = item.MSSubChildList.FirstOrDefault(P => P.CusCode2 == row.CusCode2);
                if (child == null)
                {
                    // Every level keeps Code and SubCode equal to the top CusCode, so IsSubImage
                    // tells the levels apart only by CusCode2 and CusCode3.
                    child = new EPCMainSubItemModel { Code = row.CusCode, Name = row.CusName2, FilterCode = filterCode, SeriesCode = seriesCode, SubCode = row.CusCode, CusCode2 = row.CusCode2 };
                    item.MSSubChildList.Add(child);
                }
                if (!string.IsNullOrWhiteSpace(row.CusCode3))
                {
                    child.MSSubChildList.Add(new EPCMainSubItemModel { Code = row.CusCode, Name = row.CusName3, FilterCode = filterCode, SeriesCode = seriesCode, SubCode = row.CusCode, CusCode3 = row.CusCode3 });
                }
            }
            return items;
        }
    }
}
