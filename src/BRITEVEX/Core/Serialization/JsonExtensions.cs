using System;
using System.Collections;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRITEVEX.Core.Serialization
{
    /// <summary>
    /// JSON text to and from trees of Hashtable, ArrayList, string, bool, long, double and null;
    /// Newtonsoft.Json reads and writes the text.
    /// </summary>
    public static class JsonExtensions
    {
        public static string ToJson(this object obj)
        {
            return JsonConvert.SerializeObject(obj, Formatting.None);
        }

        public static object ToObjectFromJson(this string json)
        {
            // Dates stay strings, so the caller's own DateTime rule reads them.
            var settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };
            return ToObject(JsonConvert.DeserializeObject<JToken>(json, settings));
        }

        public static float GetSingle(this IDictionary dic, string key)
        {
            // Invariant culture, so "1.5" reads as 1.5 under any locale. A null value gives 0; a
            // string that is not a number throws.
            return Convert.ToSingle(dic[key], NumberFormatInfo.InvariantInfo);
        }

        static object ToObject(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    var dic = new Hashtable();
                    foreach (var property in (JObject)token)
                    {
                        dic[property.Key] = ToObject(property.Value);
                    }
                    return dic;
                case JTokenType.Array:
                    var list = new ArrayList();
                    foreach (var item in (JArray)token)
                    {
                        list.Add(ToObject(item));
                    }
                    return list;
                case JTokenType.Integer:
                    // Integers past the long range arrive as BigInteger and are returned as their
                    // digit text, e.g. "9223372036854775808", rather than as a rounded number.
                    return ((JValue)token).Value is long ? ((JValue)token).Value : token.ToString(Formatting.None);
                case JTokenType.Float:
                    return (double)token;
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                case JTokenType.Boolean:
                    return (bool)token;
                default:
                    // Strings, and any other token type such as Guid or Uri, are returned as text.
                    return (string)token;
            }
        }
    }
}
