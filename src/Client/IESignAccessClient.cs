/*
 * Exposes the HttpClient that the request and upload services send through.
 */
using System.Net.Http;

namespace Saas.ESign.Client
{
    public interface IESignAccessClient
    {
        HttpClient EzvizClient { get; }
    }
}
