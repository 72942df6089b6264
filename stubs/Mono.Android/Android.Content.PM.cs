// Stand-in for the Android platform, which does not run here.
using System.Collections.Generic;

namespace Android.Content.PM
{
    public class PackageManager
    {
        private readonly Dictionary<string, PackageInfo> _packages = new Dictionary<string, PackageInfo>();

        // Called by whoever plays the host.
        public void Install(string packageName, string? versionName)
        {
            _packages[packageName] = new PackageInfo { VersionName = versionName };
        }

        // Throws KeyNotFoundException for a package that is not installed.
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            return _packages[packageName];
        }
    }

    public class PackageInfo
    {
        public string? VersionName { get; set; }
    }
}
