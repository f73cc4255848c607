/*
 * Holds two event classes over SharedEvent, one typed on EpcDirectArgs and one on
 * EpcDirectPartArgs. Each keeps its own static field, so reading one Instance never creates the
 * other class's object.
 */
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class EpcDirectEvents : SharedEvent<EpcDirectEvents, EpcDirectArgs>
    {
        private static EpcDirectEvents instance = null;
        public static EpcDirectEvents Instance
        {
            get
            {
                // The null check means the object is constructed only on the first read.
                if (instance == null)
                {
                    instance = new EpcDirectEvents();
                }
                return instance;
            }
        }

        public EpcDirectEvents()
        {
        }
    }


    /// <summary>
    /// Separate from EpcDirectEvents, with its own cached object and the payload type
    /// EpcDirectPartArgs.
    /// </summary>
    public class EpcDirectPartEvents : SharedEvent<EpcDirectPartEvents, EpcDirectPartArgs>
    {
        private static EpcDirectPartEvents instance = null;
        public static EpcDirectPartEvents Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EpcDirectPartEvents();
                }
                return instance;
            }
        }

        public EpcDirectPartEvents()
        {
        }
    }
}
