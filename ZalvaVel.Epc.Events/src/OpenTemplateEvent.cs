/*
 * Event class over SharedEvent with a string payload type. Instance creates the object when it is
 * first read and returns the same stored object after that.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class OpenTemplateEvent : SharedEvent<OpenTemplateEvent, string>
    {
        private static OpenTemplateEvent instance = null;
        public static OpenTemplateEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OpenTemplateEvent();
                }
                return instance;
            }
        }

        /// <summary>
        /// Because this constructor is public, direct construction gives objects separate from the
        /// one Instance returns.
        /// </summary>
        public OpenTemplateEvent()
        {
        }
    }
}
