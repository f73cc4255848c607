/*
 * Declares a contract exposing a command that takes a ViewObject argument, plus a ViewObjects
 * collection, so callers can use both without knowing the implementing class.
 */
using System.ComponentModel.Composition;
using ZalvaVel.Common.Control;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Infrastructure;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;

using ZalvaVel.ViewObj.Modules;

namespace ZalvaVel.CytaRex.EpcMain.Controllers
{
    public interface IModuleController
    {
        /// <summary>
        /// Getter only: the implementer creates the command and decides what executing it does.
        /// </summary>
        DelegateCommand<ViewObject> ShowViewCommand { get; }
        ViewObjects ViewObjects { get; }
    }
}
