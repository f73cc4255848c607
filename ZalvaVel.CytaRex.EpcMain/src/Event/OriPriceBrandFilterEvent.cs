/*
 * Keeps a single Prism event carrying a string, created the first time Instance is read and reused
 * for every later publish and subscribe.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.CytaRex.EpcMain.Event
{
    public class OriPriceBrandFilterEvent : CompositePresentationEvent<string>
    {
        /// <summary>
        /// Stays null until Instance is first read.
        /// </summary>
        private static OriPriceBrandFilterEvent instance;

        public static OriPriceBrandFilterEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OriPriceBrandFilterEvent();
                }
                return instance;
            }
        }
    }
}
