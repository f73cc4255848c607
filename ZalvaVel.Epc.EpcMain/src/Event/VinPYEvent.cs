/*
 * Holds one lazily created Prism event carrying a string, shared by every caller that reaches it
 * through Instance.
 */
using Microsoft.Practices.Prism.Events;
using System;

namespace ZalvaVel.Epc.EpcMain.Event
{
    public class VinPYEvent : CompositePresentationEvent<String>
    {
        private static VinPYEvent instance;
        public static VinPYEvent Instance
        {
            get
            {
                // The first access creates the event; later accesses return that cached object.
                if (instance == null)
                {
                    instance = new VinPYEvent();
                }
                return instance;
            }
        }
    }
}
