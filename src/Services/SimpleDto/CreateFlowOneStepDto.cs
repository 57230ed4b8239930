/*
 * Input shape for CreateFlowOneStepAsync: flow flags, initiator accounts, business scene, one
 * shared fileId and the signers, each mapped to one sign field on that file.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Saas.ESign.Services.SimpleDto
{
    public class CreateFlowOneStepDto
    {
        /// <summary>
        /// Both flags default to true, so a flow is started and archived unless the caller turns
        /// them off.
        /// </summary>
        public bool autoInitiate { get; set; } = true;
        public bool autoArchive { get; set; } = true;

        public CreateFlowOneStepDto()
        {
            // Starting with an empty list lets StepSigners iterate without a null check when no
            // signers are added.
            Signers = new List<SignerDto>();
        }

        /// <summary>
        /// 签署人
        /// </summary>
        public virtual List<SignerDto> Signers { get; set; }

        /// <summary>
        /// 签署发起方
        /// </summary>
        public virtual string initiatorAccountId { get; set; }

        /// <summary>
        /// 签署发起方
        /// </summary>
        public virtual string initiatorAuthorizedAccountId { get; set; }

        public virtual string fileId { get; set; }

        public virtual string businessScene { get; set; }
    }

    public class SignerDto
    {
        /// <summary>
        /// 指定A位签署的签署身份，常用类型：function/manager/seal/keyRide。无单位章时，类型为Seal
        /// </summary>
        public virtual int actorIndentityType { get; set; }

        /// <summary>
        /// 签署人(手机号,根据签署人身份查询, 签署人身份比如为运营商 则为机构证书 mobileNo)
        /// </summary>
        public virtual string signerAccount { get; set; }

        /// <summary>
        /// 授权人(个人账户)
        /// </summary>
        public virtual string authorizedAccount { get; set; }
    }
}
