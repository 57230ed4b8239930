/*
 * Requests a v3 upload URL. This works like the v1 GetUploadUrl call, but with separate PDF and
 * HTML conversion flags, and the response names its URL fileUploadUrl. The returned fileId
 * identifies the file once the upload to that URL has finished.
 */
namespace Saas.ESign.Dtos.V3.Files
{
    public class GetFileUploadUrl : EsignRequest<GetFileUploadUrlData>
    {
        public override ESignRequestType HttpType => ESignRequestType.POST;

        public override string Url => "/v3/files/file-upload-url";
    }

    /// <summary>
    /// contentType is pre-set to "application/octet-stream", and both conversion flags default to
    /// false, so no conversion is requested unless one is set.
    /// </summary>
    public class GetFileUploadUrlData: ESignRequestData
    {
        /// <summary>
        /// 文件MD5(用于文件完整性校验)
        /// </summary>
        public virtual string contentMd5 { get; set; }

        /// <summary>
        /// 文件名，携带文件类型后缀，后缀目前仅支持.pdf、doc、docx、jpg、png、html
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
        /// 是否转pdf，未开启云管家（https://open.esign.cn/doc/opendoc/service_product8/ep3059）此参数传递无相关特殊处理；1.支持doc、docx、jpg、png格式文件转换
        /// 2.文件转换成功后，回调地址（flowConfigInfo.notifyUrl）收到回调，
        /// 回调中携带的“fileId”为成功转换的文件ID
        /// </summary>
        public virtual bool convertToPDF { get; set; }

        /// <summary>
        /// 是否开启转html能力功能：1.支持转html docx文件
        /// 2.文件转换成功后，回调地址（flowConfigInfo.notifyUrl）收到回调，
        /// 回调中携带的“fileId”为成功转换的文件ID
        /// </summary>
        public virtual bool convertToHTML { get; set; }


    }


    public class GetFileUploadUrlRespones : ESignRespones<GetFileUploadUrlResponesData>
    {
    }

    /// <summary>
    /// fileUploadUrl and fileId come back together: the URL receives the bytes, and the id is what
    /// other calls use to refer to the file afterwards.
    /// </summary>
    public class GetFileUploadUrlResponesData
    {
        /// <summary>
        /// 文件上传URL，参照OSS文档介绍，根据返回的URL直接进行文件上传：https://help.aliyun.com/zh/oss/developer-reference/upload-objects-by-using-presigned-urls。
        /// </summary>
        public virtual string fileUploadUrl { get; set; }

        /// <summary>
        /// 文件ID，文件上传完成后想要整合到某文件流程使用时可以调用“添加文档到流程”接口、创建电子发票流程接口进行关联
        /// </summary>
        public virtual string fileId { get; set; }
    }
}
