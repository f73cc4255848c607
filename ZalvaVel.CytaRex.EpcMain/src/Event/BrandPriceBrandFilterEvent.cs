/*
 * Shares one Prism event with a string payload between every publisher and subscriber that reaches
 * it through Instance.
 */
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.CytaRex.EpcMain.Event
{
    /// <summary>
    /// BrandPrice点击品牌过滤按钮
    /// </summary>
    public class BrandPriceBrandFilterEvent : CompositePresentationEvent<string>
    {
        private static BrandPriceBrandFilterEvent instance;

        public static BrandPriceBrandFilterEvent Instance
        {
            get
            {
                // The event is created on first access and reused afterwards, so every caller of
                // Instance works with the same subscriber list.
                if (instance == null)
                {
                    instance = new BrandPriceBrandFilterEvent();
                }
                return instance;
            }
        }
    }
}
