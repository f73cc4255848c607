/*
 * Declares an event class over SharedEvent whose Instance property builds an object on first
 * access and keeps it in a static field.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// String payload.
    /// </summary>
    public class RefreshUrlEvent : SharedEvent<RefreshUrlEvent, string>
    {
        private static RefreshUrlEvent instance = null;
        public static RefreshUrlEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RefreshUrlEvent();
                }
                return instance;
            }
        }
        /// <summary>
        /// Because this constructor is public, objects made directly are distinct from the cached
        /// one that Instance returns.
        /// </summary>
        public RefreshUrlEvent()
        {
        }
    }
}
