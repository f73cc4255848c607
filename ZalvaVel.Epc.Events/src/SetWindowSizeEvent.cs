/*
 * Event class with a string payload type argument to SharedEvent, whose lazily created object is
 * reached through Instance.
 */
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class SetWindowSizeEvent : SharedEvent<SetWindowSizeEvent, string>
    {
        private static SetWindowSizeEvent instance = null;
        public static SetWindowSizeEvent Instance
        {
            get
            {
                // The object is constructed when the field is found null, which is on the first
                // read.
                if (instance == null)
                {
                    instance = new SetWindowSizeEvent();
                }
                return instance;
            }
        }

        public SetWindowSizeEvent()
        {
        }
    }
}
