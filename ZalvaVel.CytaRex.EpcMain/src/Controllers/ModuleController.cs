/*
 * Lists the module's single view as a ViewObject and exposes a command that navigates
 * MainWorkRegion to it; MEF creates a new controller for each import.
 */
using System;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using ZalvaVel.ViewObj.Modules;

namespace ZalvaVel.CytaRex.EpcMain.Controllers
{
    /// <summary>
    /// The module's one view, the catalogue screen, opened in MainWorkRegion.
    /// </summary>
    [Export(typeof(IModuleController))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ModuleController : IModuleController
    {
        /// <summary>
        /// MEF sets this after the constructor runs, so it is null until composition finishes, and
        /// the command needs it.
        /// </summary>
        [Import]
        public IRegionManager regionManager;

        public DelegateCommand<ViewObject> ShowViewCommand { get; private set; }

        public ViewObjects ViewObjects { get; private set; }

        [ImportingConstructor]
        public ModuleController()
        {
            this.ViewObjects = new ViewObjects
            {
                new ViewObject { Section = "Module One", Title = PluginInfo.PLUGIN_NAME, View = PluginInfo.PLUGIN_EXPORT_VIEW_NAME }
            };
            this.ShowViewCommand = new DelegateCommand<ViewObject>(OnShowExecuted);
        }

        public void OnShowExecuted(ViewObject viewObject)
        {
            // The argument is not read; navigation always targets the first entry's View as a
            // relative URI.
            regionManager.RequestNavigate("MainWorkRegion", new Uri(this.ViewObjects[0].View, UriKind.Relative));
        }
    }
}
