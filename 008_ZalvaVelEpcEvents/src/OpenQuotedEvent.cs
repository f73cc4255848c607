using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// String payload. Publish through Instance, since a freshly constructed object has no
    /// subscribers of its own.
    /// </summary>
    public class OpenQuotedEvent : CompositePresentationEvent<string>
    {
        private static OpenQuotedEvent instance = null;
        public static OpenQuotedEvent Instance
        {
            get
            {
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
