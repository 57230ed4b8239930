/*
 * Convenience facade over the request client: each method builds a request object from a simple
 * DTO or a few arguments, sets path values on the request and body values on its RequestData, then
 * hands it to HttpRequestAsync with the matching response type. Signing and transport happen
 * inside that client. Signer lists are mapped through the two StepSigners overloads, one for the
 * v1 flow-creation DTOs and one for the v3 signed-area update.
 */
using Abp.Dependency;
using Abp.Localization;
using Mirero.Saas.ESign.Dtos.V1;
using Saas.ESign.Client;
using Saas.ESign.Dtos.Api.V3.Signflows;
using Saas.ESign.Dtos.V1;
using Saas.ESign.Dtos.V1.Documents;
using Saas.ESign.Dtos.V1.Files;
using Saas.ESign.Dtos.V1.Signflows;
using Saas.ESign.Services.SimpleDto;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Saas.ESign.Services
{
    public class ESignSimpleService : ISingletonDependency, IESignSimpleService
    {
        protected readonly IEsignRequestSingleService _esignRequestSingleService;

        /// <summary>
        /// Logger and LocalizationManager start as null-object instances, so they are never null
        /// when the container leaves these properties unset.
        /// </summary>
        public Castle.Core.Logging.ILogger Logger { protected get; set; }
        public ILocalizationManager LocalizationManager { get; set; }

        public ESignSimpleService(IEsignRequestSingleService esignRequestSingleService)
        {
            _esignRequestSingleService = esignRequestSingleService;
            Logger = Castle.Core.Logging.NullLogger.Instance;
            LocalizationManager = NullLocalizationManager.Instance;
        }

        /// <summary>
        /// 通过上传链接上传获得uploadurl
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        public virtual async Task<GetUploadUrlRespones> GetUpLoadUrlAsync(GetUploadUrlDto requestData)
        {
            var esignRequest = new GetUploadUrl();

            // GetUploadUrlDto derives from GetUploadUrlData, so the caller's DTO is sent as the
            // request data without copying.
            esignRequest.RequestData = requestData;
            var respones = await _esignRequestSingleService.HttpRequestAsync<GetUploadUrl, GetUploadUrlRespones>(esignRequest);
            return respones;
        }

        /// <summary>
        /// 获取文件是否存储，判断当前状态，状态正确则返回下载路径
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public async virtual Task<GetFileDetailsRespones> GetFileDetailAsync(string fileId)
        {
            // fileId fills the path of /v1/files/{fileId}; EmptyReData keeps the query and body
            // empty for the GET signature.
            var request = new GetFileDetails
            {
                fileId = fileId,
                RequestData = new EmptyReData()
            };
            return await _esignRequestSingleService.HttpRequestAsync<GetFileDetails, GetFileDetailsRespones>(request);
        }

        /// <summary>
        ///  file 文件id
        /// queryCN 需要搜索的关键词,多个关键词代表且关系，文件关键词为：多个字符代表or 关系
        /// </summary>
        /// <param name="queryCN"></param>
        /// <returns></returns>
        public virtual async Task<FileSearchWordsPositionRespones> SearchTextPDFAsync(string fileId, params string[] queryCN)
        {
            var request = new FileSearchWordsPosition()
            {
                fileId = fileId,
                RequestData = new FileSearchWordsPositionData
                {
                }
            };

            // Each keyword is appended to the request's keywords list in the order passed; with no
            // keywords none are added.
            foreach (var item in queryCN)
            {
                request.RequestData!.keywords.Add(item);
            }
            return await _esignRequestSingleService.HttpRequestAsync<FileSearchWordsPosition, FileSearchWordsPositionRespones>(request);
        }



        /// <summary>
        /// 发起签署、并且归档到关联文件
        /// </summary>
        /// <param name="stepDto"></param>
        /// <returns></returns>
        public virtual async Task<CreateFlowOneStepRespones> CreateFlowOneStepAsync(CreateFlowOneStepDto stepDto)
        {
            var request = new CreateFlowOneStep
            {
                RequestData = new CreateFlowOneStepData()
            };

            // Only the initiation flags, initiator accounts and business scene are copied from the
            // DTO into the flow info.
            request.RequestData.flowInfo
                = new Flowinfo()
                {
                    autoInitiate = stepDto.autoInitiate,
                    autoArchive = stepDto.autoArchive,
                    initiatorAccountId = stepDto.initiatorAccountId,
                    initiatorAuthorizedAccountId = stepDto.initiatorAuthorizedAccountId,
                    businessScene = stepDto.businessScene
                };

            // Every signer gets a sign field on the same fileId that is also the single document
            // in docs.
            request.RequestData.signers = StepSigners(stepDto.Signers, stepDto.fileId);

            request.RequestData.docs = new List<SignDoc> { new SignDoc
{
    fileId=stepDto.fileId
}};
            return await _esignRequestSingleService.HttpRequestAsync<CreateFlowOneStep, CreateFlowOneStepRespones>(request);
        }

        /// <summary>
        /// 撤回签署任务
        /// </summary>
        /// <param name="esignFlowId"></param>
        /// <param name="revokeReason"></param>
        /// <returns></returns>
        public virtual async Task<RevokeFlowRespones> RevokeFlowAsync(string esignFlowId, String revokeReason)
        {
            // The flow id goes on the request object itself, while the revoke reason travels in
            // the body data.
            var request = new RevokeFlow()
            {
                EsignFlowId = esignFlowId,

                RequestData = new RevokeFlowData
                {
                    revokeReason = revokeReason
                }
            };

            return await _esignRequestSingleService.HttpRequestAsync<RevokeFlow, RevokeFlowRespones>(request);
        }

        /// <summary>
        /// 文件下载（Esign的二进制流）
        /// </summary>
        /// <param name="flowId"></param>
        /// <returns></returns>
        public virtual async Task<FlowDocumentsRespones> GetSignedDocumentsAsync(string flowId)
        {
            var request = new FlowDocuments
            {
                EsignFlowId = flowId,
                RequestData = new EmptyReData()
            };

            return await _esignRequestSingleService.HttpRequestAsync<FlowDocuments, FlowDocumentsRespones>(request);
        }

        protected virtual List<Signer> StepSigners(List<SignerDto> signers, string fileId)
        {
            // One Signer per SignerDto, each with exactly one sign field on fileId carrying that
            // DTO's actorIndentityType; an empty list gives an empty result, and a null list
            // throws in the foreach.
            var signatories = new List<Signer>();

            foreach (var item in signers)
            {
                signatories.Add(new Signer()
                {
                    signfields = new System.Collections.Generic.List<Signfield>() {
                            new Signfield{

                                fileId=fileId,
                                actorIndentityType=item.actorIndentityType
                            }
                        },
                    signerAccount = new Signeraccount()
                    {
                        signerAccount = item.signerAccount,
                        authorizedAccount = item.authorizedAccount
                    }
                });
            }
            return signatories;
        }

        /// <summary>
        /// Synchronous wrapper: it blocks on the HTTP call with GetAwaiter().GetResult() and
        /// discards the response, so callers learn of failure only through a thrown exception.
        /// </summary>
        public void  UpdateFlowSignedArea(UpdateFlowSignedAreaDto input)
        {
            var request = new UpdateFlowSignedArea()
            {
          
                RequestData = new UpdateFlowSignedAreaData()
            };
            request.EsignFlowId = input.EsignFlowId;

            
             // The empty fileId selects nothing in the payload here; the overload is chosen by the
             // SignersDto element type, not the string.
             request.RequestData.signers = StepSigners(input.Signers, "");
             // The same NoticeTypes string, such as SMS,EMAIL, is set on every signer's notice
             // config.
             request.RequestData.signers.ForEach(s => s.noticeConfig = new NoticeConfig { noticeTypes = input.NoticeTypes });

             _ = _esignRequestSingleService.HttpRequestAsync<UpdateFlowSignedArea, UpdateFlowSignedAreaRespones>(request).GetAwaiter().GetResult();
        }

        protected virtual List<Saas.ESign.Dtos.Api.V3.Signflows.Signers> StepSigners(List<SignersDto> signers, string fileId)
        {
            // Each SignersDto becomes a v3 signer whose single sign field carries
            // actorIndentityType, posBean, signType and width, and whose psnAccount is taken from
            // signerAccount.
            var signatories = new List<Saas.ESign.Dtos.Api.V3.Signflows.Signers>();

            foreach (var item in signers)
            {
                signatories.Add(new Saas.ESign.Dtos.Api.V3.Signflows.Signers()
                {
                    signfields = new System.Collections.Generic.List<Signfield>()
                    {
                        new Signfield{

                            fileId=fileId,
                            actorIndentityType=item.actorIndentityType,
                            posBean=item.posBean,
                            signType=item.signType,
                            width=item.width
                        }
                    },
                    psnSignerInfo = new PsnSignerInfo()
                    {
                        psnAccount = item.signerAccount
                    }
                });
            }
            return signatories;
        }

    }
}
