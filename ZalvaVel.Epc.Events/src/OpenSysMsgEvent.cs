/*
 * SharedEvent subclass typed on string, which exposes an object through Instance that is built
 * lazily and kept for later reads.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class OpenSysMsgEvent : SharedEvent<OpenSysMsgEvent, string>
    {
        private static OpenSysMsgEvent instance = null;
        public static OpenSysMsgEvent Instance
        {
            get
            {
                // Builds the object only on the first access, while the field is null.
                if (instance == null)
                {
                    instance = new OpenSysMsgEvent();
                }
                return instance;
            }
        }

        public OpenSysMsgEvent()
        {
        }
    }
}
