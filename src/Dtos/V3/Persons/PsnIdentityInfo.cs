/*
 * Queries a person's real-name status with a GET whose data object names the person by id, account
 * or ID-card details. The response gives the status code, whether info access is authorized, and
 * the person's id. Psnaccount and Psninfo are standalone holders that no request or response here
 * references. Inside this namespace, the name Psninfo resolves to this class, not to the
 * differently shaped Psninfo in Saas.ESign.Dtos.V3.
 */
namespace Saas.ESign.Dtos.V3.Persons
{
    /// <summary>
    /// Unlike the path-based GETs, this one carries a data object, so the person is identified by
    /// the data fields rather than by the URL.
    /// </summary>
    public class PsnIdentityInfo : EsignRequest<PsnIdentityInfoData>
    {
        public override ESignRequestType HttpType => ESignRequestType.GET;

        public override string Url => "/v3/persons/identity-info";
    }

    /// <summary>
    /// No member has a [DefaultValue] attribute, so anything unset stays null.
    /// </summary>
    public class PsnIdentityInfoData: ESignRequestData
    {
        /// <summary>
        /// 个人账户ID
        /// </summary>
        public virtual string psnId { get; set; }

        /// <summary>
        /// 查询获取到的e签宝个人账号唯一标识
        /// </summary>
        public virtual string psnAccount { get; set; }

        /// <summary>
        /// 身份信息联合校验:实名认证时的证件号码。
        /// </summary>
        public virtual string psnIDCardNum { get; set; }
        /// <summary>
        /// 身份信息联合校验:为实名认证时实名证件号码类型，目前只支持输入中国大陆证件类型，不输入默认为"中国大陆居民身份证"。
        /// CRED_PSN_CH_IDCARD:中国大陆居民身份证 CRED_PSN_CH_HONGKONG:香港来往大陆通行证 CRED_PSN_CH_MACAO:澳门来往大陆通行证 CRED_PSN_CH_TWCARD:台湾来往大陆通行证
        /// CRED_PSN_PASSPORT:护照
        /// </summary>
        public virtual string psnIDCardType { get; set; }
    }


    public class PsnIdentityInfoRespones : ESignRespones<PsnIdentityInfoResponesData>
    {
        
    }

    /// <summary>
    /// realnameStatus uses 0 (not enabled), 1 (not verified) and 2 (verified), and a missing value
    /// reads as 0.
    /// </summary>
    public class PsnIdentityInfoResponesData
    {
        /// <summary>
        /// 实名认证状态0--未开启,1--未实名认证,2--已实名认证。每种认证状态分别对应认证方式：实名状态【认证方式枚举】0--未开启【认证方式枚举】LIVENESS_UNDEFINED--未开启,2--已实名认证【认证方式枚举】VERIFY_BANK_OFFLINE--线下认证,2--已实名认证【认证方式枚举】ALIPAY--支付宝,2--已实名认证【认证方式枚举】MOBILE_THREE_ELEMENT--手机号三要素,2--已实名认证【认证方式枚举】LEGAL--人行认证,2--已实名认证【认证方式枚举】LIVENESS--活体识别
        /// </summary>
        public virtual int realnameStatus { get; set; }

        /// <summary>
        /// 是否已授权获取个人信息
        /// </summary>
        public virtual bool authorizeUserInfo { get; set; }

        /// <summary>
        /// 个人账户ID
        /// </summary>
        public virtual string psnId { get; set; }
    }



    /// <summary>
    /// Only the account's mobile and email.
    /// </summary>
    public class Psnaccount
    {
        /// <summary>
        /// 账户对应e签宝的手机号
        /// </summary>
        public virtual string accountMobile { get; set; }

        /// <summary>
        /// 账户对应e签宝的邮箱
        /// </summary>
        public virtual string accountEmail { get; set; }
    }

    /// <summary>
    /// Identity and contact fields; psnIDCardType holds the same CRED_PSN_* codes that the
    /// request's psnIDCardType uses.
    /// </summary>
    public class Psninfo
    {

        /// <summary>
        /// 个人姓名
        /// </summary>
        public virtual string psnName { get; set; }

        /// <summary>
        /// 国家代码
        /// </summary>
        public virtual string psnNationality { get; set; }

        /// <summary>
        /// 实名证件号码
        /// </summary>
        public virtual string psnIDCardNum { get; set; }

        /// <summary>
        /// 实名证件类型
        /// </summary>
        public virtual string psnIDCardType { get; set; }

        /// <summary>
        /// 银行卡号
        /// </summary>
        public virtual string bankCardNum { get; set; }

        /// <summary>
        /// 个人账号绑定的手机号
        /// </summary>
        public virtual string psnMobile { get; set; }
    }


}
