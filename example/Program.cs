/*
 * Runs the library against the stub Android host from the command line: arguments 0 to 3 become
 * the installed version name, manufacturer, model and OS release, and any later arguments become a
 * list kept in preferences. One AppContainer is both the service collection and the locator for
 * General.Init. Both services are then resolved through BasicLocator, printed from, written to,
 * read back and cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.OS;
using RENBEVIA.Foundation.Locator.Basic;

namespace RENBEVIA.Foundation.General.Droid.Example
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // The Android host: the running app's package and the device.
            Application.Context.PackageName = "com.example.app";
            // Install is keyed by PackageName, so the name is set first; with fewer than four
            // arguments this line or the next ones throw IndexOutOfRangeException.
            Application.Context.PackageManager.Install(Application.Context.PackageName, args[0]);
            Build.Manufacturer = args[1];
            Build.Model = args[2];
            Build.VERSION.Release = args[3];

            AppContainer container = new AppContainer();
            General.Init(container, container);
            // BasicLocator dereferences the locator it stores, so resolving has to come after
            // General.Init.
            IApplicationInfo info = BasicLocator.Resolve<IApplicationInfo>();
            ISharedPreference preferences = BasicLocator.Resolve<ISharedPreference>();

            Console.WriteLine($"App version: {info.GetAppVersion()}");
            Console.WriteLine($"Version: {info.GetVersion()}");
            Console.WriteLine($"Device: {info.GetDeviceName()}");
            Console.WriteLine($"OS: {info.GetOsName()} {info.GetOsVersion()}");

            List<string> items = args.Skip(4).ToList();
            preferences.SetStringList("items", items);
            // With exactly four arguments the list is empty and FirstOrDefault gives null.
            preferences.SetString("first", items.FirstOrDefault());
            preferences.SetInteger("count", items.Count);
            preferences.SetBoolean("any", items.Count > 0);
            // Example: the extra arguments a b give count 2, any true, and the UTF-8 bytes of "a,
            // b", which are printed back below.
            preferences.SetByteArray("bytes", Encoding.UTF8.GetBytes(string.Join(", ", items)));

            Console.WriteLine($"String list: {string.Join(", ", preferences.GetStringList("items"))}");
            Console.WriteLine($"String: {preferences.GetString("first")}");
            Console.WriteLine($"Integer: {preferences.GetInteger("count")}");
            Console.WriteLine($"Boolean: {preferences.GetBoolean("any")}");
            Console.WriteLine($"Byte array: {Encoding.UTF8.GetString(preferences.GetByteArray("bytes"))}");

            preferences.ClearValue("items");
            Console.WriteLine($"String list after clearing: {preferences.GetStringList("items").Count} items");
        }
    }
}
