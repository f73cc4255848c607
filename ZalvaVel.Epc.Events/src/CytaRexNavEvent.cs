/*
 * Declares an event type carrying a ManufacturerNavModel, whose single shared object Instance
 * creates on first read and then keeps returning.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// Payload is a ManufacturerNavModel.
    /// </summary>
    public class CytaRexNavEvent : SharedEvent<CytaRexNavEvent, ManufacturerNavModel>
    {
        private static CytaRexNavEvent instance = null;
        public static CytaRexNavEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CytaRexNavEvent();
                }
                return instance;
            }
        }

        /// <summary>
        /// Objects built directly with this constructor are distinct from the one held in the
        /// instance field.
        /// </summary>
        public CytaRexNavEvent()
        {
        }
    }
}
