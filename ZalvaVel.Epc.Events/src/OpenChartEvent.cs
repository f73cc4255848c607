/*
 * Defines a SharedEvent subclass with a string payload type, whose Instance property creates and
 * caches its object on first use.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.Epc.Events
{
    public class OpenChartEvent : SharedEvent<OpenChartEvent, string>
    {
        private static OpenChartEvent instance = null;
        public static OpenChartEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OpenChartEvent();
                }
                return instance;
            }
        }

        /// <summary>
        /// Calling this constructor directly gives an object that is separate from the cached one.
        /// </summary>
        public OpenChartEvent()
        {
        }
    }
}
