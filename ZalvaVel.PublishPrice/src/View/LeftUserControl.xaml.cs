using ZalvaVel.Epc.Events;
using ZalvaVel.PluginCore.Behaviour;
using ZalvaVel.PublishPrice.Views;
using ZalvaVel.PublishPrice.ViewModel;
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.PublishPrice.View
{
    /// <summary>
    /// LeftUserControl.xaml 的交互逻辑
    /// </summary>
    [ViewExport(RegionName = "PublishPriceLeftRegion", Order = PluginInfo.ORDER_INDEX)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public partial class LeftUserControl : UserControl
    {
        /// <summary>
        /// 菜单导航
        /// </summary>
        [Import()]
        public NavigationUserControl navigation;
        /// <summary>
        /// 查询区域
        /// </summary>
        [Import()]
        public DropDownUserControl dropDown;

        /// <summary>
        /// Subscribes in the constructor. The part is Shared, so one instance holds this
        /// subscription for as long as the container keeps it.
        /// </summary>
        public LeftUserControl()
        {
            this.InitializeComponent();
            //事件监听
            OpenPubPriceEvent.Instance.Subscribe(OpenPublishPriceModel);
        }

        /// <summary>
        /// DataContext is the only storage for the imported view model, so bindings and VM always
        /// refer to the same object.
        /// </summary>
        [Import()]
        public NavigatorViewModel VM
        {
            get
            {
                return this.DataContext as NavigatorViewModel;
            }
            set
            {
                this.DataContext = value;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// 打开发布到询价模块
        /// </summary>
        /// <param name="str"></param>
        public void OpenPublishPriceModel(string str)
        {
            // Hands off to a worker and then marshals back to the UI dispatcher. CreateView
            // therefore runs on the UI thread after this handler has returned, whichever thread
            // published the event.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    VM.CreateView();
                }));
            });
        }
    }
}
