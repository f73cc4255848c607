using ZalvaVel.CytaRex.EpcMain.Model;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.CytaRex.EpcMain.Event
{
    /// <summary>
    /// Carries a CytaRexPartGpEventModel; only subscribers attached to Instance receive what is
    /// published through Instance.
    /// </summary>
    public class PartGpSelEvent : CompositePresentationEvent<CytaRexPartGpEventModel>
    {
        private static PartGpSelEvent instance;

        public static PartGpSelEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PartGpSelEvent();
                }
                return instance;
            }
        }
    }
}
