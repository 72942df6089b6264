using System;
using System.Collections.Generic;
using RENBEVIA.Foundation.Locator.Basic;

namespace RENBEVIA.Foundation.General.Droid.Example
{
    /// <summary>
    /// The app's own container: each service is created on its first Resolve and then reused.
    /// </summary>
    public class AppContainer : IBasicServiceCollection, IBasicLocator
    {
        private readonly Dictionary<Type, Lazy<object>> _singletons = new Dictionary<Type, Lazy<object>>();

        public void RegisterSingleton<TService, TImplementation>()
            where TImplementation : class, TService, new()
        {
            _singletons[typeof(TService)] = new Lazy<object>(() => new TImplementation());
        }

        public T Resolve<T>()
        {
            return (T)_singletons[typeof(T)].Value;
        }
    }
}
