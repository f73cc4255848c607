/*
 * Declares an event type with a string payload, reached through one lazily created Instance
 * object.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// String payload.
    /// </summary>
    public class CloseMsgEvent : SharedEvent<CloseMsgEvent, string>
    {
        private static CloseMsgEvent instance = null;
        public static CloseMsgEvent Instance
        {
            get
            {
                // The null check makes the first read create the object; later reads skip creation
                // and return the same one.
                if (instance == null)
                {
                    instance = new CloseMsgEvent();
                }
                return instance;
            }
        }

        public CloseMsgEvent()
        {
        }
    }
}
