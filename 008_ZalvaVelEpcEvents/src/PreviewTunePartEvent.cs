using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// Publish and subscribe through Instance. An object made with new keeps a separate subscriber
    /// list and hears nothing sent here.
    /// </summary>
    public class PreviewTunePartEvent : CompositePresentationEvent<string>
    {
        private static PreviewTunePartEvent instance = null;
        public static PreviewTunePartEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PreviewTunePartEvent();
                }
                return instance;
            }
        }

        public PreviewTunePartEvent()
        {
        }
    }
}
