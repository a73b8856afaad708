/*
 * Event-data types for finished asynchronous requests, each built on AsyncCompletedEventArgs so
 * the exception, cancellation flag and user token travel with the result. One carries an
 * HttpResponseModel, and the generic ones carry any BaseResponseModel subtype, split into general,
 * success and error variants. Their constructors are internal, so only this assembly creates them,
 * and reading Model rethrows the stored outcome instead of returning the model.
 */
using System;
using System.ComponentModel;
using BRADARA.Common.Models;
namespace BRADARA.Common.Class
{
    /// <summary>
    /// 异步请求完成事件参数辅助类
    /// </summary>
    public class AsyncRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        HttpResponseModel httpResponseModel;

        /// <summary>
        /// 初始化异步请求完成事件参数辅助类的新实例
        /// </summary>
        internal AsyncRequestCompletedEventArgs(HttpResponseModel httpResponseModel, Exception exception,
            bool cancelled, Object userToken)
            : base(exception, cancelled, userToken)
        {
            this.httpResponseModel = httpResponseModel;
        }

        /// <summary>
        /// HTTP响应模型
        /// </summary>
        public HttpResponseModel HttpResponseModel
        {
            get
            {
                // RaiseExceptionIfNecessary throws a TargetInvocationException wrapping Error when
                // one was stored, or an InvalidOperationException when Cancelled is true, so
                // handlers must check Error and Cancelled before reading this.
                RaiseExceptionIfNecessary();
                return httpResponseModel;
            }
        }
    }

    /// <summary>
    /// 异步请求完成成功失败事件参数辅助类
    /// </summary>
    public class AsyncRequestCompletedEventArgs<ResponseModelType> : AsyncCompletedEventArgs where ResponseModelType : BaseResponseModel, new()
    {
        ResponseModelType model;

        /// <summary>
        /// 初始化异步请求完成成功失败事件参数辅助类的新实例
        /// </summary>
        internal AsyncRequestCompletedEventArgs(ResponseModelType model, Exception exception, bool cancelled, Object userToken)
            : base(exception, cancelled, userToken)
        {
            this.model = model;
            // Result holds the same model as Model but has no guard, so it can be read, or
            // replaced, even after a failure or cancellation.
            this.Result = model;
        }

        /// <summary>
        /// ResponseModelType
        /// </summary>
        public ResponseModelType Model
        {
            get
            {
                RaiseExceptionIfNecessary();
                return model;
            }
        }
        public ResponseModelType Result { get; set; }
    }

    /// <summary>
    /// 异步请求完成成功事件参数辅助类
    /// </summary>
    public class AsyncRequestSuccessEventArgs<ResponseModelType> : AsyncCompletedEventArgs where ResponseModelType : BaseResponseModel, new()
    {
        ResponseModelType model;

        /// <summary>
        /// 初始化异步请求完成成功事件参数辅助类的新实例
        /// </summary>
        internal AsyncRequestSuccessEventArgs(ResponseModelType model, Exception exception,
            bool cancelled, Object userToken)
            : base(exception, cancelled, userToken)
        {
            this.model = model;
        }

        /// <summary>
        /// ResponseModelType
        /// </summary>
        public ResponseModelType Model
        {
            get
            {
                // Same guard as above: the model comes back only when neither Error nor Cancelled
                // is set.
                RaiseExceptionIfNecessary();
                return model;
            }
        }
    }

    /// <summary>
    /// 异步请求完成失败事件参数辅助类
    /// </summary>
    public class AsyncRequestErrorEventArgs<ResponseModelType> : AsyncCompletedEventArgs where ResponseModelType : BaseResponseModel, new()
    {
        ResponseModelType model;

        /// <summary>
        /// 初始化异步请求完成失败事件参数辅助类的新实例
        /// </summary>
        internal AsyncRequestErrorEventArgs(ResponseModelType model, Exception exception, bool cancelled, Object userToken)
            : base(exception, cancelled, userToken)
        {
            this.model = model;
        }

        /// <summary>
        /// ResponseModelType
        /// </summary>
        public ResponseModelType Model
        {
            get
            {
                // The error variant is guarded too, so when Error is set, reading Model throws
                // rather than returning the model.
                RaiseExceptionIfNecessary();
                return model;
            }
        }
    }
}
