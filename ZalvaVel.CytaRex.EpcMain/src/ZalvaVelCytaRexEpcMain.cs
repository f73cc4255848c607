/*
 * The class is exported to Prism's MEF module catalogue as a module. Its Initialize is empty, so
 * no setup runs when Prism initializes the module.
 */
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using System.ComponentModel.Composition;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.MefExtensions;
using System.ComponentModel.Composition.Primitives;
using Microsoft.Practices.Prism.Events;
using ZalvaVel.Epc.Events;
using ZalvaVel.CytaRex.EpcMain.ViewModel;

namespace ZalvaVel.CytaRex.EpcMain
{
    [ModuleExport(typeof(ZalvaVelCytaRexEpcMain))]
    public class ZalvaVelCytaRexEpcMain : IModule
    {
        public void Initialize()
        {
        }
    }
}
