/*
 * Declares an event class that passes string as its payload type argument to SharedEvent and keeps
 * a static field that Instance fills lazily.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;

namespace ZalvaVel.Epc.Events
{
    public class OepnSaleSelfEpcEvent : SharedEvent<OepnSaleSelfEpcEvent, string>
    {
        private static OepnSaleSelfEpcEvent instance = null;
        public static OepnSaleSelfEpcEvent Instance
        {
            get
            {
                // Construction happens only while the field is null, which is on the first read.
                if (instance == null)
                {
                    instance = new OepnSaleSelfEpcEvent();
                }
                return instance;
            }
        }

        public OepnSaleSelfEpcEvent()
        {
        }
    }
}
