/*
 * Lists the participants of a v3 signing flow via a GET whose path carries SignFlowId. Each
 * returned Signers entry gives the signing order, the status, the operator's and signer's ids,
 * accounts, names and verification flags, the signer type and a third-party number.
 * SignStatusMessage turns the status code into a Chinese label.
 */
using System.Collections.Generic;

namespace Saas.ESign.Dtos.V3.Signflows
{
    public class SignFlowSigners : EsignRequest
    {
        public override ESignRequestType HttpType => ESignRequestType.GET;

        /// <summary>
        /// Built from SignFlowId when read, so the id must be set first; a null id leaves an empty
        /// path segment.
        /// </summary>
        public override string Url => $"/v3/sign-flow/{this.SignFlowId}/signers";
        /// <summary>
        /// 签署流程ID
        /// </summary>
        public virtual string SignFlowId { get; set; }
    }


    public class SignFlowSignersRespones : ESignRespones<SignFlowSignersResponesData>
    {

    }

    public class SignFlowSignersResponesData
    {
        public virtual List<Signers> signers { get; set; }
    }

    /// <summary>
    /// signOrder 0 means no fixed order; otherwise 1 signs first, 2 second, and so on. signerType
    /// 0, 1 and 2 mean person, enterprise and organ.
    /// </summary>
    public class Signers
    {
        /// <summary>
        /// 签约人签署顺序，0表示无序，1表示第一个签署，2表示第二个签署
        /// </summary>
        public virtual int signOrder { get; set; }


        /// <summary>
        /// 签署人（参与方）的状态，0：等待签署，1：签署中，2：已签署，3：等待审批，4：拒签
        /// </summary>
        
        public virtual int signStatus { get; set; }
        /// <summary>
        /// Maps 0 to 4 to labels; for example a signStatus of 4 returns "拒绝签署".
        /// </summary>
        public virtual string SignStatusMessage() {
            switch (signStatus)
            {
                case 0:
                    return "等待签署";                    
                case 1:
                    return "签署中";
                case 2:
                    return "已签署";
                case 3:
                    return "等待审批";
                case 4:
                    return "拒绝签署";
            }
            // Codes outside 0–4 return the empty string.
            return "";
        }



        /// <summary>
        /// 经办人ID
        /// </summary>
        public virtual string operatorId { get; set; }

        /// <summary>
        /// 签署人账号信息
        /// </summary>
        public virtual Share.SignerAccount operatorAccount { get; set; }

        /// <summary>
        /// 签署人（企业）经办人姓名；签署人（个人）姓名脱敏处理后获取签署人名称,例如"云直*",如需全部结果,可返回签署参与方信息查询接口
        /// </summary>
        public virtual string operatorName { get; set; }

        /// <summary>
        /// 是否需要进行经办人验真
        /// </summary>
        public virtual bool operatorAuth { get; set; }

        /// <summary>
        /// 流程参与方(签署方/抄送方)ID
        /// </summary>
        public virtual string signerId { get; set; }

        /// <summary>
        /// 签署人账号信息
        /// </summary>
        public virtual Share.SignerAccount signerAccount { get; set; }

        /// <summary>
        /// 签署人（企业）名称;签署人（个人）名称,进行脱敏处理,例如:“云*”。
        /// </summary>
        public virtual string signerName { get; set; }

        /// <summary>
        /// 是否需要进行个人账号验真
        /// </summary>
        public virtual bool signerAuth { get; set; }

        /// <summary>
        /// 签署人类型：0--个人(PERSON),1--企业(ENTERPRISE),2--机构(ORGAN)
        /// </summary>
        public virtual int signerType { get; set; }

        /// <summary>
        /// 三方业务编号
        /// </summary>
        public virtual string thirdPartyBizNum { get; set; }
    }






}
