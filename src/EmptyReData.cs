/*
 * Request data for calls that take no parameters: it yields an empty JSON body and an empty query
 * map instead of serializing or reflecting over its own properties.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Saas.ESign
{
    /// <summary>
    /// 用于不需要传参为空的时候
    /// </summary>
    public class EmptyReData : ESignRequestData
    {
        public override string ConvertBody(JsonSerializerSettings jsonCnf = null)
        {
            return "";
        }

        public override IReadOnlyDictionary<string, string> ConvertQuery()
        {
            return new Dictionary<string, string>();
        }
    }
}
