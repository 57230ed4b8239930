/*
 * Looks up an e签宝 account by mobile, email or accountId through a POST. The response returns the
 * account's contact details, identity document, bank card and real-name flow id. CertTypeMessage
 * turns the returned certType code into a readable Chinese label.
 */
using System.ComponentModel;

namespace Saas.ESign.Dtos.V2.Open.Accounts
{
    public class AuthorizerInfo: EsignRequest<AuthorizerInfoData>
    {
        public override ESignRequestType HttpType => ESignRequestType.POST;

        public override string Url => "/v2/open/accounts/authorizerInfo";
    }

    /// <summary>
    /// All three identifiers default to the empty string. The caller fills at least one of them,
    /// since the type enforces no rule of its own.
    /// </summary>
    public class AuthorizerInfoData : ESignRequestData
    {
        /// <summary>
        /// 被授权人用于与e签宝账号绑定的手机号，mobile与email 二选一必输
        /// </summary>
        [DefaultValue("")]
        public virtual string mobile { get; set; }
        /// <summary>
        /// 被授权人用于与e签宝账号绑定的邮箱，mobile与email 二选一必输
        /// </summary>
        [DefaultValue("")]
        public virtual string email { get; set; }
        /// <summary>
        /// e签宝账号的唯一标识符；accountId与mobile、email必须传一个。
        /// </summary>
        [DefaultValue("")]
        public virtual string accountId { get; set; }
    }


    public class AuthorizerInfoRespones : ESignRespones<AuthorizerInfoResponesData>
    {

    }

    /// <summary>
    /// Every field is a string, so anything the server leaves out arrives as null. certNo and
    /// certType in particular stay null until authorization has happened.
    /// </summary>
    public class AuthorizerInfoResponesData
    {
        /// <summary>
        /// 合作伙伴为该e签宝账号在e签宝平台上的唯一标识
        /// </summary>
        public virtual string accountId { get; set; }
        /// <summary>
        /// 被授权人用于与e签宝账号绑定的手机号，一个e签宝账号可绑定1-N个手机号。首次调用返回绑定的手机号，授权后返回实名手机号
        /// </summary>
        public virtual string mobile { get; set; }

        /// <summary>
        /// 被授权人用于与e签宝账号绑定的邮箱，一个e签宝账号可绑定1-N个邮箱。仅个人才有。
        /// </summary>
        public virtual string email { get; set; }

        /// <summary>
        ///  被授权人证件号。授权后才返回
        /// </summary>
        public virtual string certNo { get; set; }

        /// <summary>
        /// 被授权人姓名
        /// </summary>
        public virtual string name { get; set; }

        /// <summary>
        ///  被授权人证件类型。授权后才返回CRED_PSN_CH_IDCARD:中国大陆居民身份证 CRED_PSN_CH_HONGKONG:香港来往大陆通行证 CRED_PSN_CH_MACAO:澳门来往大陆通行证 CRED_PSN_CH_TWCARD:台湾来往大陆通行证 CRED_PSN_PASSPORT:护照
        /// </summary>
        public virtual string certType { get; set; }

        /// <summary>
        /// 	个人帐户银行卡绑定信息
        /// </summary>
        public virtual string bankCardNo { get; set; }

        /// <summary>
        /// 个人帐户绑定的实名手机号
        /// </summary>
        public virtual string realNameMobile { get; set; }


        /// <summary>
        /// 实名认证流程id
        /// </summary>
        public virtual string psnSmFlowId { get; set; }


        /// <summary>
        /// Matches certType exactly and case-sensitively against five codes. For example,
        /// "CRED_PSN_PASSPORT" returns "护照", while "cred_psn_passport" does not match.
        /// </summary>
        public virtual string CertTypeMessage()
        {
            switch (certType)
            {
                case "CRED_PSN_CH_IDCARD":
                    return "中国大陆居民身份证";
                    
                case "CRED_PSN_CH_HONGKONG":
                    return "香港来往大陆通行证";
                                       
                case "CRED_PSN_CH_MACAO":
                    return "澳门来往大陆通行证";
                    
                case "CRED_PSN_CH_TWCARD":
                    return "台湾来往大陆通行证";
                    
                case "CRED_PSN_PASSPORT":
                    return "护照";
                    
            }
            // A null certType, or any code other than the five listed, falls through to the empty
            // string without throwing.
            return "";
        }
    }
}
