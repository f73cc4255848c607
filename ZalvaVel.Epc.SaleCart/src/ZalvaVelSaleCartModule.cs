using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.SaleCart.ViewModel;

namespace ZalvaVel.Epc.SaleCart
{
    /// <summary>
    /// 销售车模块: the main window's 销售车 button publishes OpenSaleCartEvent, which opens the page
    /// (or brings its tab forward) through the navigator.
    /// </summary>
    [ModuleExport(typeof(ZalvaVelSaleCartModule))]
    public class ZalvaVelSaleCartModule : IModule
    {
        [Import]
        public NavigatorViewModel Navigator;

        public void Initialize()
        {
            OpenSaleCartEvent.Instance.Subscribe(str => Navigator.CreateView());
        }
    }
}
