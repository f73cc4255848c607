/*
 * Event class over SharedEvent typed on AccGraphicModel. Instance builds its object on first
 * access and returns the cached object afterwards.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class HorJumpEvents : SharedEvent<HorJumpEvents, AccGraphicModel>
    {
        private static HorJumpEvents instance = null;
        public static HorJumpEvents Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new HorJumpEvents();
                }
                return instance;
            }
        }

        /// <summary>
        /// Because this constructor is public, objects made here are distinct from the one Instance
        /// holds.
        /// </summary>
        public HorJumpEvents()
        {
        }
    }
}
