/*
 * Event class over SharedEvent with a string payload type. Instance constructs the object while
 * its static field is still null and returns the stored object after that.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.Epc.Events
{
    public class OpenPubPriceEvent : SharedEvent<OpenPubPriceEvent, string>
    {
        private static OpenPubPriceEvent instance = null;
        public static OpenPubPriceEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OpenPubPriceEvent();
                }
                return instance;
            }
        }

        /// <summary>
        /// Because this constructor is public, objects can also be made outside Instance.
        /// </summary>
        public OpenPubPriceEvent()
        {
        }
    }
}
