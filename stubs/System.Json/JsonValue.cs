// Stand-in for System.Json: JsonValue.Parse and the reads its callers make, done by Newtonsoft.Json.
using Newtonsoft.Json.Linq;

namespace System.Json
{
    /// <summary>A parsed JSON value: members by name, and the text or flag it holds.</summary>
    public class JsonValue
    {
        readonly JToken token;

        JsonValue(JToken token) { this.token = token; }

        public static JsonValue Parse(string jsonString) => new JsonValue(JToken.Parse(jsonString));

        /// <summary>Throws KeyNotFoundException for a name the object does not have.</summary>
        public JsonValue this[string key]
            => new JsonValue(token[key] ?? throw new Collections.Generic.KeyNotFoundException(key));

        public static implicit operator string(JsonValue value) => (string)value?.token;

        public static implicit operator bool(JsonValue value) => (bool)value.token;
    }
}
