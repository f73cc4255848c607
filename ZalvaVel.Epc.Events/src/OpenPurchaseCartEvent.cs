/*
 * SharedEvent subclass with a string payload type argument, whose Instance property creates its
 * object on demand and then reuses it.
 */
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class OpenPurchaseCartEvent : SharedEvent<OpenPurchaseCartEvent, string>
    {
        /// <summary>
        /// Starts null, is set by the first Instance read, and is not cleared afterwards.
        /// </summary>
        private static OpenPurchaseCartEvent instance = null;
        public static OpenPurchaseCartEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OpenPurchaseCartEvent();
                }
                return instance;
            }
        }

        public OpenPurchaseCartEvent()
        {
        }
    }
}
