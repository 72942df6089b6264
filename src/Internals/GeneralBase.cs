using RENBEVIA.Foundation.Locator.Basic;

namespace RENBEVIA.Foundation.General.Internals
{
    public static class GeneralBase
    {
        public static void Init(IBasicServiceCollection serviceCollection, IBasicLocator basicLocator)
        {
            // No service is shared by every platform yet, so there is nothing to register here.
        }
    }
}
