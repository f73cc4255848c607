/*
 * Declares an event type whose payload is a PreviewAddPublisPriceModel, with one object shared by
 * every caller of Instance.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// Payload is a PreviewAddPublisPriceModel.
    /// </summary>
    public class PreAddPurchasePriceEvents : SharedEvent<PreAddPurchasePriceEvents, PreviewAddPublisPriceModel>
    {
        /// <summary>
        /// Starts null and is assigned only inside the Instance getter, so no object exists until
        /// the first read.
        /// </summary>
        private static PreAddPurchasePriceEvents instance = null;
        public static PreAddPurchasePriceEvents Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PreAddPurchasePriceEvents();
                }
                return instance;
            }
        }

        public PreAddPurchasePriceEvents()
        {
        }
    }
}
