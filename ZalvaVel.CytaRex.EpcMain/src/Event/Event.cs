/*
 * Defines four Prism composite presentation events, each reached through a lazily created static
 * Instance, so code that publishes and code that subscribes meet on one shared object. Two events
 * carry model payloads, and the two filter events carry a plain string.
 */
using Microsoft.Practices.Prism.Events;
using ZalvaVel.CytaRex.EpcMain.Model;

namespace ZalvaVel.CytaRex.EpcMain.Event
{
    /// <summary>
    /// 厂商通配符Event
    /// </summary>
    public class FacEvent : CompositePresentationEvent<FacLableEventModel>
    {
        /// <summary>
        /// Stays null until Instance is first read. Every later read returns this same object, and
        /// subscriptions are held on it.
        /// </summary>
        private static FacEvent instance;
        /// <summary>
        /// 单例获取对象
        /// </summary>
        public static FacEvent Instance
        {
            get
            {
                // Only the first read builds the event. Later reads skip this branch and return
                // the stored object.
                if (instance == null)
                {
                    instance = new FacEvent();
                }
                return instance;
            }
        }

        /// <summary>
        /// An object built here instead of through Instance keeps its own subscriber list, so
        /// publishing on it does not reach handlers subscribed on Instance.
        /// </summary>
        public FacEvent()
        {
        }
    }

    /// <summary>
    /// 品牌通配符事件
    /// </summary>
    public class BrandEvent : CompositePresentationEvent<BrandLableEventModel>
    {
        private static BrandEvent instance;
        /// <summary>
        /// 单例获取对象
        /// </summary>
        public static BrandEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BrandEvent();
                }
                return instance;
            }
        }

        public BrandEvent()
        {
        }
    }

    /// <summary>
    /// 点选图标后级联操作
    /// </summary>
    public class SpecBrandFilterEvent : CompositePresentationEvent<string>
    {
        private static SpecBrandFilterEvent instance;
        /// <summary>
        /// 单例获取对象
        /// </summary>
        public static SpecBrandFilterEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SpecBrandFilterEvent();
                }
                return instance;
            }
        }

        public SpecBrandFilterEvent()
        {
        }
    }

    /// <summary>
    /// OE替代查询后点选图标后级联操作
    /// </summary>
    public class OriReplaceBrandFilterEvent : CompositePresentationEvent<string>
    {
        /// <summary>
        /// This is a separate event from SpecBrandFilterEvent, so subscribers to one never receive
        /// strings published on the other.
        /// </summary>
        private static OriReplaceBrandFilterEvent instance;
        /// <summary>
        /// 单例获取对象
        /// </summary>
        public static OriReplaceBrandFilterEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OriReplaceBrandFilterEvent();
                }
                return instance;
            }
        }

        public OriReplaceBrandFilterEvent()
        {
        }
    }
}
