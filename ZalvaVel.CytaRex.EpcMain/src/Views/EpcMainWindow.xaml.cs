/*
 * Runs a modal catalog query dialog in which the user drills down from manufacturer through brand
 * and series to a model. CatalogQueryViewModel holds the breadcrumb NavigatorList and swaps the
 * content area. Picking a model or a clickable catalog entry stores the model id or series number
 * on the main view model and closes with a true result. Closing a breadcrumb trims the trail back
 * to that level and reloads the matching list. On close, the view model is unsubscribed and its
 * running threads are aborted.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZalvaVel.Epc.Infrastructure;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.CytaRex.EpcMain.Common;
using ZalvaVel.CytaRex.EpcMain.Model;
using ZalvaVel.CytaRex.EpcMain.Utils;
using ZalvaVel.CytaRex.EpcMain.ViewModel;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Win32;

namespace ZalvaVel.CytaRex.EpcMain.Views
{
    /// <summary>
    /// CatalogQueryWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CatalogQueryWindow
    {
        private ZalvaVel.CytaRex.EpcMain.ViewModel.CatalogQueryViewModel MainVM;
        private string manuId;
        public CatalogQueryWindow(CytaRexMainViewModel model, string manuId)
        {
            InitializeComponent();
            DataContext = MainVM = new CatalogQueryViewModel(model);
            MainVM.ContentCtrl = catalogContent;
            this.manuId = manuId;
            // Esc runs ExitWindow, which, like the close buttons, sets DialogResult to false and
            // so reaches the manuId check in BaseWindow_Closing.
            ZalvaVel.Common.Views.Base.CommonBase.BindingHotKey(this, ZalvaVel.Common.Views.Configuration.Configuration.HotKeyEsc,
                                                       ExitWindow);
        }
        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            var radioButton = e.OriginalSource as RadioButton;
            if (radioButton == null)
                return;
            var item = radioButton.DataContext as EPCConditionModel;
            if (item != null)
            {
                MainVM.EpcMainVM.GlobalModelId = item.ModelId;
                MainVM.GetSeriesNO(item.Series_Numbers);
                // This assumes at least one breadcrumb exists, because indexing Count - 1 throws
                // on an empty list. The former last crumb shows its arrow because a new crumb now
                // follows it.
                MainVM.NavigatorList[MainVM.NavigatorList.Count - 1].ArrowVisible = Visibility.Visible;
                MainVM.NavigatorList.Add(new EPCNavigationModel
                {
                    FilterCode = TypeEnum.CarattrType.GetHashCode().ToString(),
                    Name = item.ModelDes,
                    Series_Numbers = item.Series_Numbers,
                    ArrowVisible = Visibility.Collapsed,
                });
                // Setting DialogResult on the modal window closes it and raises
                // BaseWindow_Closing.
                DialogResult = true;
            }
        }
        private void lstCatalog_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var txtblock = e.OriginalSource as TextBlock;
            if (txtblock != null)
            {
                var item = txtblock.DataContext as EPCCustomerModel;
                if(item != null)
                {
                    // Only entries whose FilterCode matches a SequenceList entry flagged CanClick
                    // accept a double click; all others are ignored.
                    var entity= EpcBase.SequenceList.FirstOrDefault(P => P.Code == item.FilterCode);
                    if(entity!=null&&entity.CanClick)
                    {
                        MainVM.GetSeriesNO(item.Series_Numbers);
                        //此处判断如果全局变量为空，说明系列号获取失败
                        if (!string.IsNullOrWhiteSpace(MainVM.EpcMainVM.GlobalSeriesNum))
                            DialogResult = true;
                    }
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.LstCondition = lstCondition;
            Initialize();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            ExitWindow();
        }

        private void ExitWindow()
        {
            DialogResult = false;
        }
        private void BaseWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Dragging starts only inside the top 40 pixels and away from the rightmost 20 pixels.
            // On an 800-wide window, a press at (100, 30) moves it, while one at (790, 30) does
            // not.
            double yPosition = e.GetPosition(this).Y;           //获得鼠标Y坐标
            //判断鼠标Y位置坐标，如果小于40以及X坐标小于this.width-20则能够移动
            if (yPosition > 0 && yPosition < 40 && e.GetPosition(this).X > 0 && e.GetPosition(this).X < this.Width - 20)
            {
                this.DragMove();
            }
        }

        private void btnEsc_Click(object sender, RoutedEventArgs e)
        {
            ExitWindow();
        }

        private void btnInitial_Click(object sender, RoutedEventArgs e)
        {
            Initialize();
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Both globals are cleared first so that, if GetSeriesNO fails, they stay empty rather
            // than keeping an earlier choice. The series numbers come from the last breadcrumb.
            MainVM.EpcMainVM.GlobalModelId = MainVM.EpcMainVM.GlobalSeriesNum = string.Empty;
            if (MainVM.NavigatorList.Count > 0)
            {
                var val = MainVM.NavigatorList[MainVM.NavigatorList.Count-1].Series_Numbers;
                MainVM.GetSeriesNO(val);
            }

            // With no breadcrumb, the dialog stays open and warns that a brand must be chosen.
            if (MainVM.NavigatorList.Count > 0)
                DialogResult = true;
            else
                TopMessage.Warn("请选择品牌");
        }
        /// <summary>
        /// 窗口初始化
        /// </summary>
        private void Initialize()
        {
            // Resets to the brand page: it reloads brands, empties the breadcrumb and model
            // condition lists and hides paging.
            catalogContent.Content = new CatalogBrandUserControl();
            MainVM.LoadCatalogBrand();
            MainVM.NavigatorList.Clear();
            MainVM.ModelConditionList.Clear();
            MainVM.PageVisible = Visibility.Collapsed;
        }

        private void btnCloseItem_Click(object sender, RoutedEventArgs e)
        {
            var button = e.OriginalSource as Button;
            if (button != null)
            {
                var item = button.DataContext as EPCNavigationModel;
                if(item != null)
                {
                    var filterCode = item.FilterCode;
                    // A manufacturer crumb resets everything. Brand and series crumbs both return
                    // to the series page and both trim the trail from the brand crumb onward.
                    if (filterCode==TypeEnum.ManuType.GetHashCode().ToString()) //选择厂牌
                    {
                        Initialize();
                        MainVM.VinVisible = Visibility.Collapsed;
                    }
                    else if(item.FilterCode == TypeEnum.BrandType.GetHashCode().ToString()||item.FilterCode== TypeEnum.SeriesType.GetHashCode().ToString()) //品牌 || 车系 (显示车系列表)
                    {
                        catalogContent.Content = new CatalogSeriesUserControl();
                        filterCode = TypeEnum.BrandType.GetHashCode().ToString();
                        MainVM.VinVisible = Visibility.Visible;
                    }

                    // For example, take the trail [manufacturer, brand, series, model] and close
                    // the series crumb. filterCode is now the brand code and index is 1, so the
                    // loop removes at index 1 three times, leaving [manufacturer]. A manufacturer
                    // crumb finds nothing here, because Initialize already emptied the list.
                    var navigatorSelectModel = MainVM.NavigatorList.FirstOrDefault(n => n.FilterCode == filterCode);
                    if(navigatorSelectModel!=null)
                    {
                        var index = MainVM.NavigatorList.IndexOf(navigatorSelectModel);
                        // Removing at the same index Count - index times works because each
                        // removal shifts the later crumbs left.
                        for (int i = MainVM.NavigatorList.Count, j = index; j < i; j++)
                        {
                            MainVM.NavigatorList.RemoveAt(index); //每次移除当前位置数据
                        }
                    }
                    MainVM.ConditionList.Clear();
                    MainVM.PageVisible = Visibility.Collapsed;
                    // A manufacturer crumb needs no catalog reload, since Initialize already
                    // loaded brands. Only crumbs other than manufacturer and brand also start
                    // loading the next condition.
                    if (item.FilterCode != TypeEnum.ManuType.GetHashCode().ToString()) //厂牌
                    {
                        MainVM.GetCatalogList();
                    }
                    if(item.FilterCode!= TypeEnum.BrandType.GetHashCode().ToString())
                    {
                        if(item.FilterCode!= TypeEnum.ManuType.GetHashCode().ToString())
                        {
                            MainVM.GetEPCByCondidtion(1); //启动线程获取下一条件
                        }
                    }
                }
            }
        }


        private void BaseWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A false DialogResult, set by Esc or the close buttons, cancels the close when no
            // manuId was given. A null result does not match, so the window closes.
            if (string.IsNullOrWhiteSpace(manuId)) //如果没有ManuId说明是登陆了EPC后 点击EPC电子车库
            {
                if (DialogResult == false)
                {
                    TopMessage.Warn("请选择品牌");
                    e.Cancel = true;
                    return;
                }
            }
            // Threads still running are aborted so they do not keep working after the dialog is
            // gone.
            MainVM.Unsubscribe();
            if (MainVM.EpcThread != null)
            {
                if (MainVM.EpcThread.IsAlive)
                {
                    MainVM.EpcThread.Abort();
                }
            }
            if (MainVM.ModelThread != null)
            {
                if (MainVM.ModelThread.IsAlive)
                {
                    MainVM.ModelThread.Abort();
                }
            }
        }
    }
}
