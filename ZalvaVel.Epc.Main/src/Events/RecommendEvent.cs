/*
 * Provides one shared Prism event carrying a CompanyBonunsMaster_Model payload through the static
 * Instance property.
 */
using ZalvaVel.Epc.Models.Models;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.Main.Events
{
    public class RecommendEvent : CompositePresentationEvent<CompanyBonunsMaster_Model>
    {
        private static RecommendEvent instance;
        public static RecommendEvent Instance
        {
            get
            {
                // Created on first read; later reads reuse it, so publishers and subscribers share
                // one event.
                if (instance == null)
                {
                    instance = new RecommendEvent();
                }
                return instance;
            }
        }
    }
}
