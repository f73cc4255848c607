using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalvaVel.Util
{
    /// <summary>
    /// 请求参数: builds the JSON body of a licence-server call one member at a time.
    /// </summary>
    public class JsonParameter
    {
        private readonly JObject values = new JObject();

        /// <summary>
        /// Adds a value as JSON (numbers stay numbers, text is quoted).
        /// </summary>
        public void Add(string key, object value)
        {
            values[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
        }

        /// <summary>
        /// valueType 1: value is JSON text already and goes in as it is.
        /// </summary>
        public void Add(string key, object value, int valueType)
        {
            if (valueType == 1)
            {
                values[key] = JToken.Parse(value.ToString());
            }
            else
            {
                Add(key, value);
            }
        }

        public string GetString()
        {
            return values.ToString(Formatting.None);
        }

        /// <summary>
        /// With a wrapKey the members go under that key: {"data":{...}}; an empty key gives them plain.
        /// </summary>
        public string GetString(string wrapKey)
        {
            return string.IsNullOrEmpty(wrapKey) ? GetString() : new JObject { [wrapKey] = values }.ToString(Formatting.None);
        }
    }
}
