/*
 * Declares an event class over SharedEvent with EPCAccPartCodeModel as its payload type argument.
 * Instance creates the object on first access and caches it in a static field.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class CytaRexAccessoriesEvent : SharedEvent<CytaRexAccessoriesEvent, EPCAccPartCodeModel>
    {
        /// <summary>
        /// Stays null until Instance is read for the first time.
        /// </summary>
        private static CytaRexAccessoriesEvent instance = null;
        public static CytaRexAccessoriesEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CytaRexAccessoriesEvent();
                }
                return instance;
            }
        }

        public CytaRexAccessoriesEvent()
        {
        }
    }
}
