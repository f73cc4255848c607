/*
 * Keeps one shared Prism event carrying a string, created on demand, so callers that publish and
 * callers that subscribe reach the same event.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.EpcMain.Event
{
    public class DALDARASpecBrandFilterEvent : CompositePresentationEvent<string>
    {
        private static DALDARASpecBrandFilterEvent instance;
        public static DALDARASpecBrandFilterEvent Instance
        {
            get
            {
                // The null check makes the first read create the event and every later read reuse
                // it.
                if (instance == null)
                {
                    instance = new DALDARASpecBrandFilterEvent();
                }
                return instance;
            }

        }
    }
}
