/*
 * Prism MEF bootstrapper that builds the composition container and the main window. Prism calls
 * the overrides in a fixed order: catalog setup, region adapter and behavior setup, CreateShell,
 * InitializeShell, then InitializeModules. CreateShell first detects the OS and initializes CEF,
 * then adds module assemblies from .\Modules; browser-dependent modules are added only when CEF
 * came up. The flags IsXpSys, IsXpUseCEF and IsNotExistsCef on CommonGlobal.Instance carry this
 * state: CheckSystem and InitialCef write them, and LoadModules reads them.
 */
using System;
using System.Windows;
using ZalvaVel.Epc.Events;
using ZalvaVel.Infrastructure;
using ZalvaVel.Infrastructure.Log4Net;
using ZalvaVel.PluginCore.Behaviour;
using ZalvaVel.TopInfo;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Prism.MefExtensions;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition.Hosting;
using ZalvaVel.Browser;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Common.Views.Base;
using System.IO;
using ZalvaVel.Common.Log;
using System.Windows.Controls.Primitives;


namespace ZalvaVel.Epc.Main
{
    /// <summary>
    /// 主框架的启动类
    /// </summary>
    public class BootStrapper : MefBootstrapper
    {

        /// <summary>
        /// These three assemblies are the only catalogs present when region adapters are
        /// configured, so exports needed that early must come from them.
        /// </summary>
        protected override void ConfigureAggregateCatalog()
        {
            //添加目录
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(BootStrapper).Assembly));
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(AutoPopulateExportedViewsBehavior).Assembly));
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(ZalvaVelTopInfo).Assembly));
        }

        protected override DependencyObject CreateShell()
        {
            //Mef按需加载
            LoadModules();

            // Resolved after LoadModules so that MainWindow's imports can be satisfied from the
            // module assemblies.
            return this.Container.GetExportedValue<MainWindow>();
        }

        protected override void InitializeShell()
        {
            // The shell is registered as the application's main window before it is shown.
            Application.Current.MainWindow = (Window)this.Shell;
            Application.Current.MainWindow.Show();
        }

        protected override IRegionBehaviorFactory ConfigureDefaultRegionBehaviors()
        {
            IRegionBehaviorFactory factory = base.ConfigureDefaultRegionBehaviors();

            // Registers the behavior under this key for every region; an existing registration
            // under the same key is kept.
            factory.AddIfMissing("AutoPopulateExportedViewsBehavior", typeof(AutoPopulateExportedViewsBehavior));
            return factory;
        }

        protected override IModuleCatalog CreateModuleCatalog()
        {
            return base.CreateModuleCatalog();
        }

        protected override void ConfigureModuleCatalog()
        {
            base.ConfigureModuleCatalog();

        }

        /// <summary>
        /// Prism logs through log4net, the same logger type App uses.
        /// </summary>
        protected override ILoggerFacade CreateLogger()
        {
            return new Log4NetLogger();
        }

        protected override void InitializeModules()
        {

            base.InitializeModules();
        }

        /// <summary>
        /// 重载扩展的注入方法
        /// </summary>
        /// <returns></returns>
        protected override RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            RegionAdapterMappings mappings = base.ConfigureRegionAdapterMappings();
            // Lets UniformGrid controls host regions; the adapter is taken from the container, so
            // it must be exported by the catalogs set up above.
            mappings.RegisterMapping(typeof(UniformGrid), this.Container.GetExportedValue<UniformGridRegionAdapter>());

            return mappings;
        }

        /// <summary>
        /// 通过动态加载目录下的dll来加载模块
        /// </summary>
        private void LoadModules()
        {
            // CheckSystem has to run first, because InitialCef reads the XP flags it sets.
            CheckSystem();  //CEF
            InitialCef();
            try
            {
                // Each DirectoryCatalog takes a file name as its search pattern, so it picks up
                // that single assembly in .\Modules.
                AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.SelviRio.WCFProxy.dll"));
                AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.ComPart.dll"));
                AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.EpcMain.dll"));
                AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.Infrastructure.dll"));
                AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.PurchaseCart.dll"));
                AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.SaleCart.dll"));
                AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.Transfer.dll"));
                AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.CytaRex.EpcMain.dll"));
                AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.CytaRex.WCFProxy.dll"));
                AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.PublishPrice.dll"));
                AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Tools.VinAnalytic.dll"));
                // These modules are loaded only when CEF initialized, as decided by InitialCef.
                if (!CommonGlobal.Instance.IsNotExistsCef)
                {
                    AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.Inquiry.dll"));
                    AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.PublishTab.dll"));
                    AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.Quoted.dll"));
                    AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.SysMsg.dll"));
                    AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.SupplierCertification.dll"));
                    AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.BatchImport.dll"));
                    AggregateCatalog.Catalogs.Add(new DirectoryCatalog(@".\Modules", "ZalvaVel.Epc.RepairInfo.dll"));
                }

            }
            catch (Exception ex)
            {
                // Rethrows so the failure leaves Run and reaches the catch in App.OnStartup.
                throw ex;

            }

        }

        /// <summary>
        /// 初始化Chromium Embedded Framework Libraries
        /// </summary>
        public void InitialCef()
        {
            // On XP without the configured opt-in, CEF is marked unavailable and is not
            // initialized.
            if (CommonGlobal.Instance.IsXpSys && !CommonGlobal.Instance.IsXpUseCEF)
            {
                CommonGlobal.Instance.IsNotExistsCef = true;
                return;
            }

            try
            {//初始化CEF
                BrowserUtils.Instance.InitCef(Configuration.NoProxyServer);
            }
            catch (FileNotFoundException ex)
            {
                // A missing file during CEF startup turns the browser modules off; any other
                // exception propagates.
                CommonGlobal.Instance.IsNotExistsCef = true;
                return;
            }

            // Reached only after a successful initialization.
            CommonGlobal.Instance.IsNotExistsCef = false;
        }

        public void CheckSystem()
        {
            int OsMajorVersion = Environment.OSVersion.Version.Major; // 主版本号
            int OsMinorVersion = Environment.OSVersion.Version.Minor; // 从版本号    
            // Version 5.1 is Windows XP. IsXpSys is set only here; on other systems the flags keep
            // the values CommonGlobal already holds.
            if (OsMajorVersion == 5 && OsMinorVersion == 1)
            {
                CommonGlobal.Instance.IsXpSys = true;
                CommonGlobal.Instance.IsXpUseCEF = Configuration.IsXpUseCef;
            }

        }

    }
}
