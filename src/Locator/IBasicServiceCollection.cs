namespace RENBEVIA.Foundation.Locator.Basic
{
    public interface IBasicServiceCollection
    {
        void RegisterSingleton<TService, TImplementation>()
            where TImplementation : class, TService, new();
    }
}
