using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.PurchaseCart.ViewModel;

namespace ZalvaVel.Epc.PurchaseCart
{
    /// <summary>
    /// 采购车模块: the main window's 采购车 button publishes OpenPurchaseCartEvent, which opens the page
    /// (or brings its tab forward) through the navigator.
    /// </summary>
    [ModuleExport(typeof(ZalvaVelPurchaseCartModule))]
    public class ZalvaVelPurchaseCartModule : IModule
    {
        [Import]
        public NavigatorViewModel Navigator;

        public void Initialize()
        {
            OpenPurchaseCartEvent.Instance.Subscribe(str => Navigator.CreateView());
        }
    }
}
