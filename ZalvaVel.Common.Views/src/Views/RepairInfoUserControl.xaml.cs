/*
 * Hosts a repair message view, building a RepairInfoViewModel from the given model and the close
 * and result callbacks and using it as the data context.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Epc.Models;
using System.Windows.Threading;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// RepairInfoUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class RepairInfoUserControl : UserControl
    {
        public RepairInfoUserControl(TIM_RepairMessage_Model model, Action<string> closeAction,Action<TIM_RepairMessage_Model> callback)
        {
            InitializeComponent();
            // No field keeps the view model, so it is reachable only through DataContext.
            RepairInfoViewModel vm = new RepairInfoViewModel(model, closeAction, callback);
            this.DataContext = vm;
        }
    }
}
