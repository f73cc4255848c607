/*
 * MEF-exported controller that lists the single publish view this module offers and navigates the
 * main work region to it when ShowViewCommand runs. NonShared creation gives each importer its own
 * instance, with its own list and command.
 */
using System.ComponentModel.Composition;
using ZalvaVel.ViewObj.Modules;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;

namespace ZalvaVel.PublishPrice.Controllers
{
    [Export(typeof(IModuleController))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ModuleController : IModuleController
    {
        /// <summary>
        /// MEF sets this field after the constructor has run, so OnShowExecuted must not be invoked
        /// before composition has finished.
        /// </summary>
        [Import]
        public IRegionManager regionManager;

        public DelegateCommand<ViewObject> ShowViewCommand
        {
            get;
            private set;
        }

        public ViewObjects ViewObjects
        {
            get;
            private set;
        }

        [ImportingConstructor]
        public ModuleController()
        {
            this.ViewObjects = new ViewObjects()
            {
                new ViewObject()
                {
                    Section = "Module One",
                    Title = "发布车界面",
                    View = "ZalvaVel.PublishPrice.Views.MainUserControl"
                }
            };

            this.ShowViewCommand = new DelegateCommand<ViewObject>(OnShowExecuted);
        }

        /// <summary>
        /// The viewObject argument is ignored: navigation always uses the first list entry, and the
        /// tab control is then told to show page 0.
        /// </summary>
        public void OnShowExecuted(ViewObject viewObject)
        {
            if (this.ViewObjects.Count > 0)
            {
                var uri = new System.Uri(this.ViewObjects[0].View, System.UriKind.Relative);
                regionManager.RequestNavigate("MainWorkRegion", uri);

                //发布信息界面默认显示0页
                ZalvaVel.Epc.Events.TabCtrlEvent.Instance.Publish("0");
            }
        }
    }

 
}
