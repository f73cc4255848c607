/*
 * A shared view, exported into the EPC region, restarts the EPC navigation view when its search
 * button is clicked or an EpcNavEvent is published. The imported view model, stored as the
 * DataContext, does the closing, recreating and starting.
 */
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.EpcMain.ViewModel;
using ZalvaVel.PluginCore.Behaviour;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// MenuUserControl.xaml 的交互逻辑
    /// </summary>
    [ViewExport(RegionName = "EpcRegion", Order = 1)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public partial class MenuUserControl : UserControl
    {
        public MenuUserControl()
        {
            InitializeComponent();
            IEventAggregator eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            // The subscription is made in the constructor, before MEF sets the imports, so
            // StartEpc relies on them being set before an event arrives.
            eventAggregator.GetEvent<EpcNavEvent>().Subscribe(this.StartEpc);
        }

        [Import]
        public EpcNavigatorViewModel NavigationViewModel
        {
            get
            {
                // This yields null if the DataContext is replaced by another type.
                return this.DataContext as EpcNavigatorViewModel;
            }
            set
            {
                this.DataContext = value;
            }
        }
        [Import]
        public NavigationUserControl navigation;
        [Import]
        public DropDownUserControl dropdown;

        private void bnSearchEPC_Click(object sender, RoutedEventArgs e)
        {
            // The click path passes null, because StartEpc never reads its model argument.
            StartEpc(null);
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        private void StartEpc(ManufacturerNavModel model)
        {

            // The current view is closed before a new one is created and its main view model is
            // started.
            NavigationViewModel.CloseView(true);
            NavigationViewModel.CreateView();
            NavigationViewModel.MainVM.Start();
        }
    }
}
