using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalvaVel.Util
{
    /// <summary>
    /// JSON帮助类
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// JSON文本转对象
        /// </summary>
        public static T ConvertTo<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// 对象转JSON文本
        /// </summary>
        public static string JsonSerializer(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// WCF JSON reply: the result stands in its "d" member; a reply without "d" gives default(T).
        /// </summary>
        public static T WebJsonToModel<T>(string json)
        {
            JToken d = JObject.Parse(json)["d"];
            return d == null ? default(T) : d.ToObject<T>();
        }
    }
}
