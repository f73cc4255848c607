// Stand-in for Prism 4.1's Bootstrapper and MefBootstrapper (Microsoft.Practices.Prism.MefExtensions):
// builds the MEF container, the shared services, the region adapters and behaviors, the shell, then
// initializes the modules, in Prism's order.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;

namespace Microsoft.Practices.Prism
{
    public abstract class Bootstrapper
    {
        protected ILoggerFacade Logger { get; set; }

        protected IModuleCatalog ModuleCatalog { get; set; }

        protected DependencyObject Shell { get; set; }

        /// <summary>
        /// Log lines go to the debugger output. Prism's default logger is a TextLogger that writes
        /// to the console.
        /// </summary>
        protected virtual ILoggerFacade CreateLogger() => new DebugLogger();

        protected virtual IModuleCatalog CreateModuleCatalog() => new ModuleCatalog();

        protected virtual void ConfigureModuleCatalog()
        {
        }

        protected virtual RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            var mappings = ServiceLocator.Current.GetInstance<RegionAdapterMappings>();
            var factory = ServiceLocator.Current.GetInstance<IRegionBehaviorFactory>();
            mappings.RegisterMapping(typeof(Selector), new SelectorRegionAdapter(factory));
            mappings.RegisterMapping(typeof(ItemsControl), new ItemsControlRegionAdapter(factory));
            mappings.RegisterMapping(typeof(ContentControl), new ContentControlRegionAdapter(factory));
            return mappings;
        }

        /// <summary>
        /// This returns the factory without registering any behaviors. Prism's version adds its
        /// default region behaviors to the factory, such as auto-populating regions from the view
        /// registry.
        /// </summary>
        protected virtual IRegionBehaviorFactory ConfigureDefaultRegionBehaviors() => ServiceLocator.Current.GetInstance<IRegionBehaviorFactory>();

        protected abstract DependencyObject CreateShell();

        protected virtual void InitializeShell()
        {
        }

        protected abstract void InitializeModules();

        public void Run() => Run(true);

        public abstract void Run(bool runWithDefaultConfiguration);

        private class DebugLogger : ILoggerFacade
        {
            public void Log(string message, Category category, Priority priority) =>
                System.Diagnostics.Debug.WriteLine(category + "(" + priority + "): " + message);
        }
    }
}

namespace Microsoft.Practices.Prism.MefExtensions
{
    public abstract class MefBootstrapper : Bootstrapper
    {
        protected AggregateCatalog AggregateCatalog { get; set; }

        protected CompositionContainer Container { get; set; }

        /// <summary>
        /// runWithDefaultConfiguration is ignored, and ConfigureContainer composes the same
        /// services every time. Prism uses this flag to decide whether to register its default
        /// types.
        /// </summary>
        public override void Run(bool runWithDefaultConfiguration)
        {
            Logger = CreateLogger();
            ModuleCatalog = CreateModuleCatalog();
            ConfigureModuleCatalog();
            AggregateCatalog = new AggregateCatalog();
            ConfigureAggregateCatalog();
            Container = new CompositionContainer(AggregateCatalog);
            ConfigureContainer();
            ConfigureServiceLocator();
            ConfigureRegionAdapterMappings();
            ConfigureDefaultRegionBehaviors();
            Shell = CreateShell();
            if (Shell != null)
            {
                RegionManager.SetRegionManager(Shell, Container.GetExportedValue<IRegionManager>());
                RegionManager.UpdateRegions();
                InitializeShell();
            }
            InitializeModules();
        }

        protected virtual void ConfigureAggregateCatalog()
        {
        }

        /// <summary>The shared services every part imports.</summary>
        protected virtual void ConfigureContainer()
        {
            var locator = new MefServiceLocator(Container);
            Container.ComposeExportedValue<ILoggerFacade>(Logger);
            Container.ComposeExportedValue<IModuleCatalog>(ModuleCatalog);
            Container.ComposeExportedValue<AggregateCatalog>(AggregateCatalog);
            Container.ComposeExportedValue<CompositionContainer>(Container);
            Container.ComposeExportedValue<IServiceLocator>(locator);
            Container.ComposeExportedValue<IEventAggregator>(new EventAggregator());
            Container.ComposeExportedValue<IRegionManager>(new RegionManager());
            Container.ComposeExportedValue<IRegionBehaviorFactory>(new RegionBehaviorFactory(locator));
            Container.ComposeExportedValue<RegionAdapterMappings>(new RegionAdapterMappings());
        }

        protected virtual void ConfigureServiceLocator()
        {
            var locator = Container.GetExportedValue<IServiceLocator>();
            ServiceLocator.SetLocatorProvider(() => locator);
        }

        /// <summary>Every [ModuleExport] in the catalog is made and initialized.</summary>
        protected override void InitializeModules()
        {
            // Every exported IModule is initialized directly, in export order. The module catalog,
            // module dependencies and on-demand modules are not consulted. Prism instead runs the
            // IModuleManager, which loads the catalog's modules in dependency order.
            foreach (var module in Container.GetExportedValues<IModule>())
                module.Initialize();
        }
    }

    /// <summary>The service locator over the MEF container: exports by type, or by contract name.</summary>
    public class MefServiceLocator : IServiceLocator
    {
        private readonly CompositionContainer container;

        public MefServiceLocator(CompositionContainer container)
        {
            this.container = container;
        }

        public object GetInstance(Type serviceType) => GetInstance(serviceType, null);

        public object GetInstance(Type serviceType, string key)
        {
            try
            {
                var exports = container.GetExports(serviceType, null, key).ToList();
                if (exports.Count > 0)
                    return exports[0].Value;
            }
            catch (Exception ex)
            {
                throw new ActivationException("Could not make " + (key ?? serviceType.Name) + ".", ex);
            }
            throw new ActivationException("Nothing is exported as " + (key ?? serviceType.Name) + ".", null);
        }

        public TService GetInstance<TService>() => (TService)GetInstance(typeof(TService), null);

        public TService GetInstance<TService>(string key) => (TService)GetInstance(typeof(TService), key);

        object IServiceProvider.GetService(Type serviceType) => GetInstance(serviceType);
    }
}
