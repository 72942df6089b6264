/*
 * Wires the Android implementations into the service container once. The locator goes to
 * BasicLocator, shared preferences and application info are registered as singletons, and then the
 * shared GeneralBase setup runs. A static flag turns repeat calls into no-ops.
 */
using System;
using Android.App;
using RENBEVIA.Foundation.General.Internals;
using RENBEVIA.Foundation.Locator.Basic;

namespace RENBEVIA.Foundation.General.Droid
{
    public static class Container
    {
        /// <summary>
        /// Used to get references to the Android <see cref="Activity"/> context
        /// </summary>
        [Obsolete("Do not use this activity. If you require an instance of an activity, request it directly from your client/app")]
        public static Activity? MainActivity { get; internal set; }
    }

    public static class General
    {
        private static bool _initialized;

        [Obsolete("Use overload without activity parameter")]
        public static void Init(IBasicServiceCollection serviceCollection, IBasicLocator basicLocator, Activity activity)
        {
            // The activity argument is not stored; MainActivity is reset to null and setup
            // continues as in the other overload.
            Container.MainActivity = null;
            Init(serviceCollection, basicLocator);
        }

        public static void Init(IBasicServiceCollection serviceCollection, IBasicLocator basicLocator)
        {
            if (_initialized)
            {
                return;
            }

            BasicLocator.Initialize(basicLocator);

            serviceCollection.RegisterSingleton<ISharedPreference, SharedPreference>();
            serviceCollection.RegisterSingleton<IApplicationInfo, ApplicationInfo>();

            GeneralBase.Init(serviceCollection, basicLocator);

            // Set last, so if an earlier step throws, the flag stays false and the next call runs
            // the whole setup again.
            _initialized = true;
        }
    }
}
