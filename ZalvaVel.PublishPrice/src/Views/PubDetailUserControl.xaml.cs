/*
 * Hosts a popup that shows price-change details for one published part. OpenPop anchors and opens
 * the popup, then sets SelPublishData and asks the view model to load the details.
 */
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.PublishPrice.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.PublishPrice.Views
{
    /// <summary>
    /// PubDetailUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class PubDetailUserControl : UserControl
    {
        private PubDetailViewModel MainVM;
        public PubDetailUserControl()
        {
            InitializeComponent();
            this.DataContext = this.MainVM = new PubDetailViewModel();
        }

        /// <summary>
        /// 打开详情弹出窗口
        /// </summary>
        /// <param name="uiElement">点击对象</param>
        /// <param name="model">发布实体类</param>
        public void OpenPop(UIElement uiElement, PublishPartModel model)
        {

            // If uiElement is null, the popup keeps its previous target and placement.
            if (uiElement != null)
            {
                this.pop.PlacementTarget = uiElement;
                this.pop.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            }
            // The popup opens before the new model is assigned and the details are requested.
            this.pop.IsOpen = true;
            this.MainVM.SelPublishData = model;
            this.MainVM.GetPartBrandDetails();
        }
    }
}
