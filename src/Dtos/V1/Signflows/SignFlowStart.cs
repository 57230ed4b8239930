/*
 * Sends a PUT that starts the signing flow named by flowId in the path; the request has no data
 * object and the response is only the base envelope.
 */
namespace Saas.ESign.Dtos.V1.Signflows
{
    public class SignFlowStart : EsignRequest
    {
        public override ESignRequestType HttpType => ESignRequestType.PUT;

        public override string Url => $"/v1/signflows/{flowId}/start";
        /// <summary>
        /// 签署流程ID
        /// </summary>
        public virtual string flowId { get; set; }
    }


    public class SignFlowStartRespones : ESignRespones
    {

    }
}
