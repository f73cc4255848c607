/*
 * Popup host whose OpenPop toggles the pop control. Each time the popup opens, OpenPop has the
 * PlatformCarBeanViewModel load rules for the given facNum.
 */
using ZalvaVel.Epc.Infrastructure.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ZalvaVel.Epc.Infrastructure.Views
{
    /// <summary>
    /// PlatformCarBean.xaml 的交互逻辑
    /// </summary>
    public partial class PlatformCarBeanUserControl : UserControl
    {
        PlatformCarBeanViewModel MainVM;

        public PlatformCarBeanUserControl()
        {
            InitializeComponent();
            this.DataContext = MainVM = new PlatformCarBeanViewModel();
        }

        public void OpenPop(UIElement uiElement,string facNum)
        {
            pop.IsOpen = !pop.IsOpen;
            if (uiElement != null)
            {
                // A null element keeps the previous placement target.
                pop.PlacementTarget = uiElement;
            }

            if (pop.IsOpen)
            {
                // Closing does not reload; every opening loads again.
                MainVM.LoadRules(facNum);
            }
        }
    }
}
