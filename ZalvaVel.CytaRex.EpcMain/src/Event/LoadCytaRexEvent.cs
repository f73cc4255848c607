/*
 * Provides one shared Prism event with a string payload; publishers and subscribers meet only when
 * both go through Instance.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.CytaRex.EpcMain.Event
{
    /// <summary>
    /// 加载orgEpc数据
    /// </summary>
    public class LoadCytaRexEvent : CompositePresentationEvent<string>
    {
        private static LoadCytaRexEvent instance;

        public static LoadCytaRexEvent Instance
        {
            get
            {
                // The event is built here on first access, and the same object is returned from
                // then on.
                if (instance == null)
                {
                    instance = new LoadCytaRexEvent();
                }
                return instance;
            }
        }
    }
}
