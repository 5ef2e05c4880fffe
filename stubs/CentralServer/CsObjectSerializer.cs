// Stand-in helper of the central server: the JSON form the stand-in stores objects in, and deep copies.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CentralServer
{
    internal static class CsObjectSerializer
    {
        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            Formatting = Formatting.Indented,
            NullValueHandling = NullValueHandling.Ignore
        };

        public static T Copy<T>(T value)
        {
            if (value == null)
                return default(T);
            var text = JsonConvert.SerializeObject(value, typeof(object), Settings);
            return (T)JsonConvert.DeserializeObject(text, typeof(object), Settings);
        }

        public static string Write(object value)
        {
            return JsonConvert.SerializeObject(value, typeof(object), Settings);
        }

        public static T Read<T>(string text)
        {
            return (T)JsonConvert.DeserializeObject(text, typeof(object), Settings);
        }
    }
}
