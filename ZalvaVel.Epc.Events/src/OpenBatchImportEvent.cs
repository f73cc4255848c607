/*
 * Event class that passes string as its payload type to SharedEvent. An object is created on the
 * first Instance read and stored for reuse.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class OpenBatchImportEvent : SharedEvent<OpenBatchImportEvent, string>
    {
        /// <summary>
        /// Holds the object that Instance returns, and no code in this class clears it.
        /// </summary>
        private static OpenBatchImportEvent instance = null;
        public static OpenBatchImportEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OpenBatchImportEvent();
                }
                return instance;
            }
        }

        public OpenBatchImportEvent()
        {
        }
    }
}
