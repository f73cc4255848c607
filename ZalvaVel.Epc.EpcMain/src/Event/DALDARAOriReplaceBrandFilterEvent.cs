/*
 * Supplies a single Prism event with a string payload, reached through a static Instance property
 * so every caller works with one shared object.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.EpcMain.Event
{
    public class DALDARAOriReplaceBrandFilterEvent : CompositePresentationEvent<string>
    {
        private static DALDARAOriReplaceBrandFilterEvent instance;
        public static DALDARAOriReplaceBrandFilterEvent Instance
        {
            get
            {
                // The event is created only when Instance is first read and is reused from then
                // on.
                if (instance == null)
                {
                    instance = new DALDARAOriReplaceBrandFilterEvent();
                }
                return instance;
            }

        }
    }
}
