using Microsoft.Extensions.Primitives;
using System.Collections.Generic;

namespace Saas.ESign.Signature
{
    /// <summary>
    /// Signs outgoing requests and checks incoming ones.
    /// </summary>
    public interface ISignatureEncSingleService
    {
        /// <summary>
        /// e签宝请求验证
        /// </summary>
        /// <returns></returns>
        bool EsignAuthenticate(IDictionary<string, StringValues> headers, string data);

        /// <summary>
        /// e签宝请求签名
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        SignatureEnc Signature<T>(T request) where T : BaseEsignRequest;
    }
}
