/*
 * Shows real part images with their spec text for one part, one entry at a time. Initial stores
 * the five lookup keys. GetRealImageList then queries with those keys on a background task, copies
 * the rows into ImageList through the UI dispatcher, sets SpecCount and shows the current entry if
 * there is one. ShowSpec copies the current entry's part name, factory name and spec into bound
 * properties under the mask overlay. It also decodes the image and sets the previous/next
 * visibility and the page label, while PreSpec and NextSpec move CurSpecIndex by one within
 * SpecCount.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Models.Models;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using ZalvaVel.Epc.Infrastructure.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// 图片与规格查看ViewModel
    /// </summary>
    public class ImageSpecViewModel : NotificationObject
    {
        public ImageSpecViewModel()
        {
            // ImageList is a plain List that the view reads only through the properties ShowSpec
            // sets, so adding to it raises no notification.
            ImageList = new List<HorRealImageExtendModel>();
            PreSpecCmd = new DelegateCommand(PreSpec);
            NextSpecCmd = new DelegateCommand(NextSpec);
        }

        #region 配件诊断页面传入参数

        /// <summary>
        /// 授权编号
        /// </summary>
        public string AuthId { get; set; }
        /// <summary>
        /// 厂家编号
        /// </summary>
        public string FacNum { get; set; }
        /// <summary>
        /// 零件号
        /// </summary>
        public string PartNum { get; set; }
        /// <summary>
        /// 商标号
        /// </summary>
        public string BrandNum { get; set; }
        /// <summary>
        /// 厂家类型
        /// </summary>
        public string FacType { get; set; }

        #endregion

        string partName;
        /// <summary>
        /// 配件名称
        /// </summary>
        public string PartName
        {
            get { return partName; }
            set { partName = value; RaisePropertyChanged("PartName"); }
        }

        string facName;
        /// <summary>
        /// 厂家名称
        /// </summary>
        public string FacName
        {
            get { return facName; }
            set { facName = value; RaisePropertyChanged("FacName"); }
        }

        string spec;
        /// <summary>
        /// 施工规范
        /// </summary>
        public string Spec
        {
            get { return spec; }
            set { spec = value; RaisePropertyChanged("Spec"); }
        }

        /// <summary>
        /// 图片
        /// </summary>
        ImageSource _displayimage;
        /// <summary>
        /// 图片
        /// </summary>
        public ImageSource DisplayImage
        {
            get { return _displayimage; }
            set { _displayimage = value; RaisePropertyChanged("DisplayImage"); }
        }

        /// <summary>
        /// 规范数量
        /// </summary>
        public int SpecCount { get; set; }
        /// <summary>
        /// 当前规格下标
        /// </summary>
        public int CurSpecIndex { get; set; }

        /// <summary>
        /// 图片列表
        /// </summary>
        public List<HorRealImageExtendModel> ImageList { get; set; }

        Visibility preVisible = Visibility.Collapsed;
        /// <summary>
        /// 前一个按钮可见性
        /// </summary>
        public Visibility PreVisible
        {
            get { return preVisible; }
            set { preVisible = value; RaisePropertyChanged("PreVisible"); }
        }

        Visibility nextVisible = Visibility.Collapsed;
        /// <summary>
        /// 后一个按钮可见性
        /// </summary>
        public Visibility NextVisible
        {
            get { return nextVisible; }
            set { nextVisible = value; RaisePropertyChanged("NextVisible"); }
        }

        Visibility isDispalyLoading = Visibility.Collapsed;
        /// <summary>
        /// 等待效果动画
        /// </summary>
        public Visibility IsDispalyLoading
        {
            get { return isDispalyLoading; }
            set { isDispalyLoading = value; RaisePropertyChanged("IsDispalyLoading"); }
        }

        /// <summary>
        /// 分页文本
        /// </summary>
        string pageText;
        /// <summary>
        /// 分页文本
        /// </summary>
        public string PageText
        {
            get { return pageText; }
            set { pageText = value; RaisePropertyChanged("PageText"); }
        }

        /// <summary>
        /// 命令
        /// </summary>
        public ICommand PreSpecCmd { get; set; }
        public ICommand NextSpecCmd { get; set; }

        /// <summary>
        /// 获取真实图片列表
        /// </summary>
        public void GetRealImageList()
        {
            Task.Factory.StartNew(() =>
            {
                // The loading indicator stays on for the whole query; the finally block hides it
                // on success, on an empty result and after an exception.
                IsDispalyLoading = Visibility.Visible;
                // An exception from the query is swallowed without a message; nothing is shown,
                // and the indicator is still hidden.
                try
                {
                    // The query uses the keys stored by Initial, so Initial has to run first.
                    var result = DataLoader.GetHorRealImage(AuthId, FacNum, PartNum, FacType, BrandNum);
                    if (result != null && result.Length > 0)
                    {
                        foreach (var item in result)
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => ImageList.Add(item)));
                    }
                    // SpecCount is the whole ImageList count, including any earlier rows, so Clear
                    // should run before loading a new part.
                    SpecCount = ImageList.Count;
                    // The entry at the current CurSpecIndex is shown, which is index 0 after
                    // construction or Clear.
                    if (SpecCount > 0) ShowSpec();
                }
                catch (Exception) { return; }
                finally { IsDispalyLoading = Visibility.Collapsed; }
            });
        }

        /// <summary>
        /// 前个规格
        /// </summary>
        public void PreSpec()
        {
            // At index 0 this does nothing, so the index never becomes negative.
            if (CurSpecIndex > 0)
            {
                CurSpecIndex--;
                ShowSpec();
            }
        }

        /// <summary>
        /// 后个规格
        /// </summary>
        public void NextSpec()
        {
            // With SpecCount 4, the index stops at 3.
            if (CurSpecIndex < (SpecCount - 1))
            {
                CurSpecIndex++;
                ShowSpec();
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="authId"></param>
        /// <param name="facNum"></param>
        /// <param name="partNum"></param>
        /// <param name="brandNum"></param>
        /// <param name="facType"></param>
        public void Initial(string authId, string facNum, string partNum, string brandNum, string facType)
        {
            // Initial only stores the keys; it neither clears the old data nor starts a query.
            AuthId = authId;
            FacNum = facNum;
            PartNum = partNum;
            BrandNum = brandNum;
            FacType = facType;
        }

        /// <summary>
        /// 显示规格信息
        /// </summary>
        void ShowSpec()
        {
            // Each call starts its own task under the mask. Errors are logged under "ShowSpec" and
            // not shown to the user, and the finally block always closes the mask.
            Task.Factory.StartNew(() =>
            {
                MaskVisible.OpenMask(MaskCmdType.NormalQuery);
                try
                {
                    // Both buttons are hidden first and shown again below only where movement is
                    // possible, so neither is usable while an entry loads.
                    PreVisible = NextVisible = Visibility.Collapsed;
                    PartName = ImageList[CurSpecIndex].part_name;
                    FacName = ImageList[CurSpecIndex].fac_name;
                    Spec = ImageList[CurSpecIndex].part_spec;
                    // When the image name is blank, DisplayImage keeps the previous entry's image.
                    // The bitmap is built and assigned on the UI dispatcher because an ImageSource
                    // belongs to the thread that creates it unless it is frozen.
                    if (!string.IsNullOrWhiteSpace(ImageList[CurSpecIndex].image_name))
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => DisplayImage = ImageExtendHelper.ByteArrayToBitmapImage(3, "0", ImageList[CurSpecIndex].image_name)));
                    // With 3 entries at index 1, both buttons become visible and the label reads
                    // "2/3"; at index 2 only Pre is visible and the label reads "3/3".
                    if (CurSpecIndex > 0) PreVisible = Visibility.Visible;
                    if (CurSpecIndex < (SpecCount - 1)) NextVisible = Visibility.Visible;
                    PageText = string.Format("{0}/{1}", CurSpecIndex + 1, ImageList.Count);
                }
                catch (Exception ex) { Logger.Error("ShowSpec", ex); return; }
                finally { MaskVisible.CloseMask(); }
            });
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            // PartName and FacName are not reset and keep their last values until the next
            // ShowSpec. Index and count go back to 0 so the next load starts at the first entry.
            PageText = string.Empty;
            DisplayImage = null;
            ImageList.Clear();
            Spec = string.Empty;
            PreVisible = NextVisible = Visibility.Collapsed;
            IsDispalyLoading = Visibility.Collapsed;
            CurSpecIndex = 0;
            SpecCount = 0;
        }
    }
}
