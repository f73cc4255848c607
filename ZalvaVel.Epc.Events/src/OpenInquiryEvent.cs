/*
 * Event class with a string payload type argument to SharedEvent, whose Instance property lazily
 * creates and caches its object.
 */
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class OpenInquiryEvent : SharedEvent<OpenInquiryEvent, string>
    {
        private static OpenInquiryEvent instance = null;
        public static OpenInquiryEvent Instance
        {
            get
            {
                // The first access finds the field null and constructs the object, while later
                // accesses go straight to the return.
                if (instance == null)
                {
                    instance = new OpenInquiryEvent();
                }
                return instance;
            }
        }

        public OpenInquiryEvent()
        {
        }
    }
}
