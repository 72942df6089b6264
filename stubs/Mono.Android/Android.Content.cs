// Stand-in for the Android platform, which does not run here.
using System.Collections.Generic;
using Android.Content.PM;

namespace Android.Content
{
    public class Context
    {
        /// <summary>
        /// Settable in this stub, unlike Android, where the package name is read-only and set by
        /// the installed app.
        /// </summary>
        public string? PackageName { get; set; }

        public PackageManager PackageManager { get; } = new PackageManager();

        public Context ApplicationContext
        {
            get
            {
                return Android.App.Application.Context;
            }
        }
    }

    public interface ISharedPreferences
    {
        bool Contains(string key);

        ISharedPreferencesEditor Edit();

        bool GetBoolean(string key, bool defValue);

        int GetInt(string key, int defValue);

        string? GetString(string key, string? defValue);
    }

    public interface ISharedPreferencesEditor
    {
        /// <summary>
        /// Returns nothing in this stub, unlike Android, where each Put returns the editor so that
        /// calls can be chained.
        /// </summary>
        void PutBoolean(string key, bool value);

        void PutInt(string key, int value);

        void PutString(string key, string? value);

        void Apply();
    }

    // In memory; reading a value as another type than it was stored as throws InvalidCastException.
    internal class SharedPreferences : ISharedPreferences
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public bool Contains(string key)
        {
            return _values.ContainsKey(key);
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(_values);
        }

        public bool GetBoolean(string key, bool defValue)
        {
            return _values.TryGetValue(key, out object? value) ? (bool)value : defValue;
        }

        public int GetInt(string key, int defValue)
        {
            return _values.TryGetValue(key, out object? value) ? (int)value : defValue;
        }

        public string? GetString(string key, string? defValue)
        {
            return _values.TryGetValue(key, out object? value) ? (string)value : defValue;
        }

        // Changes are seen once Apply runs; a null string removes the key.
        private class Editor : ISharedPreferencesEditor
        {
            private readonly Dictionary<string, object> _values;
            private readonly Dictionary<string, object?> _changes = new Dictionary<string, object?>();

            public Editor(Dictionary<string, object> values)
            {
                _values = values;
            }

            public void PutBoolean(string key, bool value)
            {
                _changes[key] = value;
            }

            public void PutInt(string key, int value)
            {
                _changes[key] = value;
            }

            public void PutString(string key, string? value)
            {
                _changes[key] = value;
            }

            public void Apply()
            {
                foreach (KeyValuePair<string, object?> change in _changes)
                {
                    if (change.Value is null)
                    {
                        _values.Remove(change.Key);
                    }
                    else
                    {
                        _values[change.Key] = change.Value;
                    }
                }

                _changes.Clear();
            }
        }
    }
}
