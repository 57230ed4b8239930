/*
 * Base shapes for every call: a request pairs an HTTP verb and a relative URL with a data object,
 * and that data turns itself into a query map for GET and PUT signing or a JSON body for POST
 * signing. Responses share code and message, and the generic form adds a typed data payload.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Saas.ESign
{
    public abstract class BaseEsignRequest
    {
        public abstract ESignRequestType HttpType { get; }
        public abstract string Url { get; }
        public virtual IESignRequestData Data { get; }
    }

    public abstract class EsignRequest<T> : BaseEsignRequest where T : IESignRequestData
    {
        /// <summary>
        /// Exposes the typed RequestData through the untyped Data the signer reads; while
        /// RequestData is unset, Data is null.
        /// </summary>
        public override IESignRequestData Data => RequestData;
        public virtual T RequestData { get; set; }
    }

    /// <summary>
    /// 空结构体 由esign实现，可以传一个空结构体，type应该为EmptyReData
    /// </summary>
    public abstract class EsignRequest : EsignRequest<EmptyReData>
    {
    }

    public abstract class ESignRequestData : IESignRequestData
    {
        public virtual IReadOnlyDictionary<string, string> ConvertQuery()
        {
            var keyValues = new Dictionary<string, string>();

            //反射将所有非空的字符串属性写入
            var propertyInfos = GetType().GetProperties();

            foreach (var item in propertyInfos)
            {
                var value = item.GetValue(this);
                // Only properties whose runtime value is a string count, so numbers, bools, lists
                // and nested objects never reach the query, and null or empty strings are dropped.
                // The key is the C# property name, so fileId = "abc" gives fileId=abc.
                if (value != null && value.GetType() == typeof(string))
                {
                    var val = (string)value;
                    if (!string.IsNullOrEmpty(val))
                    {
                        keyValues.Add(item.Name, val);
                    }
                }
            }

            return keyValues;
        }

        public virtual string ConvertBody(JsonSerializerSettings jsonCnf = null)
        {
            // With null settings Json.NET's defaults apply and null or default values are written;
            // the signer passes the options' settings so they are left out.
            return JsonConvert.SerializeObject(this, jsonCnf);
        }
    }

    /// <Descripte>
    /// 将根据每一个Request的分析进行不同的返回结构
    /// </Descripte>
    public abstract class ESignRespones
    {
        public virtual int code { get; set; }
        public virtual string message { get; set; }
    }

    public class ESignRespones<T> : ESignRespones
    {
        public virtual T data { get; set; }
    }
}
