using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// Carries a ComPartCondModel. Publishers and subscribers must both use Instance, since new
    /// creates an unrelated event object.
    /// </summary>
    public class ComPartCondSelEvents : CompositePresentationEvent<ComPartCondModel>
    {
        private static ComPartCondSelEvents instance = null;
        public static ComPartCondSelEvents Instance
        {
            get
            {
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
