/*
 * Immutable result of signing one request: the app id, the URL as signed, the string to sign, the
 * keyed signature and the body MD5, which is empty for GET and PUT.
 */
using Microsoft.Extensions.Primitives;
using Saas.ESign.Auth;

namespace Saas.ESign.Signature
{
    public class SignatureEnc
    {
        /// <summary>
        /// The argument order puts signatureStr before signatureMD5, unlike the property order, so
        /// arguments must be passed by position with care.
        /// </summary>
        public SignatureEnc(string appId, string sortUrl, string signatureStr, string signatureMD5, string contentMD5)
        {
            APPID = appId;
            SortUrl = sortUrl;
            SignatureMD5 = signatureMD5;
            SignatureStr = signatureStr;
            ContentMD5 = contentMD5;
        }

        public virtual string APPID { get; }
        public virtual string SortUrl { get; }
        public virtual string SignatureMD5 { get; }
        public virtual string SignatureStr { get; }
        public virtual string ContentMD5 { get; }
    }
}
