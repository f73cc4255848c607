/*
 * Window that shows the parts-structure control and passes its model, index, part id and factory
 * number to that control's view model, with null as the last argument.
 */
using ZalvaVel.Controls;
using ZalvaVel.Epc.Infrastructure.Models;

namespace ZalvaVel.Epc.Infrastructure.Views
{
    /// <summary>
    /// 零件结构图窗口：打开零件 partId 所在的结构图
    /// </summary>
    public partial class AccessoriesGraphicWindow : CustomWindow
    {
        public AccessoriesGraphicWindow(HorMainVMModel model, int index, string partId, string facNum)
        {
            InitializeComponent();
            accUC.MainVM.InitialPara(model, index, partId, facNum, null);
        }
    }
}
