/*
 * Contract for the raw file upload that EsignFileUploadService performs with a PUT to the URL in
 * the DTO.
 */
using Saas.ESign.Dtos.V1.Files;
using System.Threading.Tasks;

namespace Saas.ESign.Client
{
    public interface IEsignFileUploadService
    {
        /// <summary>
        /// 上传文件
        /// <para>https://open.esign.cn/doc/opendoc/oauth2_v2/dl6g90</para>
        /// </summary>
        /// <param name="uploadFileDto"></param>
        /// <returns></returns>
        Task<UploadFileResultDto> UploadFileAsync(UploadFileDto uploadFileDto);
    }
}
