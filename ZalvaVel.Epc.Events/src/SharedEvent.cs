using System;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// An event whose copies (its static Instance, the aggregator's, one made with new) are one
    /// channel: each hands Subscribe/Publish/Unsubscribe to one shared copy per event type, so a
    /// publish reaches every subscriber whichever way each side reached the event.
    /// </summary>
    public class SharedEvent<TEvent, TPayload> : CompositePresentationEvent<TPayload>
    {
        private static readonly CompositePresentationEvent<TPayload> shared = new CompositePresentationEvent<TPayload>();

        /// <summary>
        /// UIThread subscribers run on the UI context of the copy that has one (the aggregator gives
        /// its copy its own); a copy made off the UI thread has none and leaves the shared one as it is.
        /// </summary>
        private CompositePresentationEvent<TPayload> Shared
        {
            get
            {
                if (SynchronizationContext != null)
                    shared.SynchronizationContext = SynchronizationContext;
                return shared;
            }
        }

        public override SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption) => Shared.Subscribe(action, threadOption);

        public override void Publish(TPayload payload) => Shared.Publish(payload);

        public override void Unsubscribe(Action<TPayload> subscriber) => Shared.Unsubscribe(subscriber);

        public override void Unsubscribe(SubscriptionToken token) => Shared.Unsubscribe(token);

        public override bool Contains(SubscriptionToken token) => Shared.Contains(token);
    }
}
