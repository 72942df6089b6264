/*
 * Stores preferences by key as booleans, integers, strings, byte arrays or string lists. The tests
 * expect a missing key to read as false, 0, an empty string, an empty array or an empty list.
 */
using System.Collections.Generic;

namespace RENBEVIA.Foundation.General
{
    public interface ISharedPreference
    {
        void ClearValue(string key);

        bool GetBoolean(string key);

        byte[] GetByteArray(string key);

        int GetInteger(string key);

        string? GetString(string key);

        List<string> GetStringList(string key);

        void SetBoolean(string key, bool value);

        void SetByteArray(string key, byte[] value);

        void SetInteger(string key, int value);

        void SetString(string key, string? value);

        void SetStringList(string key, List<string> values);
    }
}
