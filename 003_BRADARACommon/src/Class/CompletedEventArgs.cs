/*
 * Carries a typed response model, an error flag and an optional exception as event data for
 * finished requests.
 */
using System;
using System.Web;
using BRADARA.Common.Models;
namespace BRADARA.Common.Class
{
    /// <summary>
    /// CompletedEventArgs<T>
    /// </summary>
    public class CompletedEventArgs<T> : EventArgs where T : BaseResponseModel, new()
    {
        public CompletedEventArgs(T t, bool haveError, Exception error = null)
        {
            Result = t;
            // A null model is replaced by a fresh T, which is why T needs new(), so Result is
            // never null right after construction.
            if (t == null) Result = new T();
            ErrorOccur = haveError;
            Error = error;
        }

        /// <summary>
        /// 是否有错误信息
        /// </summary>
        public bool? ErrorOccur { get; set; }

        /// <summary>
        /// 错误明细
        /// </summary>
        public Exception Error { get; set; }

        /// <summary>
        /// 结果集合
        /// </summary>
        public T Result { get; set; }
    }
}
