/*
 * Publishes a string on TabCtrlEvent through the Prism aggregator resolved once at construction,
 * so ServiceLocator.Current must be configured before an instance is created.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;

namespace ZalvaVel.Epc.Events
{
    public class TabCtrlAdd
    {
        IEventAggregator eventAggregator;

        public TabCtrlAdd()
        {
            this.eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();

        }

        public void Publish(string value)
        {
            this.eventAggregator.GetEvent<TabCtrlEvent>().Publish(value);
        }
    }
}
