/*
 * Checks the resolved IApplicationInfo against the stub host. The version comes from the package
 * manager entry for the test package, and each Install replaces the earlier version name before
 * the next assertion. Device and OS text come from Build.
 */
using System;
using Android.App;
using Android.OS;
using Xunit;

namespace RENBEVIA.Foundation.General.Droid.Tests
{
    public class ApplicationInfoTests
    {
        /// <summary>
        /// Touching App runs its static constructor, which sets the package name and calls
        /// General.Init before this resolve.
        /// </summary>
        private readonly IApplicationInfo _info = App.Resolve<IApplicationInfo>();

        [Fact]
        public void AppVersionIsTheInstalledVersionName()
        {
            Application.Context.PackageManager.Install(App.PackageName, "3.1.4");
            Assert.Equal("3.1.4", _info.GetAppVersion());
            Assert.Equal(new Version(3, 1, 4, 0), _info.GetVersion());

            Application.Context.PackageManager.Install(App.PackageName, "3.1");
            // Missing parts are expected to become 0, giving four parts; Version(3, 1) would not
            // equal Version(3, 1, 0, 0).
            Assert.Equal(new Version(3, 1, 0, 0), _info.GetVersion());

            // The empty middle part is expected to read as 0 and "-beta" to be dropped, giving
            // 1.0.2.0.
            Application.Context.PackageManager.Install(App.PackageName, "1..2-beta");
            Assert.Equal(new Version(1, 0, 2, 0), _info.GetVersion());

            Application.Context.PackageManager.Install(App.PackageName, null);
            Assert.Equal(string.Empty, _info.GetAppVersion());
            Assert.Equal(new Version(0, 0), _info.GetVersion());

            // The stub dictionary throws ArgumentNullException on a null key, yet "0.0" is
            // expected. The finally restores the name because Application.Context is static and
            // shared by every test.
            Application.Context.PackageName = null;
            try
            {
                Assert.Equal("0.0", _info.GetAppVersion());
            }
            finally
            {
                Application.Context.PackageName = App.PackageName;
            }
        }

        [Fact]
        public void DeviceAndOsAreReadFromBuild()
        {
            Build.Manufacturer = "Acme";
            Build.Model = "Phone X";
            Build.VERSION.Release = "14";

            Assert.Equal("Acme Phone X", _info.GetDeviceName());
            Assert.Equal("Android", _info.GetOsName());
            Assert.Equal("14", _info.GetOsVersion());
        }
    }
}
