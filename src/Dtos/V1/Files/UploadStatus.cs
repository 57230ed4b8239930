/*
 * Asks for the upload and conversion state of one file, whose id goes into the path. The response
 * holds an integer status, and StatusCodeMessage turns that code into a Chinese label.
 */
namespace Saas.ESign.Dtos.V1.Files
{
    /// <summary>
    /// Derives from the non-generic EsignRequest, so this request has no data object; fileId in the
    /// path is its only input.
    /// </summary>
    public class UploadStatus : EsignRequest
    {
        public override ESignRequestType HttpType => ESignRequestType.GET;

        public override string Url => $"/v1/files/{fileId}/status";

        /// <summary>
        /// 文件唯一标识
        /// </summary>
        public virtual string fileId { get; set; }
    }


    public class UploadStatusRespones : ESignRespones<UploadStatusResponesData>
    {

    }

    public class UploadStatusResponesData
    {
        /// <summary>
        /// 文件状态
        /// </summary>
        public virtual int status { get; set; }

        /// <summary>
        /// 获取文件状态内容,1\8:“文件上传中”,2:“文件上传已完成”,3\9:“文件上传失败”;4:“等待转pdf”,5:“已转换pdf”,6:“加水印中”,7:“加水印完毕”,8:"文件转换中",9:"文件转换失败",0:未上传文件
        /// </summary>
        /// <returns></returns>
        public virtual string StatusCodeMessage() {
            // Each code from 0 to 9 gets its own label; for example status 5 returns "文件已转换pdf"
            // and status 8 returns "文件转换中".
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
            // Any code outside 0–9, such as -1 or 10, falls through every case and yields the
            // empty string rather than an error.
            return "";
        }
    }
}
