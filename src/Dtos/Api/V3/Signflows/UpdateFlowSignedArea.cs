/*
 * Adds signers and their sign fields to an existing flow with a POST to
 * "/v3/sign-flow/{EsignFlowId}/signers/sign-fields", whose body lists Signers. The reply gives
 * each created field's id, its file id, and the signer's psnId or orgId.
 */
using System.Collections.Generic;

namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    public class UpdateFlowSignedArea : EsignRequest<UpdateFlowSignedAreaData>
    {
        /// <summary>
        /// Post请求
        /// </summary>
        public override ESignRequestType HttpType => ESignRequestType.POST;

        public override string Url => $"/v3/sign-flow/{EsignFlowId}/signers/sign-fields";

        /// <summary>
        /// eisgn平台上的id
        /// </summary>
        public virtual string EsignFlowId { get; set; }
    }


    /// <summary>
    /// Because the request is a POST, it goes through ESignPostAsync, which needs Data to be set.
    /// </summary>
    public class UpdateFlowSignedAreaData : ESignRequestData
    {
        public List<Signers> signers { get; set; }
    }

    public class UpdateFlowSignedAreaRespones : ESignRespones<List<UpdateFlowSignedAreaResponesData>>
    {
    }

    public class UpdateFlowSignedAreaResponesData
    {
        public virtual string signFieldId { get; set; }
        public virtual string fileId { get; set; }
        public virtual string psnId { get; set; }
        public virtual string orgId { get; set; }
    }
}
