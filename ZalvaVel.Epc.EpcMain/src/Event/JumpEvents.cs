/*
 * Provides one shared Prism event whose payload is an AccessoriesGraphicModel, so a publisher can
 * pass that model object straight to all subscribers.
 */
using ZalvaVel.Epc.EpcMain.Model;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.EpcMain.Event
{
    public class JumpEvents : CompositePresentationEvent<AccessoriesGraphicModel>
    {
        private static JumpEvents instance;
        public static JumpEvents Instance
        {
            get
            {
                // The event is built lazily on the first read and cached, so subscriptions made
                // earlier remain attached.
                if (instance == null)
                {
                    instance = new JumpEvents();
                }
                return instance;
            }
        }
    }
}
