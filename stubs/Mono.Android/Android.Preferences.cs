// Stand-in for the Android platform, which does not run here.
using System.Collections.Generic;
using Android.Content;

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        private static readonly Dictionary<string, ISharedPreferences> _files = new Dictionary<string, ISharedPreferences>();

        // One file a package, shared by its contexts.
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            string name = $"{context.PackageName}_preferences";

            if (!_files.TryGetValue(name, out ISharedPreferences? preferences))
            {
                preferences = new SharedPreferences();
                _files[name] = preferences;
            }

            return preferences;
        }
    }
}
