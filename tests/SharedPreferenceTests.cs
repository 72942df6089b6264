/*
 * Round-trips each value type through the resolved ISharedPreference. All tests share one static
 * in-memory preferences file, so each test uses its own keys.
 */
using Android.App;
using Android.Content;
using Android.Preferences;
using Xunit;

namespace RENBEVIA.Foundation.General.Droid.Tests
{
    public class SharedPreferenceTests
    {
        private readonly ISharedPreference _preference = App.Resolve<ISharedPreference>();

        [Fact]
        public void SimpleValuesReadBackAsSetAndMissingKeysReadDefaults()
        {
            _preference.SetBoolean("simple.bool", true);
            _preference.SetInteger("simple.int", 42);
            _preference.SetString("simple.string", "text");

            Assert.True(_preference.GetBoolean("simple.bool"));
            Assert.Equal(42, _preference.GetInteger("simple.int"));
            Assert.Equal("text", _preference.GetString("simple.string"));
            Assert.False(_preference.GetBoolean("simple.missing"));
            Assert.Equal(0, _preference.GetInteger("simple.missing"));
            // A missing string is expected as an empty string, not null, even though GetString may
            // return null.
            Assert.Equal(string.Empty, _preference.GetString("simple.missing"));
        }

        [Fact]
        public void ByteArraysReadBackAsSet()
        {
            _preference.SetByteArray("bytes", new byte[] { 0, 1, 254, 255 });

            Assert.Equal(new byte[] { 0, 1, 254, 255 }, _preference.GetByteArray("bytes"));
            // A missing byte array is expected to read as an empty array, not null.
            Assert.Empty(_preference.GetByteArray("bytes.missing"));
        }

        [Fact]
        public void StringListsReadBackInOrder()
        {
            _preference.SetStringList("list", ["a", "b"]);
            _preference.SetStringList("list.empty", []);

            // A list is expected to be stored as a JSON object string keyed by 1-based position,
            // so ["a", "b"] is stored as {"1":"a","2":"b"}. It can then be read back with
            // GetString under the same key.
            Assert.Equal("{\"1\":\"a\",\"2\":\"b\"}", _preference.GetString("list"));
            Assert.Equal(["a", "b"], _preference.GetStringList("list"));
            Assert.Empty(_preference.GetStringList("list.empty"));
        }

        [Fact]
        public void ClearingRemovesTheKey()
        {
            _preference.SetStringList("clear", ["a"]);
            _preference.ClearValue("clear");
            // Clearing a key that was never set is expected not to throw.
            _preference.ClearValue("clear.missing");
            // PreferenceManager returns the same instance for the same package name, so this is
            // the default file of the test package.
            ISharedPreferences file = PreferenceManager.GetDefaultSharedPreferences(Application.Context);

            Assert.Equal(string.Empty, _preference.GetString("clear"));
            Assert.Empty(_preference.GetStringList("clear"));
            // Checking the file itself shows that clearing removes the key rather than storing an
            // empty value.
            Assert.False(file.Contains("clear"));
            Assert.False(file.Contains("clear.missing"));
        }
    }
}
