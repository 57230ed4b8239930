/*
 * Contract for sending a typed request and getting back its typed response.
 */
using System.Threading.Tasks;

namespace Saas.ESign.Client
{
    public interface IEsignRequestSingleService
    {
        Task<TR> HttpRequestAsync<T, TR>(T paramsObj)
            where T : BaseEsignRequest
            where TR : ESignRespones;
    }
}
