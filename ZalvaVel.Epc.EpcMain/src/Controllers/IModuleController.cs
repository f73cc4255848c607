/*
 * Contract exposing a command that takes a ViewObject and a ViewObjects collection, both as
 * get-only properties.
 */
using ZalvaVel.ViewObj.Modules;
using Microsoft.Practices.Prism.Commands;
namespace ZalvaVel.Epc.EpcMain.Controllers
{
    public interface IModuleController
    {
        DelegateCommand<ViewObject> ShowViewCommand { get; }
        ViewObjects ViewObjects { get; }
    }
}
