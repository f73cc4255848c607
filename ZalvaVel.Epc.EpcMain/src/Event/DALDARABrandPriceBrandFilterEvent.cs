/*
 * Provides one process-wide Prism event with a string payload, so the code that publishes it and
 * the code that subscribes to it share the same object.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.EpcMain.Event
{
    public class DALDARABrandPriceBrandFilterEvent : CompositePresentationEvent<string>
    {
        private static DALDARABrandPriceBrandFilterEvent instance;
        public static DALDARABrandPriceBrandFilterEvent Instance
        {
            get
            {
                // The event is built on first access, and every later call returns it, so earlier
                // subscriptions stay attached.
                if (instance == null)
                {
                    instance = new DALDARABrandPriceBrandFilterEvent();
                }
                return instance;
            }

        }
    }
}
