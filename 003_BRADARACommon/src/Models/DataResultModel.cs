/*
 * Adds a typed payload, read from the JSON "data" member, to the common reply fields of
 * BaseResponseModel.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace BRADARA.Common.Models
{
    /// <summary>
    /// 可使用的返回模型
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DataResultModel<T> : BaseResponseModel
    {
        /// <summary>
        /// For reference types, data stays null when a reply has no "data" member.
        /// </summary>
        private T data;

        [JsonProperty("data")]
        public T Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return data; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { data = value; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataResultModel()
        {
            // Runs after the BaseResponseModel constructor has already made the same call.
            RuntimeSupport.RuntimeInitializer.Initialize();
        }
    }
}
