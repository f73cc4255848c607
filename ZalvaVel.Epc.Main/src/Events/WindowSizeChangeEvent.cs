/*
 * Declares two separate shared Prism events with double payloads, WindowSizeWChangeEvent and
 * WindowSizeHChangeEvent, each exposed through its own static Instance; subscribing to one does
 * not receive values published on the other.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.Main.Events
{
    public class WindowSizeWChangeEvent : CompositePresentationEvent<double>
    {
        private static WindowSizeWChangeEvent instance;
        public static WindowSizeWChangeEvent Instance
        {
            get
            {
                // Null only before the first read of Instance.
                if (instance == null)
                {
                    instance = new WindowSizeWChangeEvent();
                }
                return instance;
            }
        }
    }

    public class WindowSizeHChangeEvent : CompositePresentationEvent<double>
    {
        private static WindowSizeHChangeEvent instance;
        public static WindowSizeHChangeEvent Instance
        {
            get
            {
                // Same lazy creation, kept apart from the other class's instance.
                if (instance == null)
                {
                    instance = new WindowSizeHChangeEvent();
                }
                return instance;
            }
        }
    }
}
