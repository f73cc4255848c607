using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// Carries an EPCImagePartCodeComModel. It is separate from CytaRexAccessoriesEvent, and each
    /// event has its own Instance and subscriber list.
    /// </summary>
    public class EPCAccessoriesComEvent : SharedEvent<EPCAccessoriesComEvent, EPCImagePartCodeComModel>
    {
        private static EPCAccessoriesComEvent instance = null;
        public static EPCAccessoriesComEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EPCAccessoriesComEvent();
                }
                return instance;
            }
        }

        public EPCAccessoriesComEvent()
        {
        }
    }
}
