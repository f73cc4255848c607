using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.CytaRex.EpcMain.Views
{
    /// <summary>
    /// Buttons shown at the right end of the selected part row: flg 1 purchase cart, 2 sale cart,
    /// 4 part description (the view model's ExplainCmd); added together, e.g. 7 shows all three.
    /// </summary>
    public partial class PopPartBtnUserControl : UserControl
    {
        private PreviewAddPurchasePartArgs purchaseArgs;
        private PreviewAddSalePartArgs saleArgs;
        private Action purchased;
        private Action sold;

        public PopPartBtnUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// purchased/sold, when given, run after the part has been handed to the cart.
        /// </summary>
        public void OpenPop(UIElement row, double width, int flg, PreviewAddPurchasePartArgs purchaseArgs, PreviewAddSalePartArgs saleArgs, Action purchased, Action sold)
        {
            this.purchaseArgs = purchaseArgs;
            this.saleArgs = saleArgs;
            this.purchased = purchased;
            this.sold = sold;
            btnPurchase.Visibility = (flg & 1) != 0 ? Visibility.Visible : Visibility.Collapsed;
            btnSale.Visibility = (flg & 2) != 0 ? Visibility.Visible : Visibility.Collapsed;
            btnExplain.Visibility = (flg & 4) != 0 ? Visibility.Visible : Visibility.Collapsed;
            pop.PlacementTarget = row;
            pop.HorizontalOffset = width;
            pop.IsOpen = true;
        }

        public void ClosePop()
        {
            pop.IsOpen = false;
        }

        private void btnPurchase_Click(object sender, RoutedEventArgs e)
        {
            ClosePop();
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<PreviewAddPurchasePartEvent>().Publish(purchaseArgs);
            purchased?.Invoke();
        }

        private void btnSale_Click(object sender, RoutedEventArgs e)
        {
            ClosePop();
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<PreviewAddSalePartEvent>().Publish(saleArgs);
            sold?.Invoke();
        }
    }
}
