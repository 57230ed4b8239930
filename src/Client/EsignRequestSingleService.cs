/*
 * Sends a typed request object to the signing API and deserializes the JSON reply into the
 * requested response type. HttpRequestAsync picks a verb handler from the request's HttpType. Each
 * handler asks ISignatureEncSingleService for a sorted URL and a signature, builds the body from
 * Data with the configured JSON settings, and adds the app id, timestamp, Accept, signature and
 * auth-mode headers. It then sends the request through the client from IESignAccessClient. The
 * POST path also sends Content-MD5 and requires Data to be non-null. Replies are logged at Debug
 * level and deserialized without checking the status code.
 */
using Abp.Dependency;
using Abp.Localization;
using Castle.Core.Logging;
using Newtonsoft.Json;
using Saas.ESign.Signature;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Saas.ESign.Client
{
    /// <summary>
    /// 基础请求
    /// </summary>
    public class EsignRequestSingleService : IEsignRequestSingleService, ISingletonDependency
    {
        /// <summary>
        /// With Encoding.UTF8, StringContent sends this as "application/json; charset=utf-8", the
        /// same text as SignatureUtils.ContentType.
        /// </summary>
        protected const string JsonContentType = "application/json";

        public ILogger Logger { protected get; set; }
        public ILocalizationManager LocalizationManager { get; set; }

        protected readonly SaasESignOptions _saasESignOptions;
        protected readonly IESignAccessClient _eSignAccessClient;
        protected readonly ISignatureEncSingleService _signatureEncSingleService;

        public EsignRequestSingleService(SaasESignOptions eSignOptions,
            IESignAccessClient eSignAccessClient,
            ISignatureEncSingleService signatureEncSingleService)
        {
            // Null defaults keep logging and localization usable until property injection replaces
            // them.
            Logger = NullLogger.Instance;
            LocalizationManager = NullLocalizationManager.Instance;
            _saasESignOptions = eSignOptions;
            _eSignAccessClient = eSignAccessClient;
            _signatureEncSingleService = signatureEncSingleService;
        }

        public async Task<TR> HttpRequestAsync<T, TR>(T requestObj)
            where T : BaseEsignRequest
            where TR : ESignRespones
        {
            try
            {
                // Any value other than GET, POST and PUT, such as an integer cast to the enum,
                // falls back to GET.
                switch (requestObj.HttpType)
                {
                    case ESignRequestType.GET:
                        return await ESignGetAsync<T, TR>(requestObj);

                    case ESignRequestType.POST:
                        return await ESignPostAsync<T, TR>(requestObj);

                    case ESignRequestType.PUT:
                        return await ESignPutAsync<T, TR>(requestObj);

                    default:
                        return await ESignGetAsync<T, TR>(requestObj);
                }
            }
            catch (InvalidOperationException ex)
            {
                // Each branch logs the exception at Debug level and rethrows it; JSON
                // deserialization errors reach the general Exception branch.
                Logger.Debug($"ESign Request InvalidOperationException Error", ex);
                throw ex;
            }
            catch (HttpRequestException ex)
            {
                Logger.Debug($"ESign Request HttpRequestException Error", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Debug($"ESign Request Exception Error", ex);
                throw ex;
            }
        }

        protected virtual async Task<TR> ESignPutAsync<T, TR>(T requestObj)
           where T : BaseEsignRequest
            where TR : ESignRespones
        {
            // SortUrl from the signature result becomes the request path, and SignatureMD5 becomes
            // the signature header value.
            var service = _signatureEncSingleService.Signature(requestObj);
            var client = _eSignAccessClient.EzvizClient;
            // A null Data sends an empty string body instead of failing.
            var content = new StringContent(requestObj.Data?.ConvertBody(_saasESignOptions.JsonSerializerCnf) ?? "", Encoding.UTF8, JsonContentType);
            using (var request = new HttpRequestMessage())
            {
                request.Method = HttpMethod.Put;
                request.Content = content;
                // Host and SortUrl are joined by plain concatenation, with no separator added
                // between them.
                request.RequestUri = new System.Uri(_saasESignOptions.Host + service.SortUrl);
                request.Headers.TryAddWithoutValidation(ESignEvn.X_Tsign_Open_App_Id, _saasESignOptions.APPID);
                // length holds the milliseconds since the Unix epoch in UTC, taken when the
                // request is built.
                var length = new DateTimeOffset(DateTime.UtcNow).ToUnixTimeMilliseconds();
                request.Headers.TryAddWithoutValidation(ESignEvn.X_Tsign_Open_Ca_Timestamp, length.ToString());
                request.Headers.TryAddWithoutValidation(ESignEvn.Accept, ESignEvn.Accept_default);
                request.Headers.TryAddWithoutValidation(ESignEvn.XTsign_Open_Ca_Signature, service.SignatureMD5);
                request.Headers.TryAddWithoutValidation(ESignEvn.X_Tsign_Open_Auth_Mode, ESignEvn.Signature);
                // The whole response is awaited before logging; disposing the request at the end
                // of the using block also disposes its content.
                var respones = await client.SendAsync(request);
                Logger.Debug($"ESign Request:{respones.RequestMessage}");
                var resStr = await respones.Content.ReadAsStringAsync();
                Logger.Debug($"ESign Respones:{resStr}");
                // The reply text is deserialized into TR whatever the HTTP status code.
                return JsonConvert.DeserializeObject<TR>(resStr);
            }
        }

        protected virtual async Task<TR> ESignGetAsync<T, TR>(T requestObj)
            where T : BaseEsignRequest
            where TR : ESignRespones
        {
            var service = _signatureEncSingleService.Signature(requestObj);
            var client = _eSignAccessClient.EzvizClient;
            // The body built from Data is attached to the GET request as well, and is empty when
            // Data is null.
            var content = new StringContent(requestObj.Data?.ConvertBody(_saasESignOptions.JsonSerializerCnf) ?? "", Encoding.UTF8, JsonContentType);
            using (var request = new HttpRequestMessage())
            {
                request.Method = HttpMethod.Get;
                request.Content = content;
                request.RequestUri = new System.Uri(_saasESignOptions.Host + service.SortUrl);
                request.Headers.TryAddWithoutValidation(ESignEvn.X_Tsign_Open_App_Id, _saasESignOptions.APPID);
                var length = new DateTimeOffset(DateTime.UtcNow).ToUnixTimeMilliseconds();
                request.Headers.TryAddWithoutValidation(ESignEvn.X_Tsign_Open_Ca_Timestamp, length.ToString());
                request.Headers.TryAddWithoutValidation(ESignEvn.Accept, ESignEvn.Accept_default);
                request.Headers.TryAddWithoutValidation(ESignEvn.XTsign_Open_Ca_Signature, service.SignatureMD5);
                request.Headers.TryAddWithoutValidation(ESignEvn.X_Tsign_Open_Auth_Mode, ESignEvn.Signature);
                var respones = await client.SendAsync(request);
                Logger.Debug($"ESign Request:{respones.RequestMessage}");
                var resStr = await respones.Content.ReadAsStringAsync();
                Logger.Debug($"ESign Respones:{resStr}");
                return JsonConvert.DeserializeObject<TR>(resStr);
            }
        }

        protected virtual async Task<TR> ESignPostAsync<T, TR>(T requestObj)
            where T : BaseEsignRequest
            where TR : ESignRespones
        {
            // The signature is computed first so that service.ContentMD5 is ready for the
            // Content-MD5 header below.
            var service = _signatureEncSingleService.Signature<T>(requestObj);

            var client = _eSignAccessClient.EzvizClient;
            // Unlike the GET and PUT handlers, this one uses Data without a null check, so a POST
            // request must carry Data.
            var content = new StringContent(requestObj.Data.ConvertBody(_saasESignOptions.JsonSerializerCnf), Encoding.UTF8, JsonContentType);
            using (var request = new HttpRequestMessage())
            {
                request.Method = HttpMethod.Post;

                request.RequestUri = new System.Uri(_saasESignOptions.Host + service.SortUrl);
                request.Content = content;
                request.Headers.TryAddWithoutValidation(ESignEvn.X_Tsign_Open_App_Id, _saasESignOptions.APPID);

                var length = new DateTimeOffset(DateTime.UtcNow).ToUnixTimeMilliseconds();
                request.Headers.TryAddWithoutValidation(ESignEvn.X_Tsign_Open_Ca_Timestamp, length.ToString());
                request.Headers.TryAddWithoutValidation(ESignEvn.Accept, ESignEvn.Accept_default);
                request.Headers.TryAddWithoutValidation(ESignEvn.XTsign_Open_Ca_Signature, service.SignatureMD5);
                // Only the POST handler sends Content-MD5, and it goes on the content headers
                // because Content-MD5 is a content header.
                request.Content.Headers.TryAddWithoutValidation(ESignEvn.Content_MD5, service.ContentMD5);
                request.Headers.TryAddWithoutValidation(ESignEvn.X_Tsign_Open_Auth_Mode, ESignEvn.Signature);
                var respones = await client.SendAsync(request);

                Logger.Debug($"ESign Request:{respones.RequestMessage}");
                var resStr = await respones.Content.ReadAsStringAsync();
                Logger.Debug($"ESign Respones:{resStr}");

                return JsonConvert.DeserializeObject<TR>(resStr);
            }
        }
    }
}
