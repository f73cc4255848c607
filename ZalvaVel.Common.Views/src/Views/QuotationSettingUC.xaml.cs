/*
 * Code-behind for a quotation settings panel. It creates a QuotationSettingViewModel as its data
 * context and asks it to load client parameters when the control loads, then handles list
 * interactions in code. Check-all boxes copy the view model's CheckAll or BrandCheckAll flag onto
 * every area or brand item. The search boxes install filters on the default collection views of
 * the area and brand lists. Selecting a brand narrows the series list to that brand's groups.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Log;
using System.Windows.Threading;
using ZalvaVel.Epc.Models;
using System.Xml.Serialization;
using System.Windows.Data;
using ZalvaVel.Common.Views.Modules;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// QuotationSettingUC.xaml 的交互逻辑
    /// </summary>
    public partial class QuotationSettingUC : UserControl
    {
        private QuotationSettingViewModel MainVM;

        public QuotationSettingUC()
        {
            InitializeComponent();
            // The same instance is kept in MainVM so the event handlers below work on the object
            // the XAML bindings use.
            this.DataContext = MainVM = new QuotationSettingViewModel();
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every Loaded event, so attaching the control to the visual tree again
            // reloads the parameters.
            MainVM.GetQuotationClientParameter();
        }

        /// <summary>
        /// 区域全选、反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (MainVM.CheckAll)
            {
                // ToList gives access to List.ForEach. The flag applied here is the view model's
                // CheckAll value at the moment of the click, set on each area item.
                MainVM.QuoteAreaList.ToList().ForEach(item => item.IsChecked = true);
            }
            else
            {
                MainVM.QuoteAreaList.ToList().ForEach(item => item.IsChecked = false);
            }
        }

        /// <summary>
        /// 区域搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZalvaVelTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The filter goes on the default view shared by everything bound to this ItemsSource,
            // not on the collection itself, so the view model's list still holds all areas. With
            // no ItemsSource yet the view is null and nothing happens.
            var view = CollectionViewSource.GetDefaultView(lstQuoteArea.ItemsSource);
            if (view == null) { return; }

            var filterStr = MainVM.SearchText;
            // Blank or whitespace-only text clears the filter so every area shows again.
            if (string.IsNullOrWhiteSpace(filterStr))
            {
                view.Filter = null;
            }
            else
            {
                view.Filter = new Predicate<object>(x =>
                {
                    var md = x as QuoteAreaModel;
                    if (md == null) { return false; }

                    // Name and ShortName are matched case-sensitively, while ShortHand and Pinyin
                    // are compared after upper-casing both sides, so typing bj matches a ShortHand
                    // of BJ.
                    if (!string.IsNullOrWhiteSpace(md.Name) && md.Name.Contains(filterStr)) { return true; }
                    if (!string.IsNullOrWhiteSpace(md.ShortName) && md.ShortName.Contains(filterStr)) { return true; }
                    if (!string.IsNullOrWhiteSpace(md.ShortHand) && md.ShortHand.ToUpper().Contains(filterStr.ToUpper())) { return true; }
                    if (!string.IsNullOrWhiteSpace(md.Pinyin) && md.Pinyin.ToUpper().Contains(filterStr.ToUpper())) { return true; }

                    return false;
                });
            }
            view.Refresh();
        }

        /// <summary>
        /// 品牌全选、反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrandCheckAll_Click(object sender, RoutedEventArgs e)
        {
            if (MainVM.BrandCheckAll)
            {
                MainVM.QuoteBrandList.ToList().ForEach(item => item.IsChecked = true);
            }
            else
            {
                MainVM.QuoteBrandList.ToList().ForEach(item => item.IsChecked = false);
            }
        }

        /// <summary>
        /// 品牌搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrandSearchText_TextChanged(object sender, TextChangedEventArgs e)
        {
            var view = CollectionViewSource.GetDefaultView(lstQuoteBrand.ItemsSource);
            if (view == null) { return; }

            // Brands are matched only on ShortName, case-sensitively, and blank text removes the
            // filter.
            var filterStr = MainVM.BrandSearchText;
            if (string.IsNullOrWhiteSpace(filterStr))
            {
                view.Filter = null;
            }
            else
            {
                view.Filter = new Predicate<object>(x =>
                {
                    var md = x as QuoteBrandModel;
                    if (md == null) { return false; }

                    if (!string.IsNullOrWhiteSpace(md.ShortName) && md.ShortName.Contains(filterStr)) { return true; }
                    if (!string.IsNullOrWhiteSpace(md.ShortName) && md.ShortName.Contains(filterStr)) { return true; }

                    return false;
                });
            }
            view.Refresh();
        }

        /// <summary>
        /// 品牌点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstQuoteBrand_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var view = CollectionViewSource.GetDefaultView(lstQuoteSeries.ItemsSource);
            if (view == null) { return; }

            // With no selected brand the series list is unfiltered. Otherwise only QuoteGrpModel
            // items whose BrandCode equals the selected brand's stay visible; for example,
            // selecting a brand with code 12 hides groups with any other code.
            var selMd = lstQuoteBrand.SelectedItem as QuoteBrandModel;
            if (selMd == null)
            {
                view.Filter = null;
            }
            else
            {
                view.Filter = new Predicate<object>(x =>
                {
                    var md = x as QuoteGrpModel;
                    if (md == null) { return false; }

                    if (md.BrandCode == selMd.BrandCode) { return true; }

                    return false;
                });
            }
            view.Refresh();
        }

        /// <summary>
        /// 品牌单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckBrand_Click(object sender, RoutedEventArgs e)
        {
            // OriginalSource is the check box that raised the click, and its DataContext is that
            // row's brand. The brand becomes SelQuoteBrand, or null if the row holds another type.
            var item = e.OriginalSource as CheckBox;
            if(item != null)
            {
                var md = item.DataContext as QuoteBrandModel;
                MainVM.SelQuoteBrand = md;
            }
        }
    }
}
