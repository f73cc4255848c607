/*
 * A UserControl despite its name: it has no view model of its own and binds to the
 * HorPartDetailExattrViewModel the caller passes in.
 */
using System.Windows.Controls;
using ZalvaVel.Epc.Infrastructure.ViewModel;


namespace ZalvaVel.Epc.Infrastructure.Views
{
    /// <summary>
    ///附属属性
    /// </summary>
    public partial class HorPartDetailExattrWindow : UserControl
    {
       
        /// <summary>
        /// 附属属性
        /// </summary>
        /// <param name="pdevm"></param>
        public HorPartDetailExattrWindow(HorPartDetailExattrViewModel pdevm)
        {
            InitializeComponent();
            this.DataContext = pdevm;
        }
    }
}
