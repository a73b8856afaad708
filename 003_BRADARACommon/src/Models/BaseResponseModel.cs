/*
 * Holds the common fields of a web service reply: a code, a message, a message type and a
 * single_object string. Json.NET attributes on the properties set their JSON names.
 */
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace BRADARA.Common.Models
{
    [Serializable]
    public class BaseResponseModel
    {
        /// <summary>
        /// [NonSerialized] keeps these fields out of field-based formatters, while the JSON mapping
        /// goes through the properties.
        /// </summary>
        [NonSerialized]
        private string code;

        [NonSerialized]
        private string msg;

        [NonSerialized]
        private string msgType;

        /// <summary>
        /// This field is public, so callers can read or write it directly as well as through
        /// SingleObject. Both routes reach the same value.
        /// </summary>
        [NonSerialized]
        public string _SingleObject;

        /// <summary>
        /// Code is a string, so reply codes are compared as text, not as numbers.
        /// </summary>
        [JsonProperty("code")]
        public string Code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return code; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { code = value; }
        }

        [JsonProperty("msg")]
        public string Msg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return msg; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { msg = value; }
        }

        /// <summary>
        /// With no JsonProperty attribute, Json.NET uses the property name MsgType itself.
        /// </summary>
        public string MsgType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return msgType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { msgType = value; }
        }

        [JsonProperty("single_object")]
        public string SingleObject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _SingleObject; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _SingleObject = value; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseResponseModel()
        {
            // Every model constructor in this library starts with this call.
            RuntimeSupport.RuntimeInitializer.Initialize();
        }
    }
}
