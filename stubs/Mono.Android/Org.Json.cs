// Stand-in for the Android platform, which does not run here; hands on to System.Text.Json.Nodes.
using System.Text.Json.Nodes;

namespace Org.Json
{
    public class JSONObject
    {
        private readonly JsonObject _values;

        public JSONObject()
        {
            _values = new JsonObject();
        }

        public JSONObject(string json)
        {
            _values = JsonNode.Parse(json)!.AsObject();
        }

        public void Put(string name, string value)
        {
            _values[name] = value;
        }

        public int Length()
        {
            return _values.Count;
        }

        /// <summary>
        /// A missing name gives null here, unlike Android, which throws JSONException.
        /// </summary>
        public JsonNode? Get(string name)
        {
            return _values[name];
        }

        public override string ToString()
        {
            return _values.ToJsonString();
        }
    }
}
