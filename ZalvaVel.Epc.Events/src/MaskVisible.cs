/*
 * Sends mask commands through Prism's event aggregator: an int on MaskVisibleEvent to open or
 * close the mask, and text on MaskMessageEvent. Instance methods reuse the aggregator resolved
 * once in the constructor, so ServiceLocator.Current must be set up before construction, while the
 * static methods resolve it on every call. Close and CloseMask both publish the int value of
 * MaskCmdType.CLOSE.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;

namespace ZalvaVel.Epc.Events
{
    public class MaskVisible
    {
        IEventAggregator eventAggregator;

        public MaskVisible()
        {
            this.eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();

        }

        public void Publish(MaskCmdType value = MaskCmdType.NORMAL)
        {
            this.Publish((int)value);
        }

        public void Close()
        {
            this.eventAggregator.GetEvent<MaskVisibleEvent>().Publish((int)MaskCmdType.CLOSE);
        }

        /// <summary>
        /// Publishes any int unchanged; the MaskCmdType overload casts to int and calls this one.
        /// </summary>
        public void Publish(int value)
        {
            this.eventAggregator.GetEvent<MaskVisibleEvent>().Publish(value);
        }


        public void ShowMessage(string text)
        {
            this.eventAggregator.GetEvent<MaskMessageEvent>().Publish(text);
        }

        public static void OpenMask(MaskCmdType value = MaskCmdType.NORMAL)
        {
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<MaskVisibleEvent>().Publish((int)value);
        }

        public static void ShowMaskMessage(string text)
        {
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<MaskMessageEvent>().Publish(text);
        }

        public static void CloseMask()
        {
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<MaskVisibleEvent>().Publish((int)MaskCmdType.CLOSE);
        }
    }
}
