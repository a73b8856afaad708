/*
 * Wraps Json.NET's JsonConvert so that null or empty input and any parse or serialization failure
 * yield null, default(T) or an empty string instead of an exception.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;

namespace BRADARA.Common.Libs
{
    /// <summary>
    /// JSON 辅助类
    /// </summary>
    public class JsonConvertExt
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object DeserializeObject(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            else
            {
                try
                {
                    // Without a target type Json.NET returns its untyped form, such as a JObject
                    // for a JSON object.
                    return JsonConvert.DeserializeObject(value);
                }
                catch
                {
                    return null;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DeserializeObject<T>(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                // For value types a failure cannot be told apart from real data, e.g.
                // DeserializeObject<int>("abc") and DeserializeObject<int>("0") both return 0.
                return default(T);
            }
            else
            {
                try
                {
                    return JsonConvert.DeserializeObject<T>(value);
                }
                catch
                {
                    return default(T);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SerializeObject(object value)
        {
            if (value == null)
            {
                // A null value yields an empty string rather than the JSON text null, which the
                // deserializers above map back to null or default(T).
                return string.Empty;
            }
            else
            {
                try
                {
                    return JsonConvert.SerializeObject(value);
                }
                catch
                {
                    return string.Empty;
                }
            }
        }


    }
}
