/*
 * Code-behind for the main group and subgroup browser. It turns clicks, double-clicks, tooltips
 * and context-menu actions into calls on MainSubGroupViewModel or into events published through
 * the Prism IEventAggregator and EpcDirectEvents. The double-click handlers build an
 * EPCImagePartCodeModel from the chosen image, from the shared query state in vm.EpcMainVM, and
 * from the brand and series entries of its NavigatorList. Before publishing, they set the
 * accessories graphic view model's IsFrom to 1. The return button hides this view, shows the
 * catalog query view, and clears the shared VIN, conditions and image caches.
 */
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Logging;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.EpcMain.ViewModel;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZalvaVel.Epc.EpcMain.Event;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Utils;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// MainSubGroupUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class MainSubGroupUserControl : UserControl
    {
        /// <summary>
        /// Created before InitializeComponent and never replaced. The view model also holds
        /// references to this view's list, scroll and tree controls.
        /// </summary>
        public Epc.EpcMain.ViewModel.MainSubGroupViewModel vm;

        public MainSubGroupUserControl()
        {
            vm = new Epc.EpcMain.ViewModel.MainSubGroupViewModel();

            // The named controls passed to the view model below exist only after this call, so the
            // assignments must stay after it.
            InitializeComponent();

            this.DataContext = vm;

            //传递ListBox
            vm.LstBx = this.lstImageGorup;

            vm.LstImage = lstImage;

            //传递ScrollViewer
            vm.Sv = this.sv;

            //传递TreeView
            vm.LstSub = lstSub;
        }

        #region 图片选择事件

        /// <summary>
        /// Handles a click on a thumbnail whose DataContext is an EPCImageGroupModel and returns
        /// quietly for any other item. The image is sent as an EPCMainSubItemModel whose Code is
        /// the ImageId and whose Name is the ImageAbbr.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var mo = (e.OriginalSource as Button).DataContext as EPCImageGroupModel;
            if (mo == null) return;

            var po = new EPCMainSubItemModel
            {
                Code = mo.ImageId,
                SeriesCode = mo.SeriesCode,
                Name = mo.ImageAbbr
                ,SubCode=mo.SubCode
            };

            //放大镜图片
            vm.GetImageByImageName(mo);


            //发布消息
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCImageSelEvent>().Publish(po);


        }

        #endregion

        #region 主组图图被双击，加载主组图部件信息(进入图片详情)

        /// <summary>
        /// Handles two kinds of row. An image row always opens its detail view, while a subgroup
        /// row opens detail only when exactly one cached image matches it. Brand and series are
        /// found by comparing each navigator's FilterCode with the TypeEnum member's GetHashCode as
        /// text.
        /// </summary>
        private void lstMainSub_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var brandNav = this.vm.EpcMainVM.NavigatorList.FirstOrDefault(P => P.FilterCode == TypeEnum.BrandType.GetHashCode().ToString());
            var serisNav = this.vm.EpcMainVM.NavigatorList.FirstOrDefault(P => P.FilterCode == TypeEnum.SeriesType.GetHashCode().ToString());
            var vModel = (e.OriginalSource as FrameworkElement).DataContext as EPCMainSubItemModel;

            // The two FilterCode checks compare one string with two different enum texts, so at
            // most one branch runs for a row.
            if (vModel != null && vModel.FilterCode == TypeEnum.ImageType.GetHashCode().ToString())
            {
                vm.EpcMainVM.AccessoriesGraphicUC.VM.IsFrom = 1;
                // Extra image details come from the loaded image groups by ImageId. If none
                // matches, the image fields of the published model stay unset.
                var mo = this.vm.ImageGroupList.FirstOrDefault(i => i.ImageId == vModel.Code);

                var po = new EPCImagePartCodeModel()
                {
                    PartCode = string.Empty,
                    CatalogCode = vModel.SeriesCode,

                    MainGpCode = vm.EpcMainVM.QueryCondition.MainCode,
                    SubGpCode = vModel.SubCode,

                    ModelCondition = this.vm.EpcMainVM.QueryCondition.ModelCondition,
                    ModelId = this.vm.EpcMainVM.QueryCondition.ModelId,
                    PageNumber = vModel.page_number,
                    Years = this.vm.EpcMainVM.QueryCondition.Years
                };

                if (mo != null)
                {
                    po.ImageCode = mo.ImageId;
                    po.ImageDispCode = mo.ImageDispcode;
                    po.ImgFlg = string.Format("{0}", mo.Flag);
                    po.ImageSize = mo.ImageSize;
                    po.ImageName = mo.ImageName;
                    po.ParentComponentId = mo.ParentComponentId;
                }

                if (brandNav != null)
                {
                    po.BrandId = brandNav.Code;
                    po.BrandName = brandNav.Name;
                }

                if (serisNav != null)
                {
                    po.GrpCode = serisNav.Code;
                    po.GrpName = serisNav.Name;
                }

                //发布传图消息
                ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCAccessoriesEvent>().Publish(po);
            }

            //副组下只有一张图时，直接进入图片详情
            if (vModel != null && vModel.FilterCode == TypeEnum.SubType.GetHashCode().ToString())
            {
                // Picks the images of the current main group by one of three keys. With neither
                // CusCode2 nor CusCode3 set, it matches on SubCode equal to the row Code. With
                // only CusCode2 set, it matches on CusCode2, and with only CusCode3 set, on
                // CusCode3. When both are set, nothing matches.
                Func<EPCImageGroupModel, bool> match = P =>
                    P.MainCode == vm.EpcMainVM.QueryCondition.MainCode
                    && ((string.IsNullOrWhiteSpace(vModel.CusCode2) && string.IsNullOrWhiteSpace(vModel.CusCode3) && P.SubCode == vModel.Code)
                        || (!string.IsNullOrWhiteSpace(vModel.CusCode2) && string.IsNullOrWhiteSpace(vModel.CusCode3) && P.CusCode2 == vModel.CusCode2)
                        || (string.IsNullOrWhiteSpace(vModel.CusCode2) && !string.IsNullOrWhiteSpace(vModel.CusCode3) && P.CusCode3 == vModel.CusCode3));

                // For example, a subgroup row with Code "10" and no custom codes navigates only if
                // exactly one cached image has the current MainCode and SubCode "10". With zero or
                // two such images, nothing happens.
                if (vm.EpcMainVM.ImageCacheList.Count(match) == 1)
                {
                    var subImage = vm.EpcMainVM.ImageCacheList.FirstOrDefault(match);

                    vm.EpcMainVM.AccessoriesGraphicUC.VM.IsFrom = 1;

                    // CatalogCode and PageNumber are not set here. They come only from the matched
                    // image below.
                    var subPo = new EPCImagePartCodeModel()
                    {
                        PartCode = string.Empty,

                        MainGpCode = vm.EpcMainVM.QueryCondition.MainCode,
                        SubGpCode = vModel.Code,

                        ModelCondition = this.vm.EpcMainVM.QueryCondition.ModelCondition,
                        ModelId = this.vm.EpcMainVM.QueryCondition.ModelId,
                        Years = this.vm.EpcMainVM.QueryCondition.Years
                    };

                    if (subImage != null)
                    {
                        subPo.ImageCode = subImage.ImageId;
                        subPo.ImageDispCode = subImage.ImageDispcode;
                        subPo.PageNumber = subImage.PageCode;
                        subPo.CatalogCode = subImage.SeriesCode;
                        subPo.ImgFlg = string.Format("{0}", subImage.Flag);
                        subPo.ImageSize = subImage.ImageSize;
                        subPo.ImageName = subImage.ImageName;
                        subPo.ParentComponentId = subImage.ParentComponentId;
                    }

                    if (brandNav != null)
                    {
                        subPo.BrandId = brandNav.Code;
                        subPo.BrandName = brandNav.Name;
                    }

                    if (serisNav != null)
                    {
                        subPo.GrpCode = serisNav.Code;
                        subPo.GrpName = serisNav.Name;
                    }

                    ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCAccessoriesEvent>().Publish(subPo);
                }
            }
        }

        #endregion

        #region 组操作

        /// <summary>
        /// Returns to the catalog query. The group view is Hidden rather than Collapsed, so it
        /// keeps its layout space.
        /// </summary>
        private void btnReturn_Click(object sender, RoutedEventArgs e)
        {
            //目录表可见
            vm.EpcMainVM.CataLogQueryUC.Visibility = Visibility.Visible;

            //主组图不可见
            vm.EpcMainVM.MainSubGroupUC.Visibility = Visibility.Hidden;

            vm.Images = null;

            vm.EpcMainVM.Time = null;

            //VIN赋值null
            if (string.IsNullOrWhiteSpace(vm.EpcMainVM.VINCode))
            {
                // Records whether a VIN was entered before the VIN is emptied a few lines below.
                // The two branches amount to IsNeedClearVin being true exactly when a non-blank
                // VIN was present.
                vm.EpcMainVM.IsNeedClearVin = false;
            }
            else
            {
                vm.EpcMainVM.IsNeedClearVin = true;
            }
            vm.EpcMainVM.VINCode = string.Empty;
            vm.EpcMainVM.GlobalConMainNum = string.Empty;
            vm.EpcMainVM.GlobalConSubNum = string.Empty;

            vm.EpcMainVM.CondVisible = Visibility.Collapsed;
            // Both image caches are emptied, so the single-image shortcut in
            // lstMainSub_MouseDoubleClick finds no matches until they are filled again.
            vm.EpcMainVM.ImageMainCacheList.Clear();

            vm.EpcMainVM.ImageCacheList.Clear();
        }

        #endregion

        #region document组&&图片附图

        /// <summary>
        /// Uses e.Source, the Button that raised the event, rather than the inner element that was
        /// clicked. Unlike the list double-click, it also sets MainGroup and SubGroup on the
        /// accessories view model. All image fields come straight from the clicked group model,
        /// with no cache lookup.
        /// </summary>
        private void Button_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var mo = (e.Source as Button).DataContext as EPCImageGroupModel;

            if (mo == null) return;

            var brandNav = vm.EpcMainVM.NavigatorList.FirstOrDefault(P => P.FilterCode == TypeEnum.BrandType.GetHashCode().ToString());
            var serisNav = vm.EpcMainVM.NavigatorList.FirstOrDefault(P => P.FilterCode == TypeEnum.SeriesType.GetHashCode().ToString());

            vm.EpcMainVM.AccessoriesGraphicUC.VM.IsFrom = 1;
            vm.EpcMainVM.AccessoriesGraphicUC.VM.MainGroup = mo.MainCode;
            vm.EpcMainVM.AccessoriesGraphicUC.VM.SubGroup = mo.SubCode;

            var po = new EPCImagePartCodeModel()
            {
                ImageCode = mo.ImageId,
                PartCode = string.Empty,
                CatalogCode = mo.SeriesCode,

                MainGpCode = mo.MainCode,
                SubGpCode = mo.SubCode,

                ModelCondition = this.vm.EpcMainVM.QueryCondition.ModelCondition,
                ModelId = this.vm.EpcMainVM.QueryCondition.ModelId,
                PageNumber = mo.PageCode,
                Years = this.vm.EpcMainVM.QueryCondition.Years,

                ImageDispCode = mo.ImageDispcode,
                ImgFlg = string.Format("{0}", mo.Flag),
                ImageSize = mo.ImageSize,
                ImageName = mo.ImageName,
                ParentComponentId = mo.ParentComponentId
            };

            if (brandNav != null)
            {
                po.BrandId = brandNav.Code;
                po.BrandName = brandNav.Name;
            }

            if (serisNav != null)
            {
                po.GrpCode = serisNav.Code;
                po.GrpName = serisNav.Name;
            }

            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCAccessoriesEvent>().Publish(po);

        }

        #endregion

        #region 处理图片查看时焦点丢失清空2015-06-02

        private void Button_LostFocus(object sender, RoutedEventArgs e)
        {
            // Drops the magnified images once the thumbnail loses focus.
            vm.Images = null;
        }

        #endregion

        #region 悬浮时加载放大图

        /// <summary>
        /// Loads the enlarged image when the tooltip is about to open. If the Border's DataContext
        /// is not an EPCImageGroupModel, a null reaches GetImageByImageName.
        /// </summary>
        private void bd_ToolTipOpening(object sender, System.Windows.Controls.ToolTipEventArgs e)
        {
            var mo = (e.Source as Border).DataContext as EPCImageGroupModel;

            vm.GetImageByImageName(mo);
        }

        #endregion

        private void MainSubControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Stores the two panel templates in the static EpcBase for use elsewhere. FindResource
            // throws if a key is missing, and the as cast yields null if a resource is not an
            // ItemsPanelTemplate.
            EpcBase.WordTemplate = this.FindResource("MainWordStyle") as ItemsPanelTemplate;
            EpcBase.ImageTemplate = this.FindResource("MainImageStyle") as ItemsPanelTemplate;
        }

        private void lstMainSub_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Marks every key as handled during the preview pass, so the list never reacts to
            // keyboard navigation.
            e.Handled = true;
        }

        /// <summary>
        /// Publishes the selection on each press, so a double-click publishes it twice before the
        /// double-click handler runs.
        /// </summary>
        private void lstImage_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //单击双击都会触发这个事件
            var po = (e.OriginalSource as FrameworkElement).DataContext as EPCMainSubItemModel;

            if (po != null)
            {
                ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCImageSelEvent>().Publish(po);
            }
        }

        /// <summary>
        /// Builds navigation arguments from the context-menu item's row. Manufacturer and series
        /// always come from the selected manufacturer and the selected main item. Nothing is
        /// published unless the item's DataContext is an EPCMainSubItemModel.
        /// </summary>
        private void EditDirect_Click(object sender, RoutedEventArgs e)
        {
            var menuItem = e.OriginalSource as MenuItem;
            if (menuItem != null)
            {
                var vs = new Epc.Events.Models.EpcDirectArgs()
                {
                    ManufacturerId = vm.EpcMainVM.SelectedManufacturer.ManuId,
                    FacNum = vm.EpcMainVM.SelectedManufacturer.FacId,
                    SeriesNum = vm.SelectedMSMainItem.SeriesCode
                };


                var po = menuItem.DataContext as EPCMainSubItemModel;


                if (po != null)
                {
                    //主组
                    if (po.FilterCode == TypeEnum.MainType.GetHashCode().ToString())
                    {
                        // A main group row supplies only MainNum. A subgroup row takes MainNum
                        // from the selected main item and SubNum from its own Code. An image row
                        // also gives SubNum from SubCode and ImageId from Code. Any other
                        // FilterCode publishes with only the manufacturer and series set.
                        vs.MainNum = po.Code;
                    }
                    //副组
                    else if (po.FilterCode == TypeEnum.SubType.GetHashCode().ToString())
                    {
                        vs.MainNum = vm.SelectedMSMainItem.Code;
                        vs.SubNum = po.Code;
                    }
                    else if (po.FilterCode == TypeEnum.ImageType.GetHashCode().ToString())
                    {
                        vs.MainNum = vm.SelectedMSMainItem.Code;
                        vs.SubNum = po.SubCode;
                        vs.ImageId = po.Code;
                    }
                    Epc.Events.EpcDirectEvents.Instance.Publish(vs);
                }
            }
        }

        //2016-10-28 处理绑定不更新问题  临时解决
        private void lstSub_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // TreeView.SelectedItem is read-only, so the view model's selection is copied here on
            // each change. A selection that is not an EPCMainSubItemModel sets it to null.
            this.vm.SelectedMSSubItem = this.lstSub.SelectedItem as EPCMainSubItemModel;
        }
    }
}
