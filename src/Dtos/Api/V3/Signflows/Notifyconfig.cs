/*
 * Holds a sign flow's notification settings, namely the address that messages are pushed to and
 * the message format, as a plain data object.
 */
using System.ComponentModel;

namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    /// <summary>
    /// DefaultValue is metadata only and assigns nothing, so noticeDeveloperUrl starts as null
    /// while noticeType starts as an empty string.
    /// </summary>
    public class Notifyconfig
    {
        /// <summary>
        /// 消息服务url
        /// </summary>
        [DefaultValue("")] public virtual string noticeDeveloperUrl { get; set; }

        /// <summary>
        /// 消息格式:默认数组格式（JSONArray）
        ///
        ///参考文档 https://oss.esign.cn/file/document-290844530366464.html?name=esigncloud_api_doc_web_v3_superPermission_message_push.html
        /// </summary>
        [DefaultValue("")] public virtual string noticeType { get; set; } = "";
    }
}
