// Stand-in for Prism 4.1's Microsoft.Practices.Prism.Events: the event aggregator and its events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Microsoft.Practices.Prism.Events
{
    public enum ThreadOption
    {
        PublisherThread,
        UIThread,
        BackgroundThread
    }

    public class SubscriptionToken
    {
    }

    public abstract class EventBase
    {
        private readonly List<KeyValuePair<SubscriptionToken, Action<object>>> subscriptions = new List<KeyValuePair<SubscriptionToken, Action<object>>>();

        /// <summary>The context UIThread subscribers run on: the one the aggregator (or the event) was made on.</summary>
        public SynchronizationContext SynchronizationContext { get; set; } = SynchronizationContext.Current;

        protected SubscriptionToken InternalSubscribe(Action<object> action, ThreadOption threadOption)
        {
            var token = new SubscriptionToken();
            Action<object> dispatch;
            switch (threadOption)
            {
                case ThreadOption.BackgroundThread:
                    dispatch = payload => ThreadPool.QueueUserWorkItem(_ => action(payload));
                    break;
                case ThreadOption.UIThread:
                    // Queued on the UI context even from the UI thread, as Prism's dispatcher
                    // does; with no UI context it runs at once.
                    dispatch = payload =>
                    {
                        var context = SynchronizationContext;
                        if (context == null)
                            action(payload);
                        else
                            context.Post(_ => action(payload), null);
                    };
                    break;
                default:
                    dispatch = action;
                    break;
            }
            lock (subscriptions)
                subscriptions.Add(new KeyValuePair<SubscriptionToken, Action<object>>(token, dispatch));
            return token;
        }

        /// <summary>The latest subscriber runs first, as Prism walks its list from the end.</summary>
        protected void InternalPublish(object payload)
        {
            List<Action<object>> targets;
            lock (subscriptions)
                targets = subscriptions.Select(s => s.Value).Reverse().ToList();
            foreach (var target in targets)
                target(payload);
        }

        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (subscriptions)
                subscriptions.RemoveAll(s => s.Key == token);
        }

        public virtual bool Contains(SubscriptionToken token)
        {
            lock (subscriptions)
                return subscriptions.Any(s => s.Key == token);
        }
    }

    public class CompositePresentationEvent<TPayload> : EventBase
    {
        private readonly Dictionary<Delegate, SubscriptionToken> tokens = new Dictionary<Delegate, SubscriptionToken>();

        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return Subscribe(action, ThreadOption.PublisherThread);
        }

        public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            // Each subscriber is held by a strong reference until it is unsubscribed. Prism's
            // default Subscribe keeps only a weak reference to the action, so a subscriber that
            // has been collected drops out on its own.
            var token = InternalSubscribe(payload => action((TPayload)payload), threadOption);
            lock (tokens)
                tokens[action] = token;
            return token;
        }

        public virtual void Publish(TPayload payload)
        {
            InternalPublish(payload);
        }

        public virtual void Unsubscribe(Action<TPayload> subscriber)
        {
            SubscriptionToken token;
            lock (tokens)
            {
                if (!tokens.TryGetValue(subscriber, out token)) return;
                tokens.Remove(subscriber);
            }
            Unsubscribe(token);
        }
    }

    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    /// <summary>Keeps one event object per event type.</summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();
        private readonly SynchronizationContext context = SynchronizationContext.Current;

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                EventBase existing;
                if (!events.TryGetValue(typeof(TEventType), out existing))
                {
                    existing = new TEventType();
                    existing.SynchronizationContext = context ?? existing.SynchronizationContext;
                    events[typeof(TEventType)] = existing;
                }
                return (TEventType)existing;
            }
        }
    }
}
