using Android.App;
using RENBEVIA.Foundation.General.Droid.Example;
using RENBEVIA.Foundation.Locator.Basic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENBEVIA.Foundation.General.Droid.Tests
{
    // The host and General's once-only start are shared by every test. The obsolete overload
    // starts, handing on to the current one.
    internal static class App
    {
        public const string PackageName = "com.example.tests";

        public static readonly AppContainer Container = new AppContainer();

        static App()
        {
            Application.Context.PackageName = PackageName;
            General.Init(Container, Container, new Activity());
        }

        public static T Resolve<T>()
        {
            return BasicLocator.Resolve<T>();
        }
    }
}
