/*
 * Provides one shared Prism event whose payload is a string, obtained through the static Instance
 * property.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.Main.Events
{
    public class RefreshAuthorEvent : CompositePresentationEvent<string>
    {
        private static RefreshAuthorEvent instance;
        public static RefreshAuthorEvent Instance
        {
            get
            {
                // Built on first access and reused afterwards.
                if (instance == null)
                {
                    instance = new RefreshAuthorEvent();
                }
                return instance;
            }
        }
    }
}
