/*
 * Declares two event classes over SharedEvent, one with a string payload type and one with
 * EpcStockPartModel. Each has its own static field, which Instance fills on the first read.
 */
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    public class EpcStockEvents : SharedEvent<EpcStockEvents, string>
    {
        private static EpcStockEvents instance = null;
        public static EpcStockEvents Instance
        {
            get
            {
                // Once set, the field is not reset here, so later reads reuse the object.
                if (instance == null)
                {
                    instance = new EpcStockEvents();
                }
                return instance;
            }
        }

        public EpcStockEvents()
        {
        }
    }

    /// <summary>
    /// Kept apart from EpcStockEvents, so its cached object and payload type are independent of
    /// that class.
    /// </summary>
    public class EpcStockResultEvents : SharedEvent<EpcStockResultEvents, EpcStockPartModel>
    {
        private static EpcStockResultEvents instance = null;
        public static EpcStockResultEvents Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EpcStockResultEvents();
                }
                return instance;
            }
        }

        public EpcStockResultEvents()
        {
        }
    }
}
