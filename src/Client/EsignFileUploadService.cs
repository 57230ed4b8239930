/*
 * Uploads raw file bytes with an HTTP PUT to the URL held in the DTO, sending the caller's
 * Content-MD5 value unchanged and no signing headers. The response body is logged at Debug level
 * and deserialized into UploadFileResultDto whatever the status code.
 */
using Abp.Dependency;
using Castle.Core.Logging;
using Newtonsoft.Json;
using Saas.ESign.Dtos.V1.Files;
using System.Net.Http;
using System.Threading.Tasks;

namespace Saas.ESign.Client
{
    public class EsignFileUploadService : IEsignFileUploadService, ISingletonDependency
    {
        public ILogger Logger { protected get; set; }

        protected readonly IESignAccessClient _eSignAccessClient;


        public EsignFileUploadService(IESignAccessClient eSignAccessClient)
        {
            _eSignAccessClient = eSignAccessClient;
            // Logging does nothing until a logger is injected through the Logger property.
            Logger = NullLogger.Instance;
        }


        /// <summary>
        /// 上传文件
        /// <para>https://open.esign.cn/doc/opendoc/oauth2_v2/dl6g90</para>
        /// </summary>
        /// <param name="uploadFileDto"></param>
        /// <returns></returns>
        public virtual async Task<UploadFileResultDto> UploadFileAsync(UploadFileDto uploadFileDto)
        {
            var client = _eSignAccessClient.EzvizClient;
            // StreamContent sends from the stream's current position, so an MD5 taken over the
            // whole stream, as EsignFileStreamMD5 computes it, matches the body only when the
            // position is 0 here.
            var content = new StreamContent(uploadFileDto.Content);
            using (var request = new HttpRequestMessage())
            {
                request.RequestUri = new System.Uri(uploadFileDto.Uri);
                request.Method = HttpMethod.Put;
                request.Content = content;
                // Content-Type and Content-MD5 are content headers, so they go on
                // request.Content.Headers rather than request.Headers.
                request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/octet-stream");
                request.Content.Headers.TryAddWithoutValidation("Content-MD5", uploadFileDto.ContentMD5);

                var respones = await client.SendAsync(request);

                Logger.Debug($"ESign Request:{respones.RequestMessage}");
                var responesStr = await respones.Content.ReadAsStringAsync();
                Logger.Debug($"ESign Respones:{responesStr}");

                return JsonConvert.DeserializeObject<UploadFileResultDto>(responesStr);
            }
        }
    }
}
