/*
 * Declares a string-payload event type, exposing one lazily built object through Instance.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// String payload.
    /// </summary>
    public class PreviewTunePartEvent : SharedEvent<PreviewTunePartEvent, string>
    {
        private static PreviewTunePartEvent instance = null;
        public static PreviewTunePartEvent Instance
        {
            get
            {
                // The first read builds the object and stores it in the field; every later read
                // returns that stored object.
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
