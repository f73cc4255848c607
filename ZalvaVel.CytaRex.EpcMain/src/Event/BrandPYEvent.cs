/*
 * Publishes a BrandPinYinModel payload through one shared Prism event object, so publishers and
 * subscribers that both go through Instance reach each other.
 */
using ZalvaVel.CytaRex.EpcMain.Model;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.CytaRex.EpcMain.Event
{
    public class BrandPYEvent : CompositePresentationEvent<BrandPinYinModel>
    {
        private static BrandPYEvent instance;

        public static BrandPYEvent Instance
        {
            get
            {
                // Only the first read finds null and builds the event; later reads return that
                // same object.
                if (instance == null)
                {
                    instance = new BrandPYEvent();
                }
                return instance;
            }
        }
    }
}
