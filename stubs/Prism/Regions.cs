// Stand-in for Prism 4.1's Microsoft.Practices.Prism.Regions: regions hosted by WPF controls, their
// adapters and behaviors, and navigation to views exported to MEF under a contract name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using Microsoft.Practices.ServiceLocation;

[assembly: XmlnsDefinition("http://www.codeplex.com/prism", "Microsoft.Practices.Prism.Regions")]

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Unlike Prism, whose Add also sets the RegionManager attached property on a view that is a
    /// DependencyObject, this Add only records the view and its name. A region inside such a view
    /// finds its manager only through FindRegionManager's walk up the logical tree.
    /// </summary>
    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
        bool Contains(object value);
    }

    public class ViewsCollection : ObservableCollection<object>, IViewsCollection
    {
    }

    public interface IRegion
    {
        string Name { get; set; }
        IViewsCollection Views { get; }
        IViewsCollection ActiveViews { get; }
        IRegionManager RegionManager { get; set; }
        IRegionBehaviorCollection Behaviors { get; }
        IRegionManager Add(object view);
        IRegionManager Add(object view, string viewName);
        void Remove(object view);
        void Activate(object view);
        void Deactivate(object view);
        object GetView(string viewName);
        void RequestNavigate(Uri source);
    }

    /// <summary>A region whose views are shown only when activated.</summary>
    public class Region : IRegion
    {
        private readonly ViewsCollection views = new ViewsCollection();
        private readonly ViewsCollection activeViews = new ViewsCollection();
        private readonly Dictionary<string, object> names = new Dictionary<string, object>();

        public Region()
        {
            Behaviors = new RegionBehaviorCollection(this);
        }

        public string Name { get; set; }
        public IViewsCollection Views => views;
        public IViewsCollection ActiveViews => activeViews;
        public IRegionManager RegionManager { get; set; }
        public IRegionBehaviorCollection Behaviors { get; }

        public IRegionManager Add(object view) => Add(view, null);

        public virtual IRegionManager Add(object view, string viewName)
        {
            if (view == null) throw new ArgumentNullException(nameof(view));
            if (viewName != null)
            {
                if (names.ContainsKey(viewName))
                    throw new InvalidOperationException("A view named " + viewName + " is already in region " + Name + ".");
                names[viewName] = view;
            }
            if (views.Contains(view))
                throw new InvalidOperationException("The view is already in region " + Name + ".");
            views.Add(view);
            return RegionManager;
        }

        public virtual void Remove(object view)
        {
            if (!views.Contains(view))
                throw new ArgumentException("The view is not in region " + Name + ".", nameof(view));
            foreach (var key in names.Where(p => p.Value == view).Select(p => p.Key).ToList())
                names.Remove(key);
            activeViews.Remove(view);
            views.Remove(view);
        }

        public virtual void Activate(object view)
        {
            if (!views.Contains(view))
                throw new ArgumentException("The view is not in region " + Name + ".", nameof(view));
            if (!activeViews.Contains(view))
                activeViews.Add(view);
        }

        /// <summary>
        /// Prism throws ArgumentException for a view that is not in the region; this Deactivate
        /// ignores such a view.
        /// </summary>
        public virtual void Deactivate(object view)
        {
            activeViews.Remove(view);
        }

        /// <summary>
        /// Prism throws ArgumentException for a null or empty name. Here a null name gives null,
        /// and an empty name is looked up like any other.
        /// </summary>
        public object GetView(string viewName)
        {
            object view;
            return viewName != null && names.TryGetValue(viewName, out view) ? view : null;
        }

        /// <summary>Shows the view named by the URI's path: the one already here, else the one exported under that contract name.</summary>
        public void RequestNavigate(Uri source)
        {
            // Unlike Prism's navigation service, this keeps no journal, calls no INavigationAware
            // or IConfirmNavigationRequest members and takes no callback. The query is dropped:
            // "/CartView?id=3" splits to "/CartView" and trims to "CartView".
            var target = source.OriginalString.Split('?')[0].Trim('/');
            var view = GetView(target) ?? views.FirstOrDefault(v => v.GetType().Name == target);
            if (view == null)
            {
                view = ServiceLocator.Current.GetInstance(typeof(object), target);
                Add(view, target);
            }
            Activate(view);
        }
    }

    /// <summary>Only one view is active at a time.</summary>
    public class SingleActiveRegion : Region
    {
        public override void Activate(object view)
        {
            foreach (var other in ActiveViews.Where(v => v != view).ToList())
                Deactivate(other);
            base.Activate(view);
        }
    }

    /// <summary>Every view is active.</summary>
    public class AllActiveRegion : Region
    {
        /// <summary>
        /// Prism's AllActiveRegion throws InvalidOperationException on Deactivate. This one
        /// inherits Region.Deactivate, so a view can leave ActiveViews.
        /// </summary>
        public override IRegionManager Add(object view, string viewName)
        {
            var manager = base.Add(view, viewName);
            Activate(view);
            return manager;
        }
    }

    public interface IRegionCollection : IEnumerable<IRegion>
    {
        IRegion this[string regionName] { get; }
        void Add(IRegion region);
        bool Remove(string regionName);
        bool ContainsRegionWithName(string regionName);
    }

    public interface IRegionManager
    {
        IRegionCollection Regions { get; }
        void RequestNavigate(string regionName, Uri source);
        void RequestNavigate(string regionName, string source);
    }

    public class RegionManager : IRegionManager
    {
        private readonly RegionCollection regions;

        public RegionManager()
        {
            regions = new RegionCollection(this);
        }

        public IRegionCollection Regions => regions;

        /// <summary>A region that doesn't exist (yet) is not navigated, as in Prism.</summary>
        public void RequestNavigate(string regionName, Uri source)
        {
            if (regions.ContainsRegionWithName(regionName))
                regions[regionName].RequestNavigate(source);
        }

        public void RequestNavigate(string regionName, string source)
        {
            RequestNavigate(regionName, new Uri(source, UriKind.RelativeOrAbsolute));
        }

        public static readonly DependencyProperty RegionNameProperty =
            DependencyProperty.RegisterAttached("RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        public static void SetRegionName(DependencyObject regionTarget, string regionName) => regionTarget.SetValue(RegionNameProperty, regionName);

        public static string GetRegionName(DependencyObject regionTarget) => (string)regionTarget.GetValue(RegionNameProperty);

        public static readonly DependencyProperty RegionManagerProperty =
            DependencyProperty.RegisterAttached("RegionManager", typeof(IRegionManager), typeof(RegionManager), new PropertyMetadata(null));

        public static void SetRegionManager(DependencyObject target, IRegionManager value) => target.SetValue(RegionManagerProperty, value);

        public static IRegionManager GetRegionManager(DependencyObject target) => (IRegionManager)target.GetValue(RegionManagerProperty);

        private static readonly List<KeyValuePair<WeakReference, string>> pendingHosts = new List<KeyValuePair<WeakReference, string>>();

        /// <summary>
        /// A host named in XAML gets its region, through the adapter mapped to its type, once a
        /// region manager is found on it or an ancestor of its logical tree: when it is loaded, or
        /// when UpdateRegions runs (the bootstrapper calls it once the shell has its manager), as in
        /// Prism. A host made again replaces the region of that name.
        /// </summary>
        private static void OnRegionNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var name = e.NewValue as string;
            if (string.IsNullOrEmpty(name) || System.ComponentModel.DesignerProperties.GetIsInDesignMode(d))
                return;
            pendingHosts.Add(new KeyValuePair<WeakReference, string>(new WeakReference(d), name));
            var element = d as FrameworkElement;
            if (element != null)
                element.Loaded += (s, a) => UpdateRegions();
        }

        /// <summary>Creates the regions of the hosts that now find a region manager.</summary>
        public static void UpdateRegions()
        {
            foreach (var host in pendingHosts.ToList())
            {
                var d = host.Key.Target as DependencyObject;
                var manager = d == null ? null : FindRegionManager(d);
                // The host is taken off the list first: adding the region reads the regions again.
                if ((d != null && manager == null) || !pendingHosts.Remove(host) || d == null)
                    continue;
                var region = ServiceLocator.Current.GetInstance<RegionAdapterMappings>().GetMapping(d.GetType()).Initialize(d, host.Value);
                if (manager.Regions.ContainsRegionWithName(host.Value))
                    manager.Regions.Remove(host.Value);
                manager.Regions.Add(region);
            }
        }

        private static IRegionManager FindRegionManager(DependencyObject d)
        {
            for (; d != null; d = LogicalTreeHelper.GetParent(d))
            {
                var manager = GetRegionManager(d);
                if (manager != null)
                    return manager;
            }
            return null;
        }

        private class RegionCollection : IRegionCollection
        {
            private readonly List<IRegion> items = new List<IRegion>();
            private readonly IRegionManager owner;

            public RegionCollection(IRegionManager owner)
            {
                this.owner = owner;
            }

            public IRegion this[string regionName]
            {
                get
                {
                    UpdateRegions();
                    return items.FirstOrDefault(r => r.Name == regionName) ?? throw new KeyNotFoundException("No region named " + regionName + ".");
                }
            }

            /// <summary>
            /// Prism rejects a region whose Name is null; this Add accepts it.
            /// </summary>
            public void Add(IRegion region)
            {
                if (ContainsRegionWithName(region.Name))
                    throw new ArgumentException("A region named " + region.Name + " is already registered.");
                region.RegionManager = owner;
                items.Add(region);
            }

            public bool Remove(string regionName) => items.RemoveAll(r => r.Name == regionName) > 0;

            public bool ContainsRegionWithName(string regionName)
            {
                UpdateRegions();
                return items.Any(r => r.Name == regionName);
            }

            public IEnumerator<IRegion> GetEnumerator()
            {
                UpdateRegions();
                return items.ToList().GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }

    public interface IRegionBehavior
    {
        IRegion Region { get; set; }
        void Attach();
    }

    public abstract class RegionBehavior : IRegionBehavior
    {
        public IRegion Region { get; set; }

        /// <summary>
        /// Prism's Attach throws InvalidOperationException when Region is null and marks the
        /// behavior attached. Here OnAttach runs with whatever Region holds.
        /// </summary>
        public void Attach() => OnAttach();

        protected abstract void OnAttach();
    }

    public interface IRegionBehaviorCollection : IEnumerable<KeyValuePair<string, IRegionBehavior>>
    {
        void Add(string key, IRegionBehavior regionBehavior);
        bool ContainsKey(string key);
        IRegionBehavior this[string key] { get; }
    }

    public class RegionBehaviorCollection : IRegionBehaviorCollection
    {
        private readonly Dictionary<string, IRegionBehavior> behaviors = new Dictionary<string, IRegionBehavior>();
        private readonly IRegion region;

        public RegionBehaviorCollection(IRegion region)
        {
            this.region = region;
        }

        /// <summary>A behavior is attached to the region as it is added.</summary>
        public void Add(string key, IRegionBehavior regionBehavior)
        {
            behaviors.Add(key, regionBehavior);
            regionBehavior.Region = region;
            regionBehavior.Attach();
        }

        public bool ContainsKey(string key) => behaviors.ContainsKey(key);

        public IRegionBehavior this[string key] => behaviors[key];

        public IEnumerator<KeyValuePair<string, IRegionBehavior>> GetEnumerator() => behaviors.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public interface IRegionBehaviorFactory : IEnumerable<string>
    {
        void AddIfMissing(string behaviorKey, Type behaviorType);
        bool ContainsKey(string behaviorKey);
        IRegionBehavior CreateFromKey(string key);
    }

    /// <summary>Behaviors are made through the service locator, so MEF fills their imports.</summary>
    public class RegionBehaviorFactory : IRegionBehaviorFactory
    {
        private readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        private readonly IServiceLocator serviceLocator;

        public RegionBehaviorFactory(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// Prism throws ArgumentException for a type that is not an IRegionBehavior. Here any type
        /// is stored, and the cast in CreateFromKey is where it fails.
        /// </summary>
        public void AddIfMissing(string behaviorKey, Type behaviorType)
        {
            if (!types.ContainsKey(behaviorKey))
                types.Add(behaviorKey, behaviorType);
        }

        public bool ContainsKey(string behaviorKey) => types.ContainsKey(behaviorKey);

        public IRegionBehavior CreateFromKey(string key) => (IRegionBehavior)serviceLocator.GetInstance(types[key]);

        public IEnumerator<string> GetEnumerator() => types.Keys.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public interface IRegionAdapter
    {
        IRegion Initialize(object regionTarget, string regionName);
    }

    public abstract class RegionAdapterBase<T> : IRegionAdapter where T : class
    {
        protected RegionAdapterBase(IRegionBehaviorFactory regionBehaviorFactory)
        {
            RegionBehaviorFactory = regionBehaviorFactory;
        }

        public IRegionBehaviorFactory RegionBehaviorFactory { get; set; }

        public IRegion Initialize(T regionTarget, string regionName)
        {
            var region = CreateRegion();
            region.Name = regionName;
            Adapt(region, regionTarget);
            AttachBehaviors(region, regionTarget);
            foreach (var key in RegionBehaviorFactory)
            {
                if (!region.Behaviors.ContainsKey(key))
                    region.Behaviors.Add(key, RegionBehaviorFactory.CreateFromKey(key));
            }
            return region;
        }

        IRegion IRegionAdapter.Initialize(object regionTarget, string regionName) => Initialize((T)regionTarget, regionName);

        protected virtual void AttachBehaviors(IRegion region, T regionTarget)
        {
        }

        protected abstract void Adapt(IRegion region, T regionTarget);

        protected abstract IRegion CreateRegion();
    }

    /// <summary>The content shows the active view; the first view added is activated when none is.</summary>
    public class ContentControlRegionAdapter : RegionAdapterBase<ContentControl>
    {
        public ContentControlRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory) : base(regionBehaviorFactory)
        {
        }

        /// <summary>
        /// Prism throws InvalidOperationException when the control already has Content or a Content
        /// binding. This adapter makes no such check, and the first change to ActiveViews
        /// overwrites Content.
        /// </summary>
        protected override void Adapt(IRegion region, ContentControl regionTarget)
        {
            region.ActiveViews.CollectionChanged += (s, e) => regionTarget.Content = region.ActiveViews.FirstOrDefault();
            region.Views.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add && !region.ActiveViews.Any())
                    region.Activate(e.NewItems[0]);
            };
        }

        protected override IRegion CreateRegion() => new SingleActiveRegion();
    }

    /// <summary>The items are the region's views, all active.</summary>
    public class ItemsControlRegionAdapter : RegionAdapterBase<ItemsControl>
    {
        public ItemsControlRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory) : base(regionBehaviorFactory)
        {
        }

        /// <summary>
        /// Prism throws InvalidOperationException up front when ItemsSource is already set; this
        /// adapter makes no such check.
        /// </summary>
        protected override void Adapt(IRegion region, ItemsControl regionTarget)
        {
            foreach (var item in regionTarget.Items.Cast<object>().ToList())
                region.Add(item);
            regionTarget.Items.Clear();
            regionTarget.ItemsSource = region.Views;
        }

        protected override IRegion CreateRegion() => new AllActiveRegion();
    }

    /// <summary>The items are the region's views; the selected item is the active view.</summary>
    public class SelectorRegionAdapter : RegionAdapterBase<Selector>
    {
        public SelectorRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory) : base(regionBehaviorFactory)
        {
        }

        protected override void Adapt(IRegion region, Selector regionTarget)
        {
            regionTarget.ItemsSource = region.Views;
            regionTarget.SelectionChanged += (s, e) =>
            {
                if (e.OriginalSource != regionTarget) return;
                foreach (var item in e.RemovedItems.Cast<object>().Where(region.ActiveViews.Contains).ToList())
                    region.Deactivate(item);
                foreach (var item in e.AddedItems.Cast<object>().Where(region.Views.Contains))
                    region.Activate(item);
            };
            region.ActiveViews.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add && regionTarget.SelectedItem != e.NewItems[0])
                    regionTarget.SelectedItem = e.NewItems[0];
            };
        }

        protected override IRegion CreateRegion() => new SingleActiveRegion();
    }

    public class RegionAdapterMappings
    {
        private readonly Dictionary<Type, IRegionAdapter> mappings = new Dictionary<Type, IRegionAdapter>();

        public void RegisterMapping(Type controlType, IRegionAdapter adapter)
        {
            if (mappings.ContainsKey(controlType))
                throw new InvalidOperationException("A region adapter is already mapped to " + controlType.Name + ".");
            mappings.Add(controlType, adapter);
        }

        /// <summary>The adapter of the nearest base type that has one.</summary>
        public IRegionAdapter GetMapping(Type controlType)
        {
            for (var type = controlType; type != null; type = type.BaseType)
            {
                IRegionAdapter adapter;
                if (mappings.TryGetValue(type, out adapter))
                    return adapter;
            }
            throw new KeyNotFoundException("No region adapter is mapped to " + controlType.Name + ".");
        }
    }
}
