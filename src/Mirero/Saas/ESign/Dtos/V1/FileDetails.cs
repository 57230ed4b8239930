using Saas.ESign;

namespace Mirero.Saas.ESign.Dtos.V1
{
    /// <summary>
    /// fileId is a property of the request, not of its data, so it reaches the server only through
    /// the URL path. The EmptyReData adds nothing to the query.
    /// </summary>
    public class GetFileDetails : EsignRequest<EmptyReData>
    {
        public override ESignRequestType HttpType => ESignRequestType.GET;

        /// <summary>
        /// A null fileId yields "/v1/files/", and the signature is computed over that path.
        /// </summary>
        public override string Url => $"/v1/files/{fileId}";

        /// <fileId>
        /// 请求字段
        ///
        /// fileId
        ///
        /// Path
        ///
        /// 见接口说明
        ///
        /// string
        ///
        /// 200个字符
        /// </fileId>
        public virtual string fileId { get; set; }
    }

    public class GetFileDetailsRespones : ESignRespones<GetFileDetailsResponesData>
    {
    }

    /// <summary>
    /// size is nullable, so an absent value stays null. status is a plain int, so a response
    /// without it reads as 0.
    /// </summary>
    public class GetFileDetailsResponesData
    {
        /// <返回参数>
        ///
        /// </返回参数>
        /// <fileId>
        /// fileId (string, optional): 文件ID
        /// </fileId>
        public virtual string fileId { get; set; }

        /// <文件名称>
        /// name (string, optional): 文件名称
        /// </文件名称>
        public virtual string name { get; set; }

        /// <文件size>
        /// size (integer, optional): 文件size
        /// </文件size>
        public virtual int? size { get; set; }

        /// <文件状态>
        /// status (integer, optional): 文件状态
        ///  文件状态：
        ///  1：文件上传中
        ///  2：文件上传成功
        ///  3：文件上传失败
        ///  4：文件等待转 PDF
        ///  5：文件已转换 PDF
        ///  6：正在合成签署文件 --ESign 平台内部签署文件合并中
        ///  7：合成签署文件成功 --ESign 平台内部签署文件合并成功
        ///  8：文件正在格式转换
        ///  9：文件格式转换失败
        ///  0：文件未上传
        /// </文件状态>
        public virtual int status { get; set; }

        /// <文件状态描述>
        ///
        /// </文件状态描述>
        /// <summary>
        /// 文件状态码 ： 文件状态：
        //1：文件上传中
        //2：文件上传已完成
        //3：文件上传失败
        //4：文件等待转pdf
        //5：文件已转换成功
        //6：文件加水印中
        //7：文件加水印完成
        //8：文件转换中
        //9：文件转换失败
        //0：文件未上传
        /// </summary>
        /// <returns></returns>
        public virtual string StatusCodeMessage()
        {
            // Any code outside 0 to 9 returns an empty string. A missing status deserializes as 0
            // and therefore reads as not uploaded.
            switch (status)
            {
                case 1:
                    return "文件上传中";

                case 2:
                    return "文件上传已完成";

                case 3:
                    return "文件上传失败";

                case 4:
                    return "文件等待转pdf";

                case 5:
                    return "文件已转换pdf";

                case 6:
                    return "加水印中";

                case 7:
                    return "加水印完毕";

                case 8:
                    return "文件转换中";

                case 9:
                    return "文件转换失败";

                case 0:
                    return "文件未上传";
            }
            return "";
        }

        /// <下载链接>
        /// 文件下载URL地址
        /// </下载链接>
        public virtual string downloadUrl { get; set; }

        /// <PDF总页数>
        ///
        /// </PDF总页数>
        /// <pdfTotalPages> pdfTotalPages (integer, optional): PDF总页数，文档转换成功返回（格式为PDF时返回） </pdfTotalPages>
        ///
        public virtual string pdfTotalPages { get; set; }
    }
}
