/*
 * Helpers that build the pieces of a signed request: the newline-joined string to sign, a URL with
 * its query sorted by key, Base64 MD5 digests of a JSON body or a stream, and HMAC-SHA256
 * signatures as Base64 or hex. SignatureStr writes the Accept and Content-Type constants below
 * into the string to sign, so the request that is actually sent has to use the same text for the
 * signature to match. The methods keep no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Saas.ESign.Auth
{
    public static class SignatureUtils
    {
        // 计算签名使用的换行符
        public const string Tie = "\n";
        // Accept Header
        public const string Accept = "*/*";
        // json Content-Type Header
        public const string ContentType = "application/json; charset=utf-8";
        // 文件 Content-Type Header
        public const string FileContentType = "application/octet-stream";
        // url连接使用的符号
        public const string ArgSplit = "?";
        // url连接使用的字符
        public const string QuerySplit = "&";
        // url连接使用的字符
        public const string QueryEqual = "=";

        /// <summary>
        /// 获取需要签名的Url
        /// </summary>
        /// <param name="method">请求方法GET\POST\PUT</param>
        /// <param name="contentMd5">请求主体消息内容的MD5值</param>
        /// <param name="url">请求地址</param>
        /// <param name="date">请求时间戳</param>
        /// <param name="headers">依次排布,拼接而成的部分X-Tsign-Open-开启的header</param>
        /// <returns></returns>
        public static string SignatureStr(string method, string contentMd5, string url, string date = "", string headers = "")
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(method).Append(Tie);
            stringBuilder.Append(Accept).Append(Tie);
            stringBuilder.Append(contentMd5).Append(Tie);
            stringBuilder.Append(ContentType).Append(Tie);
            // An empty date still adds its own empty line, while headers is left out entirely when
            // empty.
            stringBuilder.Append(date).Append(Tie);

            if (!string.IsNullOrEmpty(headers))
            {
                stringBuilder.Append(headers).Append(Tie);
            }

            // The url ends the string with no trailing separator.
            stringBuilder.Append(url);

            return stringBuilder.ToString();
        }

        /// <summary>
        /// 获取Url
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="querys">querys</param>
        /// <returns></returns>
        public static string SignatureQueryUrl(string url, IReadOnlyDictionary<string, string> querys)
        {
            StringBuilder sbUrl = new StringBuilder(url);
            // With no query entries the url comes back unchanged, with no "?" added.
            if (querys.Count > 0)
            {
                sbUrl.Append(ArgSplit);

                // Keys are sorted with the default string comparer, and neither keys nor values
                // are URL-encoded; for "/v3/a" with b=2 and a=1 this yields "/v3/a?a=1&b=2".
                foreach (KeyValuePair<string, string> item in querys.OrderBy(x => x.Key))
                {
                    sbUrl.Append(item.Key);
                    sbUrl.Append(QueryEqual);
                    sbUrl.Append(item.Value);
                    sbUrl.Append(QuerySplit);
                }
                // Drops the "&" left after the last pair; the Count check above guarantees that at
                // least one pair was appended.
                sbUrl.Remove(sbUrl.Length - 1, 1);
            }
            return sbUrl.ToString();
        }

        /// <summary>
        /// 将传入的byte[]型MD5值转化为字符串作为http的请求头，用于Http标准中的Content-MD5，保障消息内容的完整性
        /// </summary>
        /// <param name="json">json</param>
        /// <returns></returns>
        public static string JsonConvertToMD5(string json)
        {
            // The 16-byte digest of the UTF-8 bytes becomes a 24-character Base64 string, the form
            // a Content-MD5 header carries.
            var md5 = MD5.Create();
            var hashResult = md5.ComputeHash(Encoding.UTF8.GetBytes(json));

            return Convert.ToBase64String(hashResult);
        }

        public static string SignatureBase64(string message, string secret)
        {
            // The secret's UTF-8 bytes are the HMAC key; the 32-byte result encodes to 44 Base64
            // characters.
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(message)));
            }
        }

        /// <summary>
        /// 计算文件流MD5的值
        /// </summary>
        /// <param name="fileStream"></param>
        /// <returns></returns>
        public static string EsignFileStreamMD5(Stream fileStream)
        {
            // The caller's position is saved because hashing reads from offset 0 to the end;
            // restoring it afterwards leaves the stream where it was. The stream must be seekable
            // for these Position assignments.
            var fileStreamPosition = fileStream.Position;

            fileStream.Position = 0;
            var md5 = MD5.Create();
            var hashResult = md5.ComputeHash(fileStream);
            fileStream.Position = fileStreamPosition;
            return Convert.ToBase64String(hashResult);
        }

        /// <summary>
        /// 获取签名数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="secret"></param>
        /// <returns></returns>
        public static string GetSignature(string data, string secret)
        {
            // This is the same HMAC-SHA256 as SignatureBase64, but the 32 bytes are written as
            // uppercase hex, giving 64 characters; a byte 0x0a, for example, becomes "0A".
            var keyByte = Encoding.UTF8.GetBytes(secret);
            var messageBytes = Encoding.UTF8.GetBytes(data);

            using (var hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);

                StringBuilder retVal = new StringBuilder();
                foreach (byte x in hashmessage)
                {
                    retVal.Append(x.ToString("X2"));
                }
                return retVal.ToString();
            }
        }
    }
}
