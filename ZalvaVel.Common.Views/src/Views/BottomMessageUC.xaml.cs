/*
 * Shows a message button whose vertical offset is driven by a looping storyboard, and shares its
 * state with a view model. The constructor hands the view model the button and this control, and a
 * double-click opens the view model's current message. On load the storyboard is built and stored
 * on the view model as Story; the control itself never begins it.
 */
using ZalvaVel.Common.Views.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// BottomMessageUC.xaml 的交互逻辑
    /// </summary>
    public partial class BottomMessageUC : UserControl
    {
        BottomMessageViewModel MainVM;
        public BottomMessageUC()
        {
            this.InitializeComponent();
            // The same instance is both the binding source and MainVM, so bindings and code-behind
            // calls see one state.
            this.DataContext = MainVM = new BottomMessageViewModel();
            MainVM.ButtonMsg = this.btnMsg;
            MainVM.ThisUC = this;
        }

        private void btnMsg_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            MainVM.OpenSingle(MainVM.CurrentMsg);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Storyboard _sb = new Storyboard();
            _sb.RepeatBehavior = RepeatBehavior.Forever;

            // A fresh TranslateTransform is needed so the path (0).(1), RenderTransform then Y,
            // resolves on the button.
            btnMsg.RenderTransform = new TranslateTransform();
            DependencyProperty[] propertyChain = new DependencyProperty[]
            { 
                Button.RenderTransformProperty, 
                TranslateTransform.YProperty 
            };

            DoubleAnimation _da = new DoubleAnimation();
            _da.From = 30;
            _da.To = 30;
            _da.Duration = new Duration(TimeSpan.FromSeconds(3));
            _sb.Children.Add(_da);
            Storyboard.SetTargetName(_da, this.btnMsg.Name);
            Storyboard.SetTargetProperty(_da, new PropertyPath("(0).(1)", propertyChain));

            _da = new DoubleAnimation();
            _da.From = 30;
            _da.To = 0;
            _da.Duration = new Duration(TimeSpan.FromSeconds(1));
            _sb.Children.Add(_da);
            Storyboard.SetTargetName(_da, this.btnMsg.Name);
            Storyboard.SetTargetProperty(_da, new PropertyPath("(0).(1)", propertyChain));

            MainVM.Story = _sb;
        }
    }
}
