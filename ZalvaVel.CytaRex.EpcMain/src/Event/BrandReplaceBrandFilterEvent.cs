/*
 * Gives publishers and subscribers one shared Prism event with a string payload, reached through
 * Instance.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.CytaRex.EpcMain.Event
{
    public class BrandReplaceBrandFilterEvent : CompositePresentationEvent<string>
    {
        /// <summary>
        /// Holds the only object Instance hands out; it stays null until the first read.
        /// </summary>
        private static BrandReplaceBrandFilterEvent instance;

        public static BrandReplaceBrandFilterEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BrandReplaceBrandFilterEvent();
                }
                return instance;
            }
        }
    }
}
