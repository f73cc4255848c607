/*
 * Event class typed on ToolsManufacturerModel through SharedEvent, which exposes a lazily built
 * object through Instance.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class CurManuEvents : SharedEvent<CurManuEvents, ToolsManufacturerModel>
    {
        private static CurManuEvents instance = null;
        public static CurManuEvents Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CurManuEvents();
                }
                return instance;
            }
        }

        /// <summary>
        /// Because this constructor is public, callers can create objects that are separate from
        /// the one Instance stores.
        /// </summary>
        public CurManuEvents()
        {
        }
    }
}
