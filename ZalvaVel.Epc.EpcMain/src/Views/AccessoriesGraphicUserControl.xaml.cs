/*
 * Code-behind for the parts-diagram view. It creates its own AccessoriesGraphicViewModel as
 * DataContext and forwards the return, image-switch and position-number clicks to it. VM.EpcMainVM
 * must be set from outside before the return button is used.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// 零件图
    /// </summary>
    public partial class AccessoriesGraphicUserControl : UserControl
    {
        public AccessoriesGraphicUserControl()
        {
            InitializeComponent();
            DataContext = VM = new AccessoriesGraphicViewModel();
        }

        public AccessoriesGraphicViewModel VM { get; set; }

        /// <summary>
        /// 返回主子组(没有主组时返回目录)
        /// </summary>
        private void btnReturn_Click(object sender, RoutedEventArgs e)
        {
            Visibility = Visibility.Collapsed;
            if (VM.EpcMainVM.MainSubGroupUC.vm.MSMainList.Count > 0)
            {
                VM.EpcMainVM.MainSubGroupUC.Visibility = Visibility.Visible;
            }
            else
            {
                VM.EpcMainVM.CataLogQueryUC.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 从下拉选择同组的另一张图
        /// </summary>
        private void cmbImage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Acts only while the drop-down is open, so setting the selection from code does not
            // reopen an image. It opens whatever VM.CurImageGroup holds at that moment.
            if (cmbImage.IsDropDownOpen)
            {
                VM.OpenImageGroup(VM.CurImageGroup);
            }
        }

        /// <summary>
        /// 点击图上的位置号选中配件
        /// </summary>
        private void Pots_Click(object sender, RoutedEventArgs e)
        {
            var point = (sender as Button).DataContext as AccessoriesGraphicModel;
            // Prefers the row in AccessoriesGraphicList with the same Pots_Number. If no row
            // matches, the clicked point itself becomes the selection.
            VM.SelectedPart = VM.AccessoriesGraphicList.FirstOrDefault(P => P.Pots_Number == point.Pots_Number) ?? point;
            if (VM.SelectedPart != null)
            {
                gridPart.ScrollIntoView(VM.SelectedPart);
            }
        }
    }
}
