namespace RENBEVIA.Foundation.Locator.Basic
{
    public interface IBasicServiceCollection
    {
        void RegisterSingleton<TService, TImplementation>()
            where TImplementation : class, TService, new();
    }

    public interface IBasicLocator
    {
        T Resolve<T>();
    }

    /// <summary>
    /// Resolves services through the locator that the app handed to Init.
    /// </summary>
    public static class BasicLocator
    {
        private static IBasicLocator? _locator;

        public static void Initialize(IBasicLocator locator)
        {
            _locator = locator;
        }

        public static T Resolve<T>()
        {
            return _locator!.Resolve<T>();
        }
    }
}
