/*
 * Wraps Json.NET to deserialize a JSON string into whatever type T the caller asks for.
 */
using Newtonsoft.Json;

namespace BaiduHelperV2.Common
{
    public static class JsonParse
    {
        public static T Parse<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
