/*
 * Declares an event class over SharedEvent whose object is built on the first read of Instance and
 * then kept in a static field for later reads.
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
    public class OpenGoogleTransEvents : SharedEvent<OpenGoogleTransEvents, string>
    {
        private static OpenGoogleTransEvents instance = null;
        public static OpenGoogleTransEvents Instance
        {
            get
            {
                // The field is assigned only here, so it stays set after the first read.
                if (instance == null)
                {
                    instance = new OpenGoogleTransEvents();
                }
                return instance;
            }
        }

        public OpenGoogleTransEvents()
        {
        }
    }
}
