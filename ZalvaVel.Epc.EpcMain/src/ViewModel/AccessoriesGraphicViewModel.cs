/*
 * Backs the part-diagram page: it holds the displayed image with its size and zoom, a deduplicated
 * part list, the per-hotspot rows behind it and the other images of the same group. EpcMainVM must
 * be set before ShowAdvert or OpenImageGroup, because both read it without a null check. Switching
 * images does not load parts here. OpenImageGroup finds the image in EpcMainVM's ImageCacheList
 * and publishes EPCAccessoriesEvent. The previous and next commands move through
 * Seriesimagecomboxlist by index and reuse that path. ShowAdvert fetches on a background task and
 * hands the result back through the UI dispatcher.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Event;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.Infrastructure.Base;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// 零件图: 图片及点位、配件列表、同组图片切换
    /// </summary>
    public class AccessoriesGraphicViewModel : NotificationObject
    {
        private ImageSource displayImage;
        private int imageWidth;
        private int imageHeight;
        /// <summary>
        /// Starts at 1, the same value Reset restores when a new image is shown.
        /// </summary>
        private double scale = 1;
        private int partCount;
        private AccessoriesGraphicModel selectedPart;
        private SeriesImageModel curImageGroup;
        private Visibility hyundaiPartVisible = Visibility.Collapsed;
        private Visibility preImageVisible = Visibility.Collapsed;
        private Visibility nextImageVisible = Visibility.Collapsed;

        public AccessoriesGraphicViewModel()
        {
            AccessoriesGraphicList = new ObservableCollection<AccessoriesGraphicModel>();
            UnBindingAccessoriesGraphicList = new ObservableCollection<AccessoriesGraphicModel>();
            Seriesimagecomboxlist = new ObservableCollection<SeriesImageModel>();
            // Built without a canExecute delegate, so both commands can always run. MoveImage
            // ignores a step that would leave the list.
            PreImageCmd = new DelegateCommand(() => MoveImage(-1));
            NextImageCmd = new DelegateCommand(() => MoveImage(1));
        }

        public EpcMainViewModel EpcMainVM { get; set; }

        /// <summary>
        /// 配件列表(去重后)
        /// </summary>
        public ObservableCollection<AccessoriesGraphicModel> AccessoriesGraphicList { get; set; }

        /// <summary>
        /// 图上的点位(每个点位一行)
        /// </summary>
        public ObservableCollection<AccessoriesGraphicModel> UnBindingAccessoriesGraphicList { get; set; }

        /// <summary>
        /// 同组的图
        /// </summary>
        public ObservableCollection<SeriesImageModel> Seriesimagecomboxlist { get; set; }

        public string ModelId { get; set; }
        public string Years { get; set; }
        public string ModelCondition { get; set; }
        public string MainGroup { get; set; }
        public string SubGroup { get; set; }

        /// <summary>
        /// 进入来源: 1 主子组, 2 条件查询, 3 通用件
        /// </summary>
        public int IsFrom { get; set; }

        /// <summary>
        /// 现代多级配件
        /// </summary>
        public bool IsMultiLevel { get; set; }

        public ImageSource DisplayImage
        {
            get { return displayImage; }
            set { displayImage = value; RaisePropertyChanged("DisplayImage"); }
        }

        public int ImageWidth
        {
            get { return imageWidth; }
            set { imageWidth = value; RaisePropertyChanged("ImageWidth"); }
        }

        public int ImageHeight
        {
            get { return imageHeight; }
            set { imageHeight = value; RaisePropertyChanged("ImageHeight"); }
        }

        /// <summary>
        /// 图片缩放
        /// </summary>
        public double Scale
        {
            get { return scale; }
            set { scale = value; RaisePropertyChanged("Scale"); }
        }

        /// <summary>
        /// 显示中的配件数
        /// </summary>
        public int PartCount
        {
            get { return partCount; }
            set { partCount = value; RaisePropertyChanged("PartCount"); }
        }

        public AccessoriesGraphicModel SelectedPart
        {
            get { return selectedPart; }
            set { selectedPart = value; RaisePropertyChanged("SelectedPart"); }
        }

        public SeriesImageModel CurImageGroup
        {
            get { return curImageGroup; }
            set { curImageGroup = value; RaisePropertyChanged("CurImageGroup"); }
        }

        public Visibility HyundaiPartVisible
        {
            get { return hyundaiPartVisible; }
            set { hyundaiPartVisible = value; RaisePropertyChanged("HyundaiPartVisible"); }
        }

        public Visibility PreImageVisible
        {
            get { return preImageVisible; }
            set { preImageVisible = value; RaisePropertyChanged("PreImageVisible"); }
        }

        public Visibility NextImageVisible
        {
            get { return nextImageVisible; }
            set { nextImageVisible = value; RaisePropertyChanged("NextImageVisible"); }
        }

        public ICommand PreImageCmd { get; set; }
        public ICommand NextImageCmd { get; set; }

        /// <summary>
        /// 新图: 缩放复原(isReset)
        /// </summary>
        public void Reset(bool isReset)
        {
            // A false argument leaves the zoom as it is, and no other state is touched.
            if (isReset)
            {
                Scale = 1;
            }
        }

        /// <summary>
        /// 配件列表变化后更新显示数
        /// </summary>
        public void SizeChange()
        {
            // Only rows with ItemVisible set to Visible are counted, so rows that GetPartLockList
            // collapsed are left out. For example, 10 rows with 3 collapsed gives 7.
            PartCount = AccessoriesGraphicList.Count(P => P.ItemVisible == Visibility.Visible);
        }

        /// <summary>
        /// 拆车件查询没有零件图, 显示广告
        /// </summary>
        public void ShowAdvert()
        {
            // The manufacturer is read on the calling thread before the task starts, so the load
            // uses the selection made when the call was made.
            var manufacturer = EpcMainVM.SelectedManufacturer;
            Task.Factory.StartNew(() =>
            {
                var ad = DataLoader.GetAdvert(manufacturer.ManuId, EpcGlobal.Instance.GlobalAd);
                // With no advert, or an advert with a blank URI, the image download is skipped and
                // bytes stays null.
                var bytes = ad == null || string.IsNullOrWhiteSpace(ad.strAdUri) ? null : DataLoader.GetAdvertImage(ad.strAdUri);
                // The image is built and assigned on the UI thread. A null result clears
                // DisplayImage instead of keeping the previous picture.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => DisplayImage = bytes == null ? null : ImageHelper.BytesToImage(bytes)));
            });
        }

        /// <summary>
        /// 打开同组中选中的图(不重新查询图组)
        /// </summary>
        public void OpenImageGroup(SeriesImageModel model)
        {
            // A null model, or an image number missing from the cache, ends the call without
            // publishing anything.
            var image = model == null ? null : EpcMainVM.ImageCacheList.FirstOrDefault(P => P.ImageId == model.image_number);
            if (image == null)
            {
                return;
            }
            // PartCode is blank and SourceFlg is 1. The image fields come from the cache entry,
            // while ModelId, Years and ModelCondition come from this view model, so they must
            // already be set.
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCAccessoriesEvent>().Publish(new EPCImagePartCodeModel
            {
                SourceFlg = 1,
                PartCode = string.Empty,
                ImageCode = image.ImageId,
                ImageDispCode = image.ImageDispcode,
                ImageName = image.ImageName,
                ImageSize = image.ImageSize,
                ImgFlg = model.imgFlg,
                CatalogCode = image.SeriesCode,
                MainGpCode = image.MainCode,
                SubGpCode = image.SubCode,
                PageNumber = image.PageCode,
                ModelId = ModelId,
                Years = Years,
                ModelCondition = ModelCondition
            });
        }

        private void MoveImage(int step)
        {
            // IndexOf gives -1 when CurImageGroup is null or not in the list. A step of +1 then
            // gives index 0 and opens the first image, while -1 gives -2 and does nothing. At
            // either end the index falls out of range and there is no wrap-around.
            int index = Seriesimagecomboxlist.IndexOf(CurImageGroup) + step;
            if (index >= 0 && index < Seriesimagecomboxlist.Count)
            {
                // The current group is updated before opening, so the selection still moves even
                // if OpenImageGroup finds no cached image and returns early.
                CurImageGroup = Seriesimagecomboxlist[index];
                OpenImageGroup(CurImageGroup);
            }
        }
    }
}
