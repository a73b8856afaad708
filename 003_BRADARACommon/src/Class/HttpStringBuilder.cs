/*
 * Collects request parameters in a string-keyed dictionary. They can come from a JObject's
 * entries, an object's readable non-null properties, or chained Append calls. On output the
 * builder adds the system parameters apiver and ts, then a sign value. Sign is an MD5 over the
 * sorted key=value pairs. The builder returns either a URL-encoded query string or a JSON object.
 * Each output method adds "sign" with Dictionary.Add, so only one output call can be made per
 * builder.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using BRADARA.Common.Libs;
using BRADARA.Common.Models;

namespace BRADARA.Common.Class
{

    public class HttpStringBuilder
    {
        public Dictionary<string, object> Dictionary { get { return _dictionary; } }
        private bool needUserToken = true;
        private bool useRequestModel = false;
        private Dictionary<string, object> _dictionary;
        private BaseRequestModel _requestModel = null;
        public HttpStringBuilder(bool needUserToken = true)
        {
            _dictionary = new Dictionary<string, object>();
            this.needUserToken = needUserToken;
        }
        /// <summary>
        /// Keys are stored lower-cased and values are stored as their JSON text, through
        /// JToken.ToString.
        /// </summary>
        public HttpStringBuilder(JObject jobj) : this()
        {
            if (jobj != null)
            {
                if (_dictionary == null)
                    _dictionary = new Dictionary<string, object>();
                foreach (var t in jobj)
                {
                    if (!_dictionary.ContainsKey(t.Key.ToLower()))
                        _dictionary.Add(t.Key.ToLower(), t.Value.ToString());
                }
            }
        }
        /// <summary>
        /// Public properties are read by reflection. Null values are skipped, so they take no part
        /// in the sign or the output, and names are stored lower-cased. This constructor does not
        /// chain to this(), so with a null postObject the dictionary is never created.
        /// </summary>
        public HttpStringBuilder(object postObject)
        {
            if (postObject == null) return;
            PropertyInfo[] temp = postObject.GetType().GetProperties();
            if (_dictionary == null)
                _dictionary = new Dictionary<string, object>();
            foreach (PropertyInfo p in temp)
            {
                if (!_dictionary.ContainsKey(p.Name.ToLower()))
                {
                    if (p.CanRead)
                    {
                        object o = p.GetValue(postObject, null);
                        if (o != null)
                        {
                            _dictionary.Add(p.Name.ToLower(), o);
                        }
                    }
                }
            }
        }
        public HttpStringBuilder Append(string key, object value)
        {
            // The key is stored as given, without lower-casing. Dictionary.Add throws
            // ArgumentException if the key is already present.
            _dictionary.Add(key, value);
            return this;
        }

        /// <summary>
        /// 添加系统参数
        /// </summary>
        private void AppendSystemParams()
        {
            // Caller-supplied apiver or ts values take precedence, because the defaults are added
            // only when the key is missing.
            if (!_dictionary.ContainsKey("apiver")) _dictionary.Add("apiver", 104);
            if (!_dictionary.ContainsKey("ts")) _dictionary.Add("ts", DateTimeUtils.ConvertDateTimeInt(DateTime.Now));
        }

        /// <summary>
        /// 根据参数获取签名
        /// </summary>
        private string GetSignString()
        {
            StringBuilder sb = new StringBuilder();
            List<string> tempKeys = new List<string>();
            foreach (string key in _dictionary.Keys)
            {
                tempKeys.Add(key);
            }
            // Keys are sorted with the default string comparer, so the sign does not depend on
            // insertion order.
            tempKeys.Sort();
            // sign and fs are left out of the signed text, which lets "sign" be hashed before it
            // is inserted.
            List<string> ignoreSignParams = new List<string> { "sign", "fs" };
            foreach (string key in tempKeys)
            {
                if (ignoreSignParams.Contains(key))
                {
                    continue;
                }
                if (!_dictionary.ContainsKey(key) || _dictionary[key] == null)
                {
                    continue;
                }
                // Values longer than 200 characters are excluded from the signature but still
                // appear in the output.
                if (_dictionary[key].ToString().Length > 200)
                {
                    continue;
                }
                // Pairs are joined with no separator. For example, a=1 and b=x give "a=1b=x" (plus
                // apiver and ts), and that text is passed to Get32MD5.
                sb.AppendFormat("{0}={1}", key, _dictionary[key]);
            }
            return SecurityUtils.Get32MD5(sb.ToString());
        }
        /// <summary>
        /// 获取拼装好的查询字符串
        /// </summary>
        /// <returns></returns>
        public string GetQueryString()
        {
            if (useRequestModel)
            {
                return string.Empty;
            }
            AppendSystemParams();
            // The sign must be computed after AppendSystemParams so that apiver and ts are
            // covered. A second call fails here because "sign" already exists.
            _dictionary.Add("sign", GetSignString());
            StringBuilder sb = new StringBuilder();
            // Null values are left out, as they are from the sign.
            foreach (var item in _dictionary.Where(d => d.Value != null))
            {
                // Only values are URL-encoded; keys are written raw, in the dictionary's own order
                // rather than sorted.
                sb.AppendFormat("&{0}={1}", item.Key, HttpUtility.UrlEncode(item.Value.ToString()));
            }
            // This drops the leading '&' of the first pair. The dictionary is never empty here,
            // since apiver, ts and sign were just added.
            sb.Remove(0, 1);
            return sb.ToString();
        }

        /// <summary>
        /// 获取拼装好的JSON字符串
        /// </summary>
        /// <returns></returns>
        public string GetJsonString()
        {
            if (useRequestModel)
            {
                // In request-model mode the stored model is serialized as is, with no system
                // parameters and no sign.
                return JsonConvertExt.SerializeObject(_requestModel);
            }
            AppendSystemParams();
            _dictionary.Add("sign", GetSignString());
            return JsonConvertExt.SerializeObject(_dictionary);
        }
    }
}
