/*
 * Revokes a sign flow with a PUT to "/v1/signflows/{EsignFlowId}/revoke" carrying a revokeReason
 * body, so HttpRequestAsync routes it to ESignPutAsync. For EsignFlowId "f1" the path is
 * "/v1/signflows/f1/revoke". The reply carries the operator id and the reason.
 */
namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    public class RevokeFlow : EsignRequest<RevokeFlowData>
    {
        /// <summary>
        /// Put请求
        /// </summary>
        public override ESignRequestType HttpType => ESignRequestType.PUT;

        public override string Url => $"/v1/signflows/{EsignFlowId}/revoke";

        /// <summary>
        /// eisgn平台上的id
        /// </summary>
        public virtual string EsignFlowId { get; set; }
    }


    public class RevokeFlowData : ESignRequestData
    {
        /// <summary>
        /// 撤销原因
        /// </summary>
        public string revokeReason { get; set; }
    }

    public class RevokeFlowRespones : ESignRespones<RevokeFlowResponesData>
    {
    }

    public class RevokeFlowResponesData 
    {
        public virtual string operatorId { get; set; }

        public virtual string revokeReason { get; set; }
    }
}
