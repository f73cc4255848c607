/*
 * Shows a pop-up message list. Its view model is built from the constructor's type, title,
 * content, time and callbacks, and double-clicking a row opens that single message.
 */
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// PopMessageUC.xaml 的交互逻辑
    /// </summary>
    public partial class PopMessageUC : UserControl
    {
        private PopMessageViewModel MainVM;
        public PopMessageUC(int type, string title, string content, long msgtime, Action<string> closeAction, Action<PopMessageModel> callback = null)
        {
            InitializeComponent();
            this.DataContext = MainVM = new PopMessageViewModel(type, title, content, msgtime, closeAction, callback);
        }

        private void UCMessage_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // If the selected item is not a PopMessageModel, the double-click does nothing.
            var model = lstView.SelectedItem as PopMessageModel;
            if (model == null) return;
            // Passes the selected message to the view model, which handles opening it.
            MainVM.OpenSingle(model);
        }
    }
}
