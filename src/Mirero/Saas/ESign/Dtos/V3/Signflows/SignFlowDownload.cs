using Mirero.Saas.ESign.Dtos.V3.Signflows;
using Saas.ESign;
using System.Collections.Generic;

namespace Mirero.Saas.ESign.Dtos.V3.Signflows
{
    /// <参考>
    /// 域名地址:https://smlopenapi.esign.cn/doc/v3/Envelopes/EnvelopeFileDownloadRequest.html
    /// </参考>
    public class SignFlowDownload : EsignRequest
    {
        /// <summary>
        /// Derives from the non-generic EsignRequest and never sets RequestData. Data is then null,
        /// and the GET signing path falls back to an empty query.
        /// </summary>
        public override ESignRequestType HttpType => ESignRequestType.GET;

        /// <summary>
        /// SignFlowId is substituted into the path only. It is not a query parameter and is covered
        /// by the signature solely as part of the URL.
        /// </summary>
        public override string Url => $"/v3/sign-flow/{SignFlowId}/file-download-url";

        /// <signFlowId>
        /// 可选, 签署流程ID
        ///
        /// Path
        ///
        /// [1,50]
        ///
        /// 32位字符串(字母+数字组合)
        /// </signFlowId>
        public virtual string SignFlowId { get; set; }
    }

    /// <通用响应数据>
    /// 成功 "{\"requestId\":\"e6072f686a284c8495f372c9ecfd757f\",\"code\":0,\"message\":\"\",\"data\":{\"files\":[{\"fileId\":\"fd3a2f45ecfa4d7e8a2c012219b15868\",\"fileName\":\"properties.xls\",\"downloadUrl\":\"https://smlfilesg.esign.cn?**\"}]}}"
    ///
    /// 失败:{"requestId":"a8226fa35b7d47c9b1deb7b804f4af02","code":100001,"message":"HttpMessageNotReadableException","data":null}
    /// </通用响应数据>
    /// <message>message</message>
    public class SignFlowDownloadRespones : ESignRespones<SignFlowDownloadResponesData>
    {
    }

    /// <summary>
    /// 明细
    /// </summary>
    public class SignFlowDownloadResponesData
    {
        /// <返回数据>
        ///
        /// </返回数据>
        /// <files>文件数组</files>
        public virtual List<Files> files { get; set; }

        /// <文件数组>
        ///
        /// </文件数组>
        /// <attachments>附件文件数组</attachments>
        public virtual List<Attachments> attachments { get; set; }
    }

    /// <summary>
    /// Files and Attachments carry the same three string fields as separate types, so a change to
    /// one is not reflected in the other.
    /// </summary>
    public class Files
    {
        /// <返回参数>
        ///
        /// </返回参数>
        /// <fileId>fileId (string, optional): 文档ID </fileId>
        public string fileId { get; set; }

        /// <文件名>
        ///
        /// </文件名>
        /// <fileName>fileName (string, optional): 文件名 </fileName>
        public string fileName { get; set; }

        /// <downloadUrl>
        /// downloadUrl (string, optional): 文件下载地址
        /// </downloadUrl>
        public string downloadUrl { get; set; }
    }

    public class Attachments
    {
        /// <返回参数>
        ///
        /// </返回参数>
        /// <fileId>fileId (string, optional): 文档ID </fileId>
        public string fileId { get; set; }

        /// <文件名>
        ///
        /// </文件名>
        /// <fileName>fileName (string, optional): 文件名 </fileName>
        public string fileName { get; set; }

        /// <downloadUrl>
        /// downloadUrl (string, optional): 文件下载地址
        /// </downloadUrl>
        public string downloadUrl { get; set; }
    }
}
