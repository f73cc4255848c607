/*
 * Window of the updater: it takes the given view model as its data context and starts the update
 * as soon as it has loaded.
 */
using System.Windows;

namespace EpcUpdater
{
    public partial class UpdateWindow : Window
    {
        private readonly UpdateViewModel vm;

        public UpdateWindow(UpdateViewModel vm)
        {
            InitializeComponent();
            DataContext = this.vm = vm;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            vm.Start();
        }
    }
}
