/*
 * Defines the HTTP verbs a request can declare, and the contract for turning request data into a
 * JSON body or a read-only query map.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Saas.ESign
{
    public enum ESignRequestType
    {
        /// <summary>
        /// The explicit values keep 0 as GET, which is also the value HttpRequestAsync falls back
        /// to for anything else.
        /// </summary>
        GET = 0,
        POST = 1,
        PUT = 2
    }

    public interface IESignRequestData
    {
        /// <summary>
        /// 请求Body转换
        /// </summary>
        /// <returns></returns>
        string ConvertBody(JsonSerializerSettings jsonCnf = null);

        /// <summary>
        /// 请求Query转换
        /// </summary>
        IReadOnlyDictionary<string, string> ConvertQuery();
    }
}
