/*
 * Code-behind for a WPF catalogue view and for the popup that view opens to show part images. The
 * constructor receives the view model through MEF, makes it the DataContext and hands it
 * references to the named controls before calling Subscribe. After that, event handlers turn
 * clicks, Enter presses and selection changes into view-model calls. tabIdx and tabPartIdx record
 * the last selected tab of each tab control, so only real tab switches trigger work.
 * ImageSpecWindow follows a fixed order: parameters are set, the popup opens, its Opened handler
 * loads the images, and closing it clears its view model.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Events.Models;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Models;
using ZalvaVel.CytaRex.EpcMain.Common;
using ZalvaVel.CytaRex.EpcMain.Model;
using ZalvaVel.CytaRex.EpcMain.ViewModel;
using Xceed.Wpf.Toolkit;
using ZalvaVel.Epc.Models.TopInfo;


namespace ZalvaVel.CytaRex.EpcMain.Views
{
    /// <summary>
    /// CytaRexMainUserControl.xaml 的交互逻辑
    /// </summary>
    [Export("ZalvaVel.CytaRex.EpcMain.Views.CytaRexMainUserControl")]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CytaRexMainUserControl
    {
        /// <summary>
        /// The single view model behind this control; it is both the DataContext and the target of
        /// every handler, so bindings and code-behind act on the same state.
        /// </summary>
        private CytaRexMainViewModel MainVM;

        /// <summary>
        /// 选择的Tab页面索引
        /// </summary>
        private int tabIdx = 0;

        /// <summary>
        /// Last seen SelectedIndex of tbPart; tbPart_SelectionChanged compares against it to decide
        /// whether to toggle LockVisible.
        /// </summary>
        private int tabPartIdx = 0;

        public string ViewTitle
        {
            // Returns the same string used as this control's MEF export contract name.
            get { return "ZalvaVel.CytaRex.EpcMain.Views.CytaRexMainUserControl"; }
        }

        /// <summary>
        /// MEF calls this constructor and supplies the view model; with CreationPolicy.NonShared
        /// each import gets a new control instance.
        /// </summary>
        [ImportingConstructor]
        public CytaRexMainUserControl(CytaRexMainViewModel vm)
        {
            // Must run before the assignments below, because the named elements such as popLen and
            // tbCtrl exist only after the XAML is loaded.
            InitializeComponent();
            // Binding View Binding
            this.DataContext = MainVM = vm;
            // The view model receives direct references to popups, tabs, the grid and lists so it
            // can open, switch and read them itself.
            MainVM.PopupLen = popLen;
            MainVM.PopFac = popFac;
            MainVM.PopBrand = popBrand;
            MainVM.VinTextBox = VinFilterUC;
            MainVM.TabCtrl = tbCtrl;
            MainVM.TabPart = tbPart;
            MainVM.vDataGrid = gridPartDetail;
            MainVM.popPartBtnUC = popPartBtnUC;
            MainVM.AccUc = accUC;
            MainVM.ImgList = lstImg;
            MainVM.ImgListGp = lstImgGp1;
            // Called only after every control reference above has been assigned.
            MainVM.Subscribe();
        }

        #region SelectionChange/SizeChanged
        #region CatalogItems_MouseLeftButtonDown

        private void CatalogItems_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        #endregion
        #region  UserControl_Loaded

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Typed VIN characters are converted to upper case as they are entered; the lock state
            // is refreshed each time Loaded fires.
            VinFilterUC.Editor.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            MainVM.SetLockState();
        }



        #endregion
        #region VINItem's listBox 选中指示

        private void cbbSeriesBrand_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        #endregion
        #region 鼠标事件

        private void lstOriPart_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        #endregion
        private void btnOriImg_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }

        #endregion
        #region 配件复制（配件号、配件名称一起复制）

        /// <summary>
        /// 配件信息复制（配件ID、配件名称一起复制）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyPartId_Click(object sender, RoutedEventArgs e)
        {
            // Copies only part_number of the selected part; with no selection or a null number the
            // clipboard is left unchanged.
            if (MainVM.SelPartModel != null && MainVM.SelPartModel.part_number != null)
            {
                Clipboard.SetDataObject(MainVM.SelPartModel.part_number);
            }
        }

        /// <summary>
        /// 拷贝配件信息
        /// </summary>
        /// <param name="mi"></param>
        private void CopyPartId(System.Windows.Controls.ListBoxItem mi)
        {
            if (mi != null)
            {
                // Items whose DataContext is not a PartSingleModel are ignored, so nothing is
                // copied for them.
                var singleModel = mi.DataContext as PartSingleModel;
                if (singleModel != null)
                {
                    Clipboard.SetDataObject(singleModel.PartId);
                }
            }
        }

        /// <summary>
        /// 配件信息复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyPart_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // OriginalSource is a ListBoxItem only when the command comes from a list item;
            // otherwise mi is null and CopyPartId does nothing.
            var mi = e.OriginalSource as System.Windows.Controls.ListBoxItem;
            CopyPartId(mi);
        }
        #endregion
        #region txtCond_KeyDown:条件匹配回车事件

        /// <summary>
        /// 配件条件匹配回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCond_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the condition query and is marked handled so it does not reach other key
            // handlers.
            if (e.Key == Key.Return)
            {
                MainVM.ConitionQueryResult();
                e.Handled = true;
            }
        }
        #endregion
        #region 厂商树形菜单事件

        /// <summary>
        /// 选择工厂
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFac_Click(object sender, RoutedEventArgs e)
        {
            // The border highlight is set while the manufacturer popup is open; popFac_Closed
            // restores the other value.
            MainVM.FacBorderBrush = "#24C789";
            popFac.IsOpen = true;
            MainVM.LoadCatalogBrand();
        }
        #endregion
        #region 选择TabItem
        
        private void tbCtrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also bubbles up from selectors inside the tabs; comparing with
            // tabIdx lets only a real tab switch record history.
            if (tbCtrl.SelectedIndex != tabIdx)
            {
                // Before the switch completes, the selected part is saved to history; for fac_type
                // "4" its own brand_number is used, for any other type GlobalBrandId.
                var partItem = MainVM.SelPartModel;
                if (partItem != null)
                {
                    // Horizontal Store Original Find History;
                    MainVM.AddCytaRexPartList(new HorPartDetailsModel() { FacType = partItem.fac_type, FacNum = partItem.fac_number, PartNum = partItem.part_number, BrandNum = partItem.fac_type == "4" ? partItem.brand_number : MainVM.GlobalBrandId });
                }
                // Updated after the history entry is added, so the next event compares against the
                // new tab.
                tabIdx = tbCtrl.SelectedIndex;
                MainVM.SelImage = null;
            }
        }
        #endregion
        #region 图号点击事件

        /// <summary>
        /// 查看配件图号或品牌件图号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Shared by many image buttons; Tag selects the row model type and the viewer. Tags 0,
            // 2, 4 and 8 show the original-part image in the accessory tab, tags 1, 3, 5, 6, 7 and
            // 9 open the brand popup, and any other tag does nothing.
            var btn = sender as Button;
            if (btn != null)
            {
                switch(btn.Tag.ToString())
                {
                    case "0":
                        // If the clicked button's DataContext is not the expected model type, the
                        // handler returns without showing anything.
                        HorPartDetailsExtendModel partModel = (e.OriginalSource as Button).DataContext as HorPartDetailsExtendModel;
                        if (partModel == null)
                        {
                            return;
                        }
                        // 查看图号：原厂图号(配件，原厂代替)，和 品牌图号
                        ShowRealImageWindow(partModel.part_number, partModel.fac_number);
                        break;
                    case "1":
                        HorPartDetailsExtendModel brandPartModel = (e.OriginalSource as Button).DataContext as HorPartDetailsExtendModel;
                        if (brandPartModel == null)
                        {
                            return;
                        }
                        // Passes the row's own fac_type through as the part type.
                        ShowBrandImageWindow(btn, brandPartModel.fac_number, brandPartModel.brand_number, brandPartModel.fac_type, brandPartModel.part_number);
                        break;

                    case "2":
                        HorOriReplaceExtendModel oriModel = (e.OriginalSource as Button).DataContext as HorOriReplaceExtendModel;
                        if (oriModel == null)
                        {
                            return;
                        }
                        // 查看图号：原厂图号(配件，原厂代替)，和 品牌图号
                        ShowRealImageWindow(oriModel.part_number, oriModel.fac_number);
                        break;

                    case "3":
                        HorOriReplaceExtendModel oriReplaceModel = (e.OriginalSource as Button).DataContext as HorOriReplaceExtendModel;
                        if (oriReplaceModel == null)
                        {
                            return;
                        }
                        // Tags 3 and 5 pass facbrand with a fixed type "3"; tags 6 and 7 pass
                        // label_number with type "4".
                        ShowBrandImageWindow(btn, oriReplaceModel.fac_number, oriReplaceModel.facbrand, "3", oriReplaceModel.part_number);
                        break;

                    case "4":
                        HorOriPriceExtendModel oriPrModel = (e.OriginalSource as Button).DataContext as HorOriPriceExtendModel;
                        if (oriPrModel == null)
                        {
                            return;
                        }
                        // 查看图号：原厂图号(配件，原厂代替)，和 品牌图号
                        ShowRealImageWindow(oriPrModel.part_number, oriPrModel.fac_number);
                        break;
                    case "5":
                        HorOriPriceExtendModel oriPriceModel = (e.OriginalSource as Button).DataContext as HorOriPriceExtendModel;
                        if (oriPriceModel == null)
                        {
                            return;
                        }
                        ShowBrandImageWindow(btn, oriPriceModel.fac_number, oriPriceModel.facbrand, "3", oriPriceModel.part_number);
                        break;
                    case "6":
                        HorBrandReplaceExtendModel brandRepModel = (e.OriginalSource as Button).DataContext as HorBrandReplaceExtendModel;
                        if (brandRepModel == null)
                        {
                            return;
                        }
                        ShowBrandImageWindow(btn, brandRepModel.fac_number, brandRepModel.label_number, "4", brandRepModel.part_number);
                        break;
                    case "7":
                        HorBrandPriceExtendModel brandPrModel = (e.OriginalSource as Button).DataContext as HorBrandPriceExtendModel;
                        if (brandPrModel == null)
                        {
                            return;
                        }
                        ShowBrandImageWindow(btn, brandPrModel.fac_number, brandPrModel.label_number, "4", brandPrModel.part_number);
                        break;
                    case "8":
                        HorPartKitExtendModel partKitModel = (e.OriginalSource as Button).DataContext as HorPartKitExtendModel;
                        if (partKitModel == null)
                        {
                            return;
                        }
                        // 查看图号：原厂图号(配件，原厂代替)，和 品牌图号
                        ShowRealImageWindow(partKitModel.part_number, partKitModel.fac_number);
                        break;
                    case "9":
                        HorPartKitExtendModel brandkitModel = (e.OriginalSource as Button).DataContext as HorPartKitExtendModel;
                        if (brandkitModel == null)
                        {
                            return;
                        }
                        // Like tag 1, the kit brand case takes fac_type from the row rather than
                        // using a fixed value.
                        ShowBrandImageWindow(btn, brandkitModel.fac_number, brandkitModel.facbrand, brandkitModel.fac_type, brandkitModel.part_number);
                        break;
                }
            }
        }

        /// <summary>
        /// 查看原厂件图号
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="facNum"></param>
        private void ShowRealImageWindow(string partId, string facNum)
        {
            // Selecting tab 1 also raises tbPart_SelectionChanged, which shows the lock.
            // InitialPara then gets index 0 and a null list, unlike lstImg_MouseDoubleClick, which
            // passes the whole image group.
            tbPart.SelectedIndex = 1;
            accUC.MainVM.InitialPara(MainVM, 0, partId, facNum, null);
        }

        /// <summary>
        /// 显示品牌件对应的原厂件信息
        /// </summary>
        /// <param name="facNum">主机ID</param>
        /// <param name="brandId">品牌ID</param>
        /// <param name="facType">主机类型：1: 原厂 4:品牌</param>
        /// <param name="partId">配件ID</param>
        private void ShowBrandImageWindow(Button btn, string facNum, string brandId, string facType, string partId)
        {
            // 显示品牌件对应的原厂件信息
            imgSpecUC.OpenPop(btn, MainVM.GlobalFacId, facNum, partId, brandId, facType);
        }
        #endregion
        #region 品牌树形菜单事件

        /// <summary>
        /// 选择品牌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrand_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern as btnFac_Click: highlight the border, open the popup, then load the
            // brand list each time it opens.
            MainVM.BrandBorderBrush = "#24C789";
            popBrand.IsOpen = true;
            MainVM.LoadBrandPinyin();
        }
        #endregion
        #region 配件列表选中 SelectionChange

        private void gridPartDetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any open part popup is closed first, so a new selection never leaves the previous
            // row's buttons visible.
            popPartBtnUC.ClosePop();
            try
            {
                if (MainVM.SelPartModel == null)
                {
                    return;
                }
                // Popup flag choice: part number present with desc_flag "1" gives 7, present
                // otherwise gives 3, missing with desc_flag "1" gives 4, missing otherwise opens
                // no popup.
                if (!string.IsNullOrWhiteSpace(MainVM.SelPartModel.part_number))
                {
                    if (MainVM.SelPartModel.desc_flag == "1")
                    {
                        SetPopOpen(7);
                    }
                    else
                    {
                        SetPopOpen(3);
                    }
                }
                else
                {
                    if (MainVM.SelPartModel.desc_flag == "1")
                    {
                        SetPopOpen(4);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failed popup never breaks grid
                // selection.
                ZalvaVel.Common.Log.Logger.Error("gridPartDetail_SelectionChanged", ex);
            }
            finally
            {
                // The finally block also runs after the early return for a null selection, so the
                // image panel is collapsed and the image tab shown in every case.
                MainVM.ImageVisible = Visibility.Collapsed;
                MainVM.ImageTabVisible = Visibility.Visible;
            }
            

        }

        private void SetPopOpen(int flg)
        {
            // Queued on the UI dispatcher instead of running inline, so the row lookup happens
            // after the current selection-change handling returns.
            CommonGlobal.Instance.UIDispatcher.BeginInvoke(new Action(() =>
            {
                // If no row container is found for the selected index, no popup is opened.
                var item = DataGridHelper.GetRow(this.gridPartDetail, this.gridPartDetail.SelectedIndex);
                if (item != null)
                {
                    var selectedRow = this.gridPartDetail.SelectedValue as HorPartDetailsExtendModel;
                    if (selectedRow != null)
                    {
                        // Carriage returns and line feeds are removed so the name passed on is a
                        // single line.
                        string partName = selectedRow.part_name.Replace("\r", "").Replace("\n", "");
                        // The popup is placed at the row, sized to the grid width and given the
                        // flag; purchase and sale arguments carry identical part, name, VIN and
                        // spec values.
                        this.popPartBtnUC.OpenPop(item, this.gridPartDetail.ActualWidth, flg
                            , new PreviewAddPurchasePartArgs { PartId = selectedRow.part_number, PartName = partName, VinCode = MainVM.GlobalVinCode, Spec = MainVM.GlobalConSpec }
                            , new PreviewAddSalePartArgs { PartId = selectedRow.part_number, PartName = partName, VinCode = MainVM.GlobalVinCode, Spec = MainVM.GlobalConSpec }
                            , null, null);
                    }
                }
            }));
        }
        #endregion
        #region btnClose_Click

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing hides the close area and empties both the navigator list and the image group
            // list.
            MainVM.CloseVisible = Visibility.Collapsed;
            MainVM.ClearNavigatorList();
            MainVM.ImageGpList.Clear();
        }

        private void lvSelectCatalogItems_MouseEnter(object sender, MouseEventArgs e)
        {
        }
        #endregion

        #region 弹窗关闭事件
        private void popFac_Closed(object sender, EventArgs e)
        {
            // Restores the border brush that btnFac_Click changed when the popup opened.
            MainVM.FacBorderBrush = "#bac9d1";
        }

        private void popBrand_Closed(object sender, EventArgs e)
        {
            // Restores the border brush that btnBrand_Click changed.
            MainVM.BrandBorderBrush = "#bac9d1";
        }

        #endregion
        #region 回车按钮事件
        private void VinFilterUC_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Focus moves to the VIN button before the query runs, taking focus off the input
                // box; Enter is then marked handled.
                this.btnVinCode.Focus();
                MainVM.QueryVin();
                e.Handled = true;
            }
        }

        private void WatermarkTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter in the brand search box runs the brand part query and is not passed on.
                MainVM.QueryBrandPartList();
                e.Handled = true;
            }
        }
        #endregion

        #region Select Cell
        private void grid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            DataGridCopyColumn.SetDataGridCellFocus(e.OriginalSource);
        }
        #endregion

        /// <summary>
        /// Changing the main class works like this. A blank AuthCode closes the EPC session and
        /// stops. Otherwise, while IsReloadMainClass is true, the session is closed and
        /// authorization is checked. On success the code is remembered and details load; on failure
        /// the previous selection is restored. The final selection's code is then saved.
        /// </summary>
        private void cmbMainClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MainVM.SelectedMainClass != null)
            {
                if (string.IsNullOrWhiteSpace(MainVM.SelectedMainClass.AuthCode))
                {
                    DataLoader.CloseEpc(CommonGlobal.Instance.ClientGuid, true);
                    return;
                }
                if (MainVM.IsReloadMainClass)
                {
                    DataLoader.CloseEpc(CommonGlobal.Instance.ClientGuid, true);
                }

                if (MainVM.SelectedMainClass != null && MainVM.IsReloadMainClass)
                {
                    if (CheckAuth(MainVM.SelectedMainClass.AuthCode))
                    {
                        MainVM.OldSelMainClassId = MainVM.SelectedMainClass.AuthCode;
                        // FacId is filled with the AuthCode, not with a separate factory id.
                        MainVM.GetCytaRexDetail(new ManufacturerNavModel { AuthCode = MainVM.SelectedMainClass.AuthCode, ID = MainVM.SelectedMainClass.ID, FacId = MainVM.SelectedMainClass.AuthCode, EpcName = MainVM.SelectedMainClass.EpcName, ImageScale = MainVM.SelectedMainClass.ImageScale, ImgSrc = MainVM.SelectedMainClass.ImgSrc });
                    }
                    else
                    {
                        // 控制重新复制另一行，防止重复提示
                        MainVM.IsReloadMainClass = false;
                        // IsReloadMainClass is false while the selection is reset, so any
                        // SelectionChanged this raises skips the close-and-check block.
                        // FirstOrDefault yields null when no item matches OldSelMainClassId, and
                        // the save below is then skipped.
                        MainVM.SelectedMainClass = MainVM.MainClassList.FirstOrDefault(P => P.AuthCode == MainVM.OldSelMainClassId);
                        MainVM.IsReloadMainClass = true;
                    }
                }
                if (MainVM.SelectedMainClass != null)
                {
                    Configuration.LastHorManu = MainVM.SelectedMainClass.AuthCode;
                }
            }
        }

        /// <summary>
        /// Returns false and shows a message when the server status is null (not connected) or
        /// carries a non-blank ErrorMsg; returns true otherwise.
        /// </summary>
        public bool CheckAuth(string authCode, bool isLockVin = false)
        {
            ServerStutas status = DataLoader.CheckServerStatus(CommonGlobal.Instance.ClientGuid, "", authCode, isLockVin);
            if (status == null)
            {
                TopMessage.Error("未连接服务");
                return false;
            }
            if (status != null && !string.IsNullOrWhiteSpace(status.ErrorMsg))
            {
                TopMessage.Error(status.ErrorMsg);
                return false;
            }
            return true;
        }

        private void lstImg_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (MainVM.SelImage != null)
            {
                tbPart.SelectedIndex = 1;
                // IndexOf returns -1 when SelImage is not in ImageGpList, and that value is passed
                // on as is.
                var index = MainVM.ImageGpList.IndexOf(MainVM.SelImage);
                // Unlike ShowRealImageWindow, this passes an empty part id and a copy of the whole
                // image group, so the accessory view opens at the clicked image's position.
                accUC.MainVM.InitialPara(MainVM, index, "", MainVM.SelImage.fac_number, MainVM.ImageGpList.ToList());
            }
        }

        private void tbPart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same bubbling filter as tbCtrl: tab 0 hides the lock, tab 1 shows it, any other
            // index leaves LockVisible unchanged.
            if (tbPart.SelectedIndex != tabPartIdx)
            {
                tabPartIdx = tbPart.SelectedIndex;
                if (tabPartIdx == 0)
                {
                    MainVM.LockVisible = Visibility.Collapsed;
                }
                else if (tabPartIdx == 1)
                {
                    MainVM.LockVisible = Visibility.Visible;
                }
            }
        }
    }


    public partial class ImageSpecWindow
    {
        /// <summary>
        /// Unlike the main control, this view model is created here rather than injected.
        /// </summary>
        private ImageSpecViewModel MainVM;

        public ImageSpecWindow()
        {
            InitializeComponent();
            this.DataContext = MainVM = new ImageSpecViewModel();
            // Esc calls ExitWindow, the same path as the close button.
            CommonBase.BindingHotKey(this, Configuration.HotKeyEsc, ExitWindow);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            ExitWindow();
        }

        private void ExitWindow()
        {
            // Setting IsOpen to false raises pop_Closed, which clears the view model.
            pop.IsOpen = false;
        }

        /// <summary>
        /// Parameters are set before IsOpen becomes true, so the image load in pop_Opened uses
        /// them. A null uiElement keeps the previous placement target. Any exception is discarded,
        /// and the popup may then stay closed.
        /// </summary>
        public void OpenPop(UIElement uiElement, string authId, string facNum, string partNum, string brandNum, string facType)
        {
            try
            {
                MainVM.Initial(authId, facNum, partNum, brandNum, facType);
                if (uiElement != null)
                {
                    pop.PlacementTarget = uiElement;
                }
                pop.IsOpen = true;
            }
            catch
            {
            }
        }

        private void pop_Closed(object sender, EventArgs e)
        {
            // Clears the view model on every close, so a later OpenPop starts from fresh
            // parameters.
            MainVM.Clear();
        }

        private void pop_Opened(object sender, EventArgs e)
        {
            // Images are fetched on open, after OpenPop has already called Initial.
            MainVM.GetRealImageList();
        }

    }
}
