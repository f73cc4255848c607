// Stand-in for CommonServiceLocator 1.x (Microsoft.Practices.ServiceLocation), whose served
// version (2.x) lives under another namespace.
using System;

namespace Microsoft.Practices.ServiceLocation
{
    /// <summary>
    /// The real IServiceLocator also declares the GetAllInstances overloads; this one has only
    /// GetInstance.
    /// </summary>
    public interface IServiceLocator : IServiceProvider
    {
        object GetInstance(Type serviceType);
        object GetInstance(Type serviceType, string key);
        TService GetInstance<TService>();
        TService GetInstance<TService>(string key);
    }

    public delegate IServiceLocator ServiceLocatorProvider();

    public class ActivationException : Exception
    {
        public ActivationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public static class ServiceLocator
    {
        private static ServiceLocatorProvider currentProvider;

        public static IServiceLocator Current => currentProvider();

        public static void SetLocatorProvider(ServiceLocatorProvider newProvider)
        {
            currentProvider = newProvider;
        }
    }
}
