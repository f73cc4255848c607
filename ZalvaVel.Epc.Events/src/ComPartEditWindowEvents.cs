/*
 * Defines an event class whose payload type argument to SharedEvent is ComPartPartDetailModel,
 * with an object that is created on the first read of Instance and then cached.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class ComPartEditWindowEvents : SharedEvent<ComPartEditWindowEvents, ComPartPartDetailModel>
    {
        private static ComPartEditWindowEvents instance = null;
        public static ComPartEditWindowEvents Instance
        {
            get
            {
                // Only a null field triggers construction, so reads after the first return the
                // stored object.
                if (instance == null)
                {
                    instance = new ComPartEditWindowEvents();
                }
                return instance;
            }
        }

        public ComPartEditWindowEvents()
        {
        }
    }
}
