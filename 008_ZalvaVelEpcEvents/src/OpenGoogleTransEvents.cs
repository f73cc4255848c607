using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// String payload. Both sides must use Instance, because a publish on a new object reaches no
    /// handler subscribed through Instance.
    /// </summary>
    public class OpenGoogleTransEvents : CompositePresentationEvent<string>
    {
        private static OpenGoogleTransEvents instance = null;
        public static OpenGoogleTransEvents Instance
        {
            get
            {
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
