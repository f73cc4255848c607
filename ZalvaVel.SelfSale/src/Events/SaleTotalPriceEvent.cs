using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.SelfSale.Events
{
    /// <summary>
    /// Raised by a service or renewal row whenever its check state or price changes, so the
    /// self-sale screen recomputes its total; the payload is not read.
    /// </summary>
    public class SaleTotalPriceEvent : CompositePresentationEvent<string>
    {
        private static readonly SaleTotalPriceEvent instance = new SaleTotalPriceEvent();

        public static SaleTotalPriceEvent Instance
        {
            get { return instance; }
        }
    }
}
