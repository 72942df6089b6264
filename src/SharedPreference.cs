/*
 * Stores and reads typed values in the app's default Android shared preferences. Every accessor
 * first calls GetSharedPreferences, which captures the application context and opens the
 * preferences on first use, then reuses them. Byte arrays are kept as Base64 strings. String lists
 * are kept as a JSON object keyed "1" to "n" in list order, which GetStringList reads back by the
 * same keys. Writes go through an editor and Apply.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Preferences;
using Org.Json;

namespace RENBEVIA.Foundation.General.Droid
{
    internal class SharedPreference : ISharedPreference
    {
        private Context? _context;
        private ISharedPreferences? _preferences;

        public void ClearValue(string key)
        {
            GetSharedPreferences(Application.Context);

            if (!_preferences.Contains(key))
            {
                return;
            }

            ISharedPreferencesEditor editor = _preferences.Edit();
            // A null string removes the key, so Contains is false afterwards.
            editor.PutString(key, null);
            editor.Apply();
        }

        public bool GetBoolean(string key)
        {
            GetSharedPreferences(Application.Context);

            return _preferences.GetBoolean(key, false);
        }

        public byte[] GetByteArray(string key)
        {
            // GetString returns an empty string for a missing key, which decodes to an empty
            // array, so the fallback below covers only a null result.
            string? base64 = GetString(key);

            if (base64 != null)
            {
                return Convert.FromBase64String(base64);
            }

            return Array.Empty<byte>();
        }

        public int GetInteger(string key)
        {
            GetSharedPreferences(Application.Context);

            return _preferences.GetInt(key, 0);
        }

        public string? GetString(string key)
        {
            GetSharedPreferences(Application.Context);

            // Missing keys read as an empty string.
            return _preferences.GetString(key, string.Empty);
        }

        public List<string> GetStringList(string key)
        {
            GetSharedPreferences(Application.Context);
            string? jsonObject = _preferences.GetString(key, string.Empty);

            if (string.IsNullOrEmpty(jsonObject))
            {
                return [];
            }

            // Throws JSONException if the stored text is not a JSON object, for example a value
            // written through SetString under the same key.
            JSONObject values = new JSONObject(jsonObject);

            if (values.Length() == 0)
            {
                return [];
            }

            List<string> list = [];

            // Keys start at 1 to match SetStringList, so a stored {"1":"a","2":"b"} reads back as
            // [a, b].
            for (int i = 1; i <= values.Length(); i++)
            {
                list.Add(values.Get(i.ToString())!.ToString());
            }

            return list;
        }

        public void SetBoolean(string key, bool value)
        {
            GetSharedPreferences(Application.Context);
            ISharedPreferencesEditor? editor = _preferences.Edit();

            if (editor == null)
            {
                return;
            }

            editor.PutBoolean(key, value);
            editor.Apply();
        }

        public void SetByteArray(string key, byte[] value)
        {
            string base64 = Convert.ToBase64String(value);
            SetString(key, base64);
        }

        public void SetInteger(string key, int value)
        {
            GetSharedPreferences(Application.Context);
            ISharedPreferencesEditor? editor = _preferences.Edit();

            if (editor == null)
            {
                return;
            }

            editor.PutInt(key, value);
            editor.Apply();
        }

        public void SetString(string key, string? value)
        {
            GetSharedPreferences(Application.Context);
            ISharedPreferencesEditor? editor = _preferences.Edit();

            if (editor == null)
            {
                return;
            }

            editor.PutString(key, value);
            editor.Apply();
        }

        public void SetStringList(string key, List<string> values)
        {
            GetSharedPreferences(Application.Context);
            ISharedPreferencesEditor? editor = _preferences.Edit();

            // Each entry gets its 1-based position as key, so ["a","b"] is saved as
            // {"1":"a","2":"b"}. An empty list saves {}, which reads back as an empty list.
            JSONObject entries = new JSONObject();
            var positionForList = 0;

            foreach (string entry in values)
            {
                positionForList++;
                entries.Put(positionForList.ToString(), entry);
            }

            if (editor == null)
            {
                return;
            }

            string? jsonObject = entries.ToString();
            editor.PutString(key, jsonObject);
            editor.Apply();
        }

        /// <summary>
        /// The first context passed is kept, and the default preferences are opened once and reused
        /// by every accessor. Both fields stay set for the life of this instance, which General
        /// registers as a singleton.
        /// </summary>
        private void GetSharedPreferences(Context? context)
        {
            if (_context is null)
            {
                _context = context;
            }

            if (_preferences is null)
            {
                _preferences = PreferenceManager.GetDefaultSharedPreferences(_context);
            }
        }
    }
}
