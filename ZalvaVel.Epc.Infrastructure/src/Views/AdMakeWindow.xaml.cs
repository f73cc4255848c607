/*
 * Hosts the ad-making window. The constructor builds an AdMakeViewModel from the manufacturer id
 * and brand image, makes it the DataContext and hands it the tbCtrl control. Once the window has
 * loaded, the brand list, purchase months and full sale list are loaded through the view model, in
 * that order. The other handlers only react to UI events: they load a sub-group's image on demand
 * and keep selected rows scrolled into view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Infrastructure.ViewModel;
using ZalvaVel.Epc.Infrastructure.Models;

namespace ZalvaVel.Epc.Infrastructure.Views
{
    /// <summary>
    /// AdMakeWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AdMakeWindow : CustomWindow
    {
        public AdMakeViewModel MainVM
        {
            get;

            private set;
        }
        public AdMakeWindow(string manufacturerId, BitmapImage brandImage)
        {
            InitializeComponent();
            DataContext = MainVM = new AdMakeViewModel(manufacturerId, brandImage);
            // The view model gets a direct reference to the tbCtrl element, so this must run after
            // InitializeComponent has created it.
            MainVM.TbCtrl = this.tbCtrl;
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.LoadBrandList();
            MainVM.LoadPurchaseMonths();
            MainVM.LoadAllSaleList();
        }

        private void ToolTip_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var tb = sender as TextBlock;
                if (null != tb)
                {
                    var subGroup = tb.DataContext as SubGroupModel;
                    // Image loading is lazy: the view model is asked for a sub-group's images only
                    // while its ImageGroupString is null or empty.
                    if (null != subGroup && string.IsNullOrEmpty(subGroup.ImageGroupString))
                    {
                        MainVM.LoadImage(subGroup);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var listBox = sender as ListBox;
                if (null != listBox && null != listBox.SelectedItem)
                {
                    listBox.ScrollIntoView(listBox.SelectedItem);
                }
            }
            catch (Exception)
            {
            }
        }
        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var dataGrid = sender as DataGrid;
                if (null != dataGrid && null != dataGrid.SelectedItem)
                {
                    dataGrid.ScrollIntoView(dataGrid.SelectedItem);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
