/*
 * Checks that Prism events shared between modules reach their subscribers. TabCtrlEvent's static
 * Instance and the copy an EventAggregator hands out deliver to each other, on the publisher's
 * thread and on a background thread. MaskVisible publishes its mask codes and message on the
 * aggregator the global ServiceLocator provides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Threading;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.MefExtensions;
using Microsoft.Practices.ServiceLocation;
using Xunit;
using ZalvaVel.Epc.Events;

namespace ZalvaVel.Tests
{
    /// <summary>
    /// The mask test replaces the global ServiceLocator provider, so this collection keeps those
    /// tests from running in parallel.
    /// </summary>
    [Collection("ServiceLocator")]
    public class EventsTests
    {
        /// <summary>
        /// Subscribes on one copy, publishes on the other, and waits up to five seconds, since a
        /// background-thread subscriber may get the value after Publish returns. Returns null if
        /// nothing arrived. Unsubscribing through the publisher with the subscriber's token works
        /// only if both are one event.
        /// </summary>
        private static string Relay(TabCtrlEvent publisher, TabCtrlEvent subscriber, ThreadOption option, string value)
        {
            string received = null;
            using (var done = new ManualResetEventSlim())
            {
                var token = subscriber.Subscribe(v => { received = v; done.Set(); }, option);
                publisher.Publish(value);
                done.Wait(5000);
                publisher.Unsubscribe(token);
            }
            return received;
        }

        [Theory]
        [InlineData(ThreadOption.PublisherThread)]
        [InlineData(ThreadOption.BackgroundThread)]
        public void Instance_and_aggregator_copies_are_one_channel(ThreadOption option)
        {
            // 007/017 publish TabCtrlEvent.Instance; 010 MainWindow subscribes through the aggregator, and the reverse.
            var aggregated = new EventAggregator().GetEvent<TabCtrlEvent>();
            Assert.Equal("tab", Relay(TabCtrlEvent.Instance, aggregated, option, "tab"));
            Assert.Equal("back", Relay(aggregated, TabCtrlEvent.Instance, option, "back"));
        }

        [Fact]
        public void MaskVisible_publishes_the_codes_MainWindow_handles()
        {
            var aggregator = new EventAggregator();
            var container = new CompositionContainer();
            container.ComposeExportedValue<IEventAggregator>(aggregator);
            ServiceLocator.SetLocatorProvider(() => new MefServiceLocator(container));
            var codes = new List<int>();
            var texts = new List<string>();
            aggregator.GetEvent<MaskVisibleEvent>().Subscribe(codes.Add);
            aggregator.GetEvent<MaskMessageEvent>().Subscribe(texts.Add);

            MaskVisible.OpenMask(MaskCmdType.OriPrice);
            MaskVisible.OpenMask(MaskCmdType.MaskCK);
            MaskVisible.ShowMaskMessage("正在导出...1/2");
            MaskVisible.CloseMask();
            foreach (MaskCmdType type in Enum.GetValues(typeof(MaskCmdType)))
                MaskVisible.OpenMask(type);

            // OriPrice gives 5, MaskCK 6 and CloseMask 2. The message adds no code between 6 and
            // 2, so it went only to MaskMessageEvent.
            Assert.Equal(new[] { 5, 6, 2 }, codes.GetRange(0, 3));
            Assert.All(codes, c => Assert.Contains(c, new[] { 1, 2, 5, 6 }));
            Assert.Equal(new[] { "正在导出...1/2" }, texts);
        }
    }
}
