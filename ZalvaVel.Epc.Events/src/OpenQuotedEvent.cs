/*
 * Declares a string-payload event type reached through a static Instance property that creates its
 * object only once.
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
    public class OpenQuotedEvent : SharedEvent<OpenQuotedEvent, string>
    {
        private static OpenQuotedEvent instance = null;
        public static OpenQuotedEvent Instance
        {
            get
            {
                // Reads after the first find the field already set and return it unchanged, since
                // nothing else assigns it.
                if (instance == null)
                {
                    instance = new OpenQuotedEvent();
                }
                return instance;
            }
        }

        public OpenQuotedEvent()
        {
        }
    }
}
