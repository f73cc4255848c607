/*
 * Code-behind for part query. It creates a PartQueryViewModel, gives it the list boxes, radio
 * button and data grid it drives, and turns clicks into view model calls. Clicking a part loads
 * its spec and pictures. It then checks one of two radio buttons by the group's BrandTypeCode,
 * whose Checked handlers swap the visible panel, and loads the matching list. Double-clicking an
 * applicable model publishes an EPCAccessoriesEvent with that row's image and part codes; this
 * path needs MainVM.EpcMainVM to be set from outside.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using ZalvaVel.Epc.EpcMain.Event;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.EpcMain.ViewModel;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.SelviRio.WCFProxy.Models;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// 配件查询
    /// </summary>
    public partial class PartQueryUserControl : UserControl
    {
        public PartQueryUserControl()
        {
            InitializeComponent();
            DataContext = MainVM = new PartQueryViewModel();
            MainVM.RdBtn = rdOri;
            MainVM.LeftLstBox = lstOri;
            MainVM.RightLstBox = lstBrand;
            MainVM.LstBox = lstImages;
            MainVM.DgView = dgStore;
        }

        public PartQueryViewModel MainVM { get; set; }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                MainVM.QueryPart();
                // Marked handled so the Return key goes no further up the element tree.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 选中配件号: 规格、图片, 原厂件查适用车型, 品牌件查品牌件车型
        /// </summary>
        private void Part_Click(object sender, RoutedEventArgs e)
        {
            var element = sender as FrameworkElement;
            var part = element.DataContext as PartSingleModel;
            var group = element.Tag as PartQueryBrandModel;
            // The element needs both the part as DataContext and the brand group as Tag; a click
            // missing either does nothing.
            if (part == null || group == null)
            {
                return;
            }
            MainVM.Tab4PartId = part.PartId;
            MainVM.GetPartSpec(part.PartId);
            MainVM.GetImages(group.Part_Photo);
            // Checking the button raises its Checked handler at once, which switches panel
            // visibility before the list loads. If the button is already checked, no event fires
            // and the visibility stays as it is.
            if (group.BrandTypeCode == "4")
            {
                rdBrand.IsChecked = true;
                MainVM.GetBrandPartList(group.BrandId, part.PartId);
            }
            else
            {
                rdOri.IsChecked = true;
                MainVM.GetConditionList(group.BrandId, "", part.PartId);
            }
        }

        private void rdOri_Checked(object sender, RoutedEventArgs e)
        {
            MainVM.ConditionVisible = Visibility.Visible;
            MainVM.BrandPartVisible = Visibility.Collapsed;
        }

        private void rdBrand_Checked(object sender, RoutedEventArgs e)
        {
            MainVM.ConditionVisible = Visibility.Collapsed;
            MainVM.BrandPartVisible = Visibility.Visible;
        }

        /// <summary>
        /// 双击适用车型进入配件图
        /// </summary>
        private void gridCondition_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var model = (sender as DataGrid).SelectedItem as ConditionQueryPartModel;
            // Rows whose ImageId is blank or "0" cannot open a diagram and are ignored.
            if (model == null || string.IsNullOrWhiteSpace(model.ImageId) || model.ImageId == "0")
            {
                return;
            }
            // IsFrom, EpcToImageModel and IsDaldaraQueryFromScrap are set before Publish, so any
            // subscriber that runs during the publish already sees the new values.
            MainVM.EpcMainVM.AccessoriesGraphicUC.VM.IsFrom = 4;
            EpcBase.EpcToImageModel = 2;
            EpcGlobal.Instance.IsDaldaraQueryFromScrap = false;
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCAccessoriesEvent>().Publish(new EPCImagePartCodeModel
            {
                ImageCode = model.ImageId,
                PartCode = model.PartCode,
                CatalogCode = model.SeriesNo,
                MainGpCode = model.MainGpCode,
                SubGpCode = model.SubGpCode,
                PageNumber = model.PageNumber,
                ImageDispCode = model.ImageNumber,
                ImageSize = model.ImageSize,
                ImageName = model.ImageName,
                BrandId = model.brandId,
                BrandName = model.BrandName,
                Pots = model.PartImageCode,
                GrpCode = model.GroupId,
                GrpName = model.GroupName
            });
        }

        private void DeleteQuotation_Click(object sender, RoutedEventArgs e)
        {
            // Only a row bound to an EpcSalePartModel leads to a delete, which goes by its QuoId.
            var model = (sender as Button).DataContext as EpcSalePartModel;
            if (model != null)
            {
                MainVM.DeletePartQuotation(model.QuoId);
            }
        }
    }
}
