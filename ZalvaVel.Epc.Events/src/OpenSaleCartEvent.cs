/*
 * Event class with string as its SharedEvent payload type. Its object is created on the first
 * Instance read and held in a static field.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class OpenSaleCartEvent : SharedEvent<OpenSaleCartEvent, string>
    {
        private static OpenSaleCartEvent instance = null;
        public static OpenSaleCartEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OpenSaleCartEvent();
                }
                return instance;
            }
        }

        /// <summary>
        /// Because this constructor is public, an object built here is not the one Instance caches.
        /// </summary>
        public OpenSaleCartEvent()
        {
        }
    }
}
