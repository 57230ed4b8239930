/*
 * Signs outgoing requests and checks incoming notifications, reading the app id and key from the
 * shared options on each access so later changes to the options are picked up. Signature
 * dispatches on the request's verb: GET and PUT sign the path plus a query built from the data's
 * string properties, while POST signs the URL with an MD5 of the JSON body serialized with the
 * options' settings. EsignAuthenticate needs all three notification headers and matches the app id
 * exactly and the HMAC signature regardless of case.
 */
using Abp.Dependency;
using Microsoft.Extensions.Primitives;
using Saas.ESign.Auth;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Saas.ESign.Signature
{
    /// <summary>
    /// 签名服务构建器
    /// </summary>
    public class SignatureEncSingleService : ISignatureEncSingleService, ISingletonDependency
    {
        protected readonly SaasESignOptions _saasESignOptions;
        public string AppId => _saasESignOptions.APPID;
        public string AppKey => _saasESignOptions.APPKEY;

        /// <summary>
        /// 生成验签需要的数据
        /// </summary>
        /// <param name="saasESignOptions">eSign 配置</param>
        public SignatureEncSingleService(SaasESignOptions saasESignOptions)
        {
            _saasESignOptions = saasESignOptions;
        }

        /// <summary>
        /// 鉴权，eSign接口通知验签: the app id, and X-Tsign-Open-SIGNATURE, the hex HMAC-SHA256 of
        /// X-Tsign-Open-TIMESTAMP followed by data, keyed with the app key
        /// </summary>
        /// <param name="headers"></param>
        /// <param name="data">the notification's query values, sorted by name, then its body</param>
        /// <returns></returns>
        public virtual bool EsignAuthenticate(IDictionary<string, StringValues> headers, string data)
        {
            // If any of the three headers is absent, authentication fails at once.
            if (headers.TryGetValue("X-Tsign-Open-App-Id", out StringValues appid)
                && headers.TryGetValue("X-Tsign-Open-SIGNATURE", out StringValues signature)
                && headers.TryGetValue("X-Tsign-Open-TIMESTAMP", out StringValues timestamp))
            {
                // The timestamp is prefixed to data before hashing, so a timestamp of
                // 1621242435460 and data a=1{...} hash 1621242435460a=1{...}; the hex comparison
                // ignores case, while the app id must match exactly.
                return AppId.Equals(appid.FirstOrDefault())
                    && SignatureUtils.GetSignature(timestamp.FirstOrDefault() + data, AppKey).Equals(signature.FirstOrDefault(), StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                return false;
            }
        }

        public SignatureEnc Signature<T>(T request) where T : BaseEsignRequest
        {
            switch (request.HttpType)
            {
                case ESignRequestType.POST:
                    return BuildPostSignatureEnc(request);

                case ESignRequestType.GET:
                    return BuildGetSignatureEnc(request);

                case ESignRequestType.PUT:
                    return BuildPutSignatureEnc(request);

                // Any verb other than POST, GET and PUT is signed the same way as GET.
                default:
                    return BuildGetSignatureEnc(request);
            }
        }

        protected virtual SignatureEnc BuildPutSignatureEnc<T>(T request) where T : BaseEsignRequest
        {
            // A null Data falls back to an empty query, so the signed URL is just request.Url.
            var query = request.Data?.ConvertQuery() ?? new Dictionary<string, string>();
            var sortUrl = SignatureUtils.SignatureQueryUrl(request.Url, query);
            var signatureStr = SignatureUtils.SignatureStr("PUT", "", sortUrl, "", "");
            var md5 = SignatureUtils.SignatureBase64(signatureStr, AppKey);
            return new SignatureEnc(AppId, sortUrl, signatureStr, md5, "");
        }

        protected virtual SignatureEnc BuildGetSignatureEnc<T>(T request) where T : BaseEsignRequest
        {
            var query = request.Data?.ConvertQuery() ?? new Dictionary<string, string>();
            var sortUrl = SignatureUtils.SignatureQueryUrl(request.Url, query);
            var signatureStr = SignatureUtils.SignatureStr("GET", "", sortUrl, "", "");
            var md5 = SignatureUtils.SignatureBase64(signatureStr, AppKey);
            return new SignatureEnc(AppId, sortUrl, signatureStr, md5, "");
        }

        protected virtual SignatureEnc BuildPostSignatureEnc<T>(T request) where T : BaseEsignRequest
        {
            // Data must be set here, since unlike GET and PUT there is no null fallback; the same
            // serializer settings must produce the body that is sent, or the MD5 will not match
            // it.
            var body = SignatureUtils.JsonConvertToMD5(request.Data.ConvertBody(_saasESignOptions.JsonSerializerCnf));
            var signatureStr = SignatureUtils.SignatureStr("POST", body, request.Url, "", "");
            var md5 = SignatureUtils.SignatureBase64(signatureStr, AppKey);
            return new SignatureEnc(AppId, request.Url, signatureStr, md5, body);
        }
    }
}
