/*
 * Exposes a lazily created, shared Prism event that carries a string, letting separate parts of
 * the program exchange that string through one event object.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.EpcMain.Event
{
    public class DALDARAOriPriceBrandFilterEvent : CompositePresentationEvent<string>
    {
        private static DALDARAOriPriceBrandFilterEvent instance;
        public static DALDARAOriPriceBrandFilterEvent Instance
        {
            get
            {
                // The first read creates the event; each later read returns the same one, so
                // subscribers see every publish.
                if (instance == null)
                {
                    instance = new DALDARAOriPriceBrandFilterEvent();
                }
                return instance;
            }

        }
    }
}
