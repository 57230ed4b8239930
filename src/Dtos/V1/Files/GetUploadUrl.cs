/*
 * Requests an upload URL. The POST body gives the file's MD5, name, content type, size and a
 * PDF-conversion flag, and the response returns an uploadUrl plus the fileId the file will have.
 * UploadFileDto groups the target URI, content stream and MD5 for the upload step itself, and
 * UploadFileResultDto holds that step's error code and message.
 */
using System;
using System.IO;

namespace Saas.ESign.Dtos.V1.Files
{
    public class GetUploadUrl : EsignRequest<GetUploadUrlData>
    {
        public override ESignRequestType HttpType => ESignRequestType.POST;

        public override string Url => "/v1/files/getUploadUrl";
    }

    /// <summary>
    /// contentType starts as "application/octet-stream", so callers who never set it send that
    /// value rather than null. fileSize's stated ceiling of 20971520 bytes is 20 × 1024 × 1024,
    /// that is 20 MiB.
    /// </summary>
    public class GetUploadUrlData: ESignRequestData
    {
        /// <summary>
        /// 上传文件的MD5(用于文件完整性校验)
        /// </summary>
        public virtual string contentMd5 { get; set; }

        /// <summary>
        /// 文件名，携带文件类型后缀，后缀目前支持jpg,png,pdf,doc,docx,html
        /// </summary>
        public virtual string fileName { get; set; }

        /// <summary>
        /// 文件ContentType元数据（非必填），不传使用application/octet-stream默认值。
        /// </summary>
        public virtual string contentType { get; set; } = "application/octet-stream";

        /// <summary>
        /// 文件大小，单位byte，具体验证规则为：不能为空、能正常格式化数字、最小长度1,最大长度20971520byte。
        /// </summary>
        public virtual long fileSize { get; set; }

        /// <summary>
        /// 转换pdf配置项
        /// </summary>
        public virtual bool convert2Pdf { get; set; }
    }


    public class GetUploadUrlRespones : ESignRespones<GetUploadUrlResponesData>
    {

    }


    public class GetUploadUrlResponesData{
        /// <summary>
        /// 文件上传URL，文件上传URL有260分钟有效期，超过时间上传失败。参照OSS文档介绍，根据返回的URL直接进行文件上传：https://help.aliyun.com/document_detail/39920.html
        /// </summary>
        public virtual string uploadUrl { get; set; }
        /// <summary>
        /// 文件Id，文件上传完成后想要整合到某文件流程使用时可以调用“批量上传文件上传状态查询”接口、“添加文档到流程”接口、创建电子发票流程接口进行关联
        /// </summary>
        public virtual string fileId { get; set; }
    }


    /// <summary>
    /// Carries the bytes to upload as a Stream alongside the URI and MD5; this type does not open,
    /// read or dispose the stream.
    /// </summary>
    public class UploadFileDto
    {
        /// <summary>
        /// 上传文件的URI
        /// </summary>
        public virtual string Uri { get; set; }

        /// <summary>
        /// 文件内容
        /// </summary>
        public virtual Stream Content { get; set; }

        /// <summary>
        /// 文件的MD5
        /// </summary>
        public virtual string ContentMD5 { get; set; }
    }

    /// <summary>
    /// errCode is a plain int, so a result that never had it set reads as 0.
    /// </summary>
    public class UploadFileResultDto
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public virtual int errCode { get; set; }

        /// <summary>
        /// 消息描述
        /// </summary>
        public virtual string msg { get; set; }
    }
}
