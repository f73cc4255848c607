/*
 * Declares an event class whose SharedEvent payload type is string, with a lazily created object
 * reached through Instance.
 */
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class OpenPublishTabEvent : SharedEvent<OpenPublishTabEvent, string>
    {
        private static OpenPublishTabEvent instance = null;
        public static OpenPublishTabEvent Instance
        {
            get
            {
                // Only the first read constructs the object, and later reads return the cached
                // one.
                if (instance == null)
                {
                    instance = new OpenPublishTabEvent();
                }
                return instance;
            }
        }

        public OpenPublishTabEvent()
        {
        }
    }
}
