/*
 * Shared constants for building requests: HTTP verb names, the default Accept and content types,
 * the auth-mode value, and the header names that EsignRequestSingleService sets on each signed
 * request.
 */
namespace Saas.ESign
{
    public static class ESignEvn
    {
        public const string POST = "POST";
        public const string GET = "GET";
        public const string PUT = "PUT";
        public const string DELETE = "DELETE";

        /// <summary>
        /// Accept_default and ContentType_default hold the same text as SignatureUtils.Accept and
        /// SignatureUtils.ContentType; the sent headers and the signed string stay consistent only
        /// while both pairs match.
        /// </summary>
        public const string Accept_default = "*/*";
        public const string ContentType_default = "application/json; charset=utf-8";
        public const string FileContentType_default = "application/octet-stream";

        /// <summary>
        /// Value of the X-Tsign-Open-Auth-Mode header on every request that
        /// EsignRequestSingleService builds.
        /// </summary>
        public const string Signature = "Signature";
        /// <summary>
        /// 字符串拆分分隔符，常用于关键字查询定位
        /// </summary>
        public const string KeywordSplit = ",";





        /// <summary>
        /// 用户在e签宝的应用ID
        /// </summary>
        public const string X_Tsign_Open_App_Id = "X-Tsign-Open-App-Id";
        /// <summary>
        /// 时间戳，毫秒
        /// </summary>
        public const string X_Tsign_Open_Ca_Timestamp = "X-Tsign-Open-Ca-Timestamp";
        /// <summary>
        /// 签名值
        /// </summary>
        public const string XTsign_Open_Ca_Signature = "X-Tsign-Open-Ca-Signature";
        public const string Content_Type = "Content-Type";
        public const string Accept = "Accept";
        public const string X_Tsign_Open_Auth_Mode = "X-Tsign-Open-Auth-Mode";
        /// <summary>
        /// 消息体md5
        /// </summary>
        public const string Content_MD5 = "Content-MD5";

    }
}
