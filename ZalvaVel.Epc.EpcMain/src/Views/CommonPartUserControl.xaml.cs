/*
 * Shows a part's detail tabs and lets the user open drawings and photo popups or copy part
 * numbers. The constructor hands the tab control, scroll viewer and sub-class list to
 * CommonPartViewModel, whose SelPartModel is the part the handlers act on. Switching to a
 * different tab passes that part to AddCytaRexPartList. Detail buttons either publish an
 * EPCAccessoriesEvent for the part's drawing or open the realImgUC or imgSpecUC popup. On load,
 * price visibility follows CommonGlobal.EpcTypeFlg.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Epc.EpcMain.Event;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.ViewModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// CommonPart.xaml 的交互逻辑
    /// </summary>
    public partial class CommonPartUserControl : UserControl
    {
        public CommonPartViewModel MainVM;
        public CommonPartUserControl()
        {
            InitializeComponent();
            DataContext = MainVM = new CommonPartViewModel();
            // These XAML-named elements exist only after InitializeComponent, so they are handed
            // to the view model here.
            MainVM.TabCtrl = tbCtrl;
            MainVM.Sviewer = sviewer;
            MainVM.LstSub = lstSub;
        }

        private void gridPartDetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void copyPartId_Click(object sender, RoutedEventArgs e)
        {
            if (MainVM.SelPartModel != null)
            {
                // Copies the selected part's number to the clipboard; with no selected part
                // nothing is copied.
                Clipboard.SetDataObject(MainVM.SelPartModel.part_number);
            }
        }

        private void tbCtrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // tabIdx starts at 0, the field default, so only a move to a different index triggers
            // work; with no selected part the index is still recorded.
            if (tbCtrl.SelectedIndex != tabIdx)
            {
                DALDARAPartDetailsExtendModel mdl = MainVM.SelPartModel;
                if (mdl != null)
                {
                    MainVM.AddCytaRexPartList(mdl);
                }
                tabIdx = tbCtrl.SelectedIndex;
            }
        }

        /// <summary>
        /// Index of the tab last handled by tbCtrl_SelectionChanged.
        /// </summary>
        int tabIdx;
        private void grid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Passes the right-clicked element to DataGridCopyColumn so the cell under the pointer
            // takes focus.
            DataGridCopyColumn.SetDataGridCellFocus(e.OriginalSource);
        }

        /// <summary>
        /// 部件详情的查看详情键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                // Tag chooses the detail popup. 0 opens the part's drawing, 2, 4 and 8 the original
                // part's real photo; 1, 3, 5, 6, 7 and 9 open the brand popup, each bound to its own
                // row model type. A button with no Tag throws here.
                switch (btn.Tag.ToString())
                {
                    case "0":
                        //原厂部件详情
                        DALDARAPartDetailsExtendModel vModel = (e.OriginalSource as Button).DataContext as DALDARAPartDetailsExtendModel;
                        if (vModel == null)
                            return;
                        ShowRealImageWindow(vModel);

                        break;
                    case "1":
                        //主品牌部件详情
                        var vModel2 = (e.OriginalSource as Button).DataContext as DALDARAPartDetailsExtendModel;
                        if (vModel2 == null)
                            return;
                        ShowBrandImageWindow(btn, vModel2.fac_number, vModel2.brandNum, vModel2.facType, vModel2.part_number);
                        break;
                    case "2":
                        //原厂替代详情
                        var vModel3 = (e.OriginalSource as Button).DataContext as DALDARAOriReplaceExtendModel;
                        if (vModel3 == null)
                            return;
                        ShowRealImageWindow(btn, vModel3.part_number, vModel3.fac_number);
                        break;
                    case "3":
                        //主品牌部件详情
                        var vModel4 = (e.OriginalSource as Button).DataContext as DALDARAOriReplaceExtendModel;
                        if (vModel4 == null)
                            return;
                        // Cases 3 and 5 pass the fixed type text "3" and cases 6 and 7 pass "4",
                        // while cases 1 and 9 take the type from the row.
                        ShowBrandImageWindow(btn, vModel4.fac_number, vModel4.facbrand, "3", vModel4.part_number);
                        break;
                    case "4":
                        //原厂价格详情
                        var vModel5 = (e.OriginalSource as Button).DataContext as DALDARAOriPriceExtendModel;
                        if (vModel5 == null)
                            return;
                        ShowRealImageWindow(btn, vModel5.part_number, vModel5.fac_number);
                        break;
                    case "5":
                        //主品牌价格详情
                        var vModel6 = (e.OriginalSource as Button).DataContext as DALDARAOriPriceExtendModel;
                        if (vModel6 == null)
                            return;
                        ShowBrandImageWindow(btn, vModel6.fac_number, vModel6.facbrand, "3", vModel6.part_number);
                        break;
                    case "6":
                        var vModel7 = (e.OriginalSource as Button).DataContext as DALDARABrandReplaceExtendModel;
                        if (vModel7 == null)
                            return;
                        // Brand replacement and brand price rows supply label_number where the
                        // other rows supply a brand field.
                        ShowBrandImageWindow(btn, vModel7.fac_number, vModel7.label_number, "4", vModel7.part_number);
                        break;
                    case "7":
                        var vModel8 = (e.OriginalSource as Button).DataContext as DALDARABrandPriceExtendModel;
                        if (vModel8 == null)
                            return;
                        ShowBrandImageWindow(btn, vModel8.fac_number, vModel8.label_number, "4", vModel8.part_number);
                        break;
                    case "8":
                        var vModel9 = (e.OriginalSource as Button).DataContext as DALDARAPartKitExtendModel;
                        if (vModel9 == null)
                            return;
                        ShowRealImageWindow(btn, vModel9.part_number, vModel9.fac_number);
                        break;
                    case "9":
                        var vModel10 = (e.OriginalSource as Button).DataContext as DALDARAPartKitExtendModel;
                        if (vModel10 == null)
                            return;
                        ShowBrandImageWindow(btn, vModel10.fac_number, vModel10.facbrand, vModel10.fac_type, vModel10.part_number);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 弹出原厂部件详细界面
        /// </summary>
        /// <param name="model"></param>
        void ShowRealImageWindow(DALDARAPartDetailsExtendModel model)
        {
            // Combines the row's image, page and group fields with the model condition, model id
            // and years of EpcMainVM.QueryCondition, so the drawing matches the current query.
            EPCImagePartCodeModel AModel = new EPCImagePartCodeModel()
            {
                PartCode = model.part_number,
                MainGpCode = model.main_number,
                SubGpCode = model.sub_number,
                ModelCondition = MainVM.EpcMainVM.QueryCondition.ModelCondition,
                ModelId = MainVM.EpcMainVM.QueryCondition.ModelId,
                Years = MainVM.EpcMainVM.QueryCondition.Years,
                ImageCode = model.image_id,
                ImageDispCode = model.image_dispcode,
                PageNumber = model.page_number,
                CatalogCode = model.series_number,
                ImgFlg = "1",
                ImageSize = model.image_size,
                ImageName = model.image_name,
                Pots = model.pots_number,
                BrandId = model.brandNum
            };
            // IsFrom is set before publishing, so it already marks the sub-class origin when
            // subscribers of EPCAccessoriesEvent receive AModel.
            MainVM.EpcMainVM.AccessoriesGraphicUC.VM.IsFrom = (int)ImgSpecFromModel.SubClassSpec;
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCAccessoriesEvent>().Publish(AModel);
        }

        void ShowRealImageWindow(Button btn, string partId, string facNum)
        {
            // OpenPop takes the factory number before the part number, the reverse of this
            // method's parameters; the button is passed along with them.
            realImgUC.OpenPop(btn, facNum, partId);
        }

        void ShowBrandImageWindow(Button btn, string facNum, string brandId, string facType, string partId)
        {
            // A fixed code precedes the factory, part, brand and type values in the call to
            // imgSpecUC.
            imgSpecUC.OpenPop(btn, "80000001", facNum, partId, brandId, facType);
        }
        private void CopyPart_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The copy command acts only when its source is a ListBoxItem whose DataContext is a
            // PartSingleModel; any other source copies nothing.
            var mi = e.OriginalSource as ListBoxItem;
            CopyPartId(mi);
        }

        void CopyPartId(ListBoxItem mi)
        {
            if (mi != null)
            {
                var model = mi.DataContext as PartSingleModel;
                if (model != null)
                {
                    Clipboard.SetDataObject(model.PartId);
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Checked on every Loaded: EpcTypeFlg 1 hides prices and any other value shows them.
            if (CommonGlobal.Instance.EpcTypeFlg == 1)
            {
                MainVM.EpcPriceVisible = Visibility.Collapsed;
            }
            else
            {
                MainVM.EpcPriceVisible = Visibility.Visible;
            }
        }
        private void sviewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Keeps lstSub in view while scrolling, counting each sub-class row as 35 units. The
            // list's top margin follows the offset only while the whole list is shorter than
            // gdBody and the offset is still inside gdBody. For example, 10 rows give 350, so with
            // gdBody 600 tall and offset 120 the margin becomes 120.
            if (e.VerticalOffset < gdBody.ActualHeight && MainVM.CommonSubClassList.Count * 35 < gdBody.ActualHeight)
            {
                if (e.VerticalOffset > 0)
                {
                    lstSub.Margin = new System.Windows.Thickness(0, e.VerticalOffset, 0, 0);
                }
            }
        }
    }
}
