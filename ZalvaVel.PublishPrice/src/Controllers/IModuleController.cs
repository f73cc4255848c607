/*
 * Contract for a module's navigation: the views it offers, and a command that shows one of them.
 */
using ZalvaVel.ViewObj.Modules;
using Microsoft.Practices.Prism.Commands;
namespace ZalvaVel.PublishPrice.Controllers
{
    public interface IModuleController
    {
        DelegateCommand<ViewObject> ShowViewCommand
        {
            get;
        }

        ViewObjects ViewObjects
        {
            get;
        }
    }
}
