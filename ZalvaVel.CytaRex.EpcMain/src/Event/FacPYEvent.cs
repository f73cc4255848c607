/*
 * Exposes one lazily created Prism event whose payload is a FacPinYinModel, so all code using
 * Instance shares its subscriptions.
 */
using ZalvaVel.CytaRex.EpcMain.Model;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.CytaRex.EpcMain.Event
{
    public class FacPYEvent : CompositePresentationEvent<FacPinYinModel>
    {
        private static FacPYEvent instance;

        public static FacPYEvent Instance
        {
            get
            {
                // Only the first read finds null and constructs the event.
                if (instance == null)
                {
                    instance = new FacPYEvent();
                }
                return instance;
            }
        }
    }
}
