// Stand-in for Prism 4.1's Microsoft.Practices.Prism.Modularity and the module export of its MEF extensions.
using System;
using System.ComponentModel.Composition;

namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    public interface IModuleCatalog
    {
    }

    /// <summary>Modules here come from MEF exports, so the catalog holds nothing itself.</summary>
    public class ModuleCatalog : IModuleCatalog
    {
    }
}

namespace Microsoft.Practices.Prism.MefExtensions.Modularity
{
    /// <summary>Exports a module class as an IModule; the bootstrapper initializes every one.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ModuleExportAttribute : ExportAttribute
    {
        public ModuleExportAttribute(Type moduleType)
            : base(typeof(Microsoft.Practices.Prism.Modularity.IModule))
        {
        }
    }
}
