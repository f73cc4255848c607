/*
 * Declares an event class that passes string as the payload type to SharedEvent and caches its
 * object in a static field, which the first read of Instance fills.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class OpenSupplierCertificationEvent : SharedEvent<OpenSupplierCertificationEvent, string>
    {
        private static OpenSupplierCertificationEvent instance = null;
        public static OpenSupplierCertificationEvent Instance
        {
            get
            {
                // A null field means nothing has been built yet, and once the field is assigned
                // this branch is skipped.
                if (instance == null)
                {
                    instance = new OpenSupplierCertificationEvent();
                }
                return instance;
            }
        }

        public OpenSupplierCertificationEvent()
        {
        }
    }
}
