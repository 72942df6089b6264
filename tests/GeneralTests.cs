/*
 * Checks that General.Init registers both services in the first container it gets, and that a
 * later Init with a fresh container registers nothing there and leaves BasicLocator resolving
 * through the first one.
 */
using System.Collections.Generic;
using RENBEVIA.Foundation.General.Droid.Example;
using Xunit;

namespace RENBEVIA.Foundation.General.Droid.Tests
{
    public class GeneralTests
    {
        [Fact]
        public void InitRegistersBothServicesOnceOnly()
        {
            Assert.Same(App.Container.Resolve<ISharedPreference>(), App.Resolve<ISharedPreference>());
            Assert.Same(App.Container.Resolve<IApplicationInfo>(), App.Resolve<IApplicationInfo>());
            Assert.Null(Container.MainActivity);

            AppContainer other = new AppContainer();
            General.Init(other, other);

            // Nothing was registered in the fresh container, so its dictionary lookup throws.
            Assert.Throws<KeyNotFoundException>(() => other.Resolve<ISharedPreference>());
            Assert.Same(App.Container.Resolve<ISharedPreference>(), App.Resolve<ISharedPreference>());
        }
    }
}
