/*
 * Exports a controller through MEF with a non-shared creation policy, so each import builds a new
 * instance and bumps the static counter. Its command navigates the main work region to the first
 * view entry and then publishes a tab event.
 */
using System;
using System.ComponentModel.Composition;
using ZalvaVel.Epc.Events;
using ZalvaVel.PluginCore;
using ZalvaVel.ViewObj.Modules;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;

namespace ZalvaVel.Epc.EpcMain.Controllers
{
    [Export(typeof(IModuleController)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class ModuleController : IModuleController
    {
        public static int instanceCount = 0;

        public DelegateCommand<ViewObject> ShowViewCommand { get; private set; }

        /// <summary>
        /// MEF fills this field after the constructor has run, so the constructor cannot use it.
        /// </summary>
        [Import]
        public IRegionManager regionManager;

        public ViewObjects ViewObjects
        {
            get;
            private set;
        }

        [ImportingConstructor]
        public ModuleController()
        {
            instanceCount++;
            this.ViewObjects = new ViewObjects
            {
                new ViewObject{Section="Module One",Title="全车件",View="/EpcMainUserControl"},
            };

            this.ShowViewCommand = new DelegateCommand<ViewObject>(this.OnShowExecuted);
        }

        /// <summary>
        /// The argument is not read: navigation always targets ViewObjects[0], whose View path
        /// becomes a relative Uri. The count check skips both navigation and the "0" tab event when
        /// the list is empty.
        /// </summary>
        public void OnShowExecuted(ViewObject viewObject)
        {
            if (this.ViewObjects.Count > 0)
            {
                Uri uri = new Uri(this.ViewObjects[0].View, UriKind.Relative);
                regionManager.RequestNavigate("MainWorkRegion", uri);
                TabCtrlEvent.Instance.Publish("0");
            }
        }
    }
}
