using System.Windows.Controls;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// 店铺注册, shown in the login window over LoginViewModel; the window reads pwd1, pwd2 and areaUc.
    /// </summary>
    public partial class StoreRegUserControl : UserControl
    {
        public StoreRegUserControl()
        {
            InitializeComponent();
        }
    }
}
