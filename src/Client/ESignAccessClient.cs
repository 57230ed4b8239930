/*
 * Hands out HttpClient instances from IHttpClientFactory under the name "ESign". Each read of
 * EzvizClient calls CreateClient again and gets a new instance.
 */
using Abp.Dependency;
using System.Net.Http;

namespace Saas.ESign.Client
{
    public class ESignAccessClient : IESignAccessClient, ISingletonDependency
    {
        public const string ClientName = "ESign";

        public readonly IHttpClientFactory _httpClientFactory;


        public System.Net.Http.HttpClient EzvizClient => CreateClient();

        public ESignAccessClient(IHttpClientFactory httpClientFactory)
        {
            _httpClientFactory = httpClientFactory;
        }

        public System.Net.Http.HttpClient CreateClient()
        {
            return _httpClientFactory.CreateClient(ClientName);
        }
    }
}
