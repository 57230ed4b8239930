/*
 * Operations for getting an upload URL, reading file details, finding keyword positions in a PDF,
 * creating a flow in one step, fetching signed documents and revoking a flow.
 */
using Saas.ESign.Dtos.Api.V3.Signflows;
using Saas.ESign.Dtos.V1.Documents;
using Saas.ESign.Dtos.V1.Files;
using Saas.ESign.Dtos.V1.Signflows;
using Saas.ESign.Services.SimpleDto;
using System.Threading.Tasks;

namespace Saas.ESign.Services
{
    public interface IESignSimpleService
    {
        Task<GetUploadUrlRespones> GetUpLoadUrlAsync(GetUploadUrlDto requestData);

        Task<Mirero.Saas.ESign.Dtos.V1.GetFileDetailsRespones> GetFileDetailAsync(string fileId);

        /// <summary>
        /// queryCN is a params array, so one or more keywords can be passed as separate arguments.
        /// </summary>
        Task<FileSearchWordsPositionRespones> SearchTextPDFAsync(string fileId, params string[] queryCN);

        Task<Saas.ESign.Dtos.Api.V3.Signflows.CreateFlowOneStepRespones> CreateFlowOneStepAsync(CreateFlowOneStepDto stepDto);

     Task<FlowDocumentsRespones> GetSignedDocumentsAsync(string flowId);

        /// <summary>
        /// revokeReason defaults to an empty string when it is omitted.
        /// </summary>
        Task<Saas.ESign.Dtos.Api.V3.Signflows.RevokeFlowRespones> RevokeFlowAsync(string esignFlowId, string revokeReason = "");
    }


}
