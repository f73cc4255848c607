using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// Same ManufacturerNavModel payload as CytaRexNavEvent, but it is a separate event, so its
    /// subscribers never see CytaRexNavEvent messages.
    /// </summary>
    public class SingleEpcNavEvent : SharedEvent<SingleEpcNavEvent, ManufacturerNavModel>
    {
        private static SingleEpcNavEvent instance = null;
        public static SingleEpcNavEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SingleEpcNavEvent();
                }
                return instance;
            }
        }

        public SingleEpcNavEvent()
        {
        }
    }
}
