/*
 * SharedEvent subclass with a string payload type, whose Instance property lazily builds and
 * stores its object.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;

namespace ZalvaVel.Epc.Events
{
    public class TabCtrlEvent : SharedEvent<TabCtrlEvent, string>
    {
        private static TabCtrlEvent instance = null;
        public static TabCtrlEvent Instance
        {
            get
            {
                // Only the first read, while the field is null, constructs the object.
                if (instance == null)
                {
                    instance = new TabCtrlEvent();
                }
                return instance;
            }
        }

        public TabCtrlEvent()
        {
        }
    }
}
