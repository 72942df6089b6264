/*
 * Reports application and device details on Android: the package's version name, either as raw
 * text or parsed into a System.Version, the device manufacturer and model, the OS name and its
 * release string. Nothing is cached; each version call asks the package manager again, and the
 * members share no state.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace RENBEVIA.Foundation.General.Droid
{
    internal class ApplicationInfo : IApplicationInfo
    {
        /// <summary>
        /// Returns "0.0" only when the package name is null; a missing or empty version name gives
        /// an empty string instead.
        /// </summary>
        public string GetAppVersion()
        {
            if (Application.Context.PackageName != null)
            {
                string version = Application.Context?.PackageManager?.GetPackageInfo(Application.Context.PackageName, 0)?.VersionName;

                if (string.IsNullOrEmpty(version))
                {
                    version = string.Empty;
                }

                return version;
            }

            return "0.0";
        }

        public string GetDeviceName()
        {
            return $"{Build.Manufacturer} {Build.Model}";
        }

        public string GetOsName()
        {
            return "Android";
        }

        public string GetOsVersion()
        {
            return Build.VERSION.Release;
        }

        public System.Version GetVersion()
        {
            Context? context = Application.Context.ApplicationContext;

            if (context?.PackageManager == null)
            {
                return new System.Version(0, 0);
            }

            string? appVersionAsString = context?.PackageManager?.GetPackageInfo(context.PackageName, 0)?.VersionName;

            if (string.IsNullOrEmpty(appVersionAsString))
            {
                return new System.Version(0, 0);
            }

            if (appVersionAsString.Contains("."))
            {
                // cut at dots and return version object
                string[] versionParts = appVersionAsString.Split('.');

                string majorPart = versionParts[0];
                string minorPart = versionParts[1];
                string buildPart = versionParts.Length > 2 ? versionParts[2] : "0";

                return new System.Version(ToVersionPart(majorPart), ToVersionPart(minorPart), ToVersionPart(buildPart), 0);
            }

            return new System.Version(ToVersionPart(appVersionAsString), 0, 0, 0);
        }

        /// <summary>
        /// Reads the leading digits of a version part, so "2-beta" is 2; a part without them is 0.
        /// </summary>
        private static int ToVersionPart(string part)
        {
            int.TryParse(new string(part.TakeWhile(char.IsDigit).ToArray()), out int number);

            return number;
        }
    }
}
