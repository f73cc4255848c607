/*
 * Declares an event class whose SharedEvent payload type is Boolean, with an object that Instance
 * creates on the first read and then caches.
 */
using System;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class SupportScaleEvent : SharedEvent<SupportScaleEvent, Boolean>
    {
        /// <summary>
        /// Null until Instance assigns it, and never cleared in this class.
        /// </summary>
        private static SupportScaleEvent instance = null;
        public static SupportScaleEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SupportScaleEvent();
                }
                return instance;
            }
        }

        public SupportScaleEvent()
        {
        }
    }
}
