/*
 * Shares a single Prism event carrying a CatalogBrandPinYinModel, created on first use of Instance
 * and returned unchanged on every later read.
 */
using ZalvaVel.CytaRex.EpcMain.Model;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.CytaRex.EpcMain.Event
{
    public class CatalogBrandPYEvent : CompositePresentationEvent<CatalogBrandPinYinModel>
    {
        /// <summary>
        /// A subscriber attached to a separately constructed event would not receive what is
        /// published through Instance.
        /// </summary>
        private static CatalogBrandPYEvent instance;

        public static CatalogBrandPYEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CatalogBrandPYEvent();
                }
                return instance;
            }
        }
    }
}
