/*
 * Defines a Prism module exported through MEF whose Initialize does nothing, so loading it adds no
 * views or services.
 */
using System.Windows;

using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;

using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel.Composition;
using System.Windows.Threading;


namespace ZalvaVel.Epc.EpcMain
{
    /// <summary>
    /// The MEF bootstrapper finds this module through this export attribute.
    /// </summary>
    [ModuleExport(typeof(ZalvaVelEpcMain))]
    public class ZalvaVelEpcMain : IModule
    {
        public void Initialize()
        {

        }

    }
}
