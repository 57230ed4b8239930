/*
 * Input for UpdateFlowSignedArea: the flow id goes on the request, each SignersDto becomes a
 * signer with one positioned sign field, and NoticeTypes is applied to every signer.
 */
using Saas.ESign.Dtos.Api.V3.Signflows;
using System.Collections.Generic;
using System.ComponentModel;

namespace Saas.ESign.Services.SimpleDto
{
    public class UpdateFlowSignedAreaDto
    {
        /// <summary>
        /// 签署流程Id
        /// </summary>
        public virtual string EsignFlowId { get; set; }


        /// <summary>
        /// 参与人信息
        /// </summary>
        public virtual List<SignersDto> Signers { get; set; }

        /// <summary>
        /// 通知类型,示例: SMS,EMAIL 不传不通知
        /// </summary>
        public virtual string NoticeTypes { get; set; }

        public UpdateFlowSignedAreaDto()
        {
            // Initialized empty so the mapping loop has a list to walk even when no signers are
            // given.
            Signers = new List<SignersDto>();
        }
    }


    public class SignersDto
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


        /// <summary>
        /// signType, posBean and width are copied onto the signer's sign field by the v3
        /// StepSigners overload.
        /// </summary>
        public virtual int signType { get; set; }

        public virtual Posbean posBean { get; set; }

        [DefaultValue(0)]
        public virtual int width { get; set; }

    }
}
