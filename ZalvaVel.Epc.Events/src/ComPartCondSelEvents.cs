/*
 * Declares an event class that passes ComPartCondModel to SharedEvent as its second type argument
 * and gives out a lazily created object through Instance.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// Carries a ComPartCondModel.
    /// </summary>
    public class ComPartCondSelEvents : SharedEvent<ComPartCondSelEvents, ComPartCondModel>
    {
        private static ComPartCondSelEvents instance = null;
        public static ComPartCondSelEvents Instance
        {
            get
            {
                // The first read finds the field null and builds the object, and later reads
                // return that stored object.
                if (instance == null)
                {
                    instance = new ComPartCondSelEvents();
                }
                return instance;
            }
        }

        public ComPartCondSelEvents()
        {
        }
    }
}
