/*
 * Holds a single shared Prism event whose payload is a string; any code reaching it through
 * Instance publishes to, or subscribes on, that one event object.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.EpcMain.Event
{
    public class DALDARABrandReplaceBrandFilterEvent : CompositePresentationEvent<string>
    {
        private static DALDARABrandReplaceBrandFilterEvent instance;
        public static DALDARABrandReplaceBrandFilterEvent Instance
        {
            get
            {
                // Creation is deferred until the first read of Instance; after that the cached
                // object is handed back unchanged.
                if (instance == null)
                {
                    instance = new DALDARABrandReplaceBrandFilterEvent();
                }
                return instance;
            }

        }
    }
}
