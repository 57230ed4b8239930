using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace Saas.ESign.Dtos.V3
{
    /// <summary>
    /// Identity and page settings for one person's authorisation. The DefaultValue attributes only
    /// affect output when Newtonsoft.Json runs with a DefaultValueHandling setting that reads them.
    /// </summary>
    public class Psnauthconfig
    {

        /// <summary>
        /// 个人认证账号
        /// </summary>
        [DefaultValue("")]
        public virtual string psnAccount { get; set; }

        /// <summary>
        /// 查询获取到的e签宝个人账号唯一标识
        /// </summary>
        [DefaultValue("")]
        public virtual string psnId { get; set; }

        /// <summary>
        /// 个人认证账号对应的身份信息
        /// </summary>
        [DefaultValue(null)]
        public virtual Psninfo psnInfo { get; set; }

        /// <summary>
        /// 个人认证页面配置项,为实现区分用户是主动认证自动认证而设置的
        /// </summary>
        [DefaultValue(null)]
        public virtual Psnauthpageconfig psnAuthPageConfig { get; set; }
    }

    /// <summary>
    /// The default mode and the listed modes are plain strings. Nothing here checks that the
    /// default mode is one of the available modes.
    /// </summary>
    public class Psnauthpageconfig
    {
        /// <summary>
        /// 个人默认认证方式
        /// </summary>
        [DefaultValue("")]
        public virtual string psnDefaultAuthMode { get; set; }

        /// <summary>
        /// 个人授权时页面显示的认证方式
        /// 枚举如下：SMSCODE("验证码认证"),ALIPAY("支付宝官方认证"),FACE("人脸识别实名认证"),WITHHOLD("银行卡认证");
        /// </summary>
        public virtual string[] psnAvailableAuthModes { get; set; }
    }

    /// <summary>
    /// The scope list stays null until it is assigned. It has no DefaultValue attribute, unlike the
    /// other properties in this file.
    /// </summary>
    public class Authorizeconfig
    {
        public List<string> authorizedScopes { get; set; }
    }

    /// <summary>
    /// This type has no defaults. Each field is null when the response leaves it out.
    /// </summary>
    public class AuthUrlResponesData
    {

        /// <summary>
        /// 授权URL
        /// </summary>
        public virtual string authUrl { get; set; }

        /// <summary>
        /// 授权短链URL
        /// </summary>
        public virtual string authShortUrl { get; set; }

        /// <summary>
        /// 授权流程ID,主要用于授权记录查询。如果授权短链过期，可以通过授权流程ID再次重新获取授权短链
        /// </summary>
        public virtual string authFlowId { get; set; }
    }
    
    /// <summary>
    /// This is a separate type from Persons.Psninfo, which adds psnNationality and has no
    /// DefaultValue attributes. Code that imports both namespaces must qualify the name.
    /// </summary>
    public class Psninfo
    {
        /// <summary>
        /// 身份信息联合校验:为实名认证时的姓名。目前只支持输入中国大陆个人真实姓名。（中文名字，字数最多20个，少数民族姓名字数可适当放宽。不要输入繁体，如果简繁传入，会导致验真失败。）
        /// </summary>
        [DefaultValue("")]
        public virtual string psnName { get; set; }

        /// <summary>
        /// 身份信息联合校验:实名认证时的证件号码。
        /// </summary>
        [DefaultValue("")]
        public virtual string psnIDCardNum { get; set; }

        /// <summary>
        /// 身份信息联合校验:为实名认证时实名证件号码类型，目前只支持输入中国大陆证件类型，不输入默认为"中国大陆居民身份证"。
        /// CRED_PSN_CH_IDCARD:中国大陆居民身份证 CRED_PSN_CH_HONGKONG:香港来往大陆通行证 CRED_PSN_CH_MACAO:澳门来往大陆通行证 CRED_PSN_CH_TWCARD:台湾来往大陆通行证
        /// CRED_PSN_PASSPORT:护照
        /// </summary>
        [DefaultValue("")]
        public virtual string psnIDCardType { get; set; }

        /// <summary>
        /// 身份信息联合校验:手机号，目前只支持输入中国大陆个人的真实手机
        /// </summary>
        [DefaultValue("")]
        public virtual string psnMobile { get; set; }

        /// <summary>
        /// 身份信息联合校验:银行卡号，如果传psnIDCardNum（证件号）和psnName（证件名称）会进行万要素核身校验
        /// </summary>
        [DefaultValue("")]
        public virtual string bankCardNum { get; set; }
    }

    /// <summary>
    /// The delay is carried as a string, not a number. redirectUrl is not virtual, so a derived
    /// class cannot override it the way it can the other members.
    /// </summary>
    public class Redirectconfig
    {
        /// <summary>
        /// 跳转延迟时间
        /// </summary>
        [DefaultValue("")]
        public virtual string redirectDelayTime { get; set; }

        [DefaultValue("")]
        public string redirectUrl { get; set; }
    }
    /// <summary>
    /// This reads one flow by putting signFlowId straight into the path. A null id gives
    /// "/v3/sign-flow/". SignFlowStatus calls the same path but maps the result to a different
    /// response type.
    /// </summary>
    public class SignFlow : EsignRequest
    {
        public override ESignRequestType HttpType => ESignRequestType.GET;

        public override string Url => $"/v3/sign-flow/{signFlowId}";

        /// <summary>
        /// 签署流程ID
        /// </summary>
        public virtual string signFlowId { get; set; }
    }


    public class SignFlowRespones : ESignRespones<SignFlowResponesData>
    {

    }

    /// <summary>
    /// signFlowStatus uses the same codes that EsignHelp.GetFlowStatus turns into text. Start, end
    /// and expiry times stay as strings and are not parsed. The two contract fields are nullable,
    /// so a missing value stays null instead of becoming 0.
    /// </summary>
    public class SignFlowResponesData
    {
        public virtual string appId { get; set; }

        /// <summary>
        /// 是否自动归档
        /// </summary>
        public virtual bool autoArchive { get; set; }

        /// <summary>
        /// 签署流程标题
        /// </summary>
        public virtual string signFlowTitle { get; set; }

        /// <summary>
        /// 配置信息
        /// </summary>
        public virtual Signflowconfiginfo signFlowConfigInfo { get; set; }

        /// <summary>
        /// 归档文件有效期,从签署完成日开始计算,如果为空则为永久有效
        /// </summary>
        public virtual int? contractValidity { get; set; }

        /// <summary>
        /// 合同到期提醒
        /// </summary>
        public virtual int? contractRemind { get; set; }

        /// <summary>
        /// 签署流程ID
        /// </summary>
        public virtual string signFlowId { get; set; }

        /// <summary>
        /// 签署时间
        /// </summary>
        public virtual string signFlowStartTime { get; set; }

        /// <summary>
        /// 签署结束时间
        /// </summary>
        public virtual string signFlowEndTime { get; set; }

        /// <summary>
        /// 签署流程状态
        /// </summary>
        public virtual int signFlowStatus { get; set; }

        /// <summary>
        /// 签署流程描述
        /// </summary>
        public virtual string signFlowDescription { get; set; }

        /// <summary>
        /// 发起方ID
        /// </summary>
        public virtual string initiatorId { get; set; }

        /// <summary>
        /// 签署流程发起方
        /// </summary>
        public virtual AccountBase initiatorAccount { get; set; }

        /// <summary>
        /// 流程所属方ID
        /// </summary>
        public virtual string belongerId { get; set; }

        /// <summary>
        /// 流程所属方
        /// </summary>
        public virtual AccountBase belongerAccount { get; set; }

        /// <summary>
        /// 签署时效
        /// </summary>
        public virtual string signExpireTime { get; set; }
    }

    /// <summary>
    /// This has the same four fields as Signflows.SignFlowConfigInfo. The two types are not
    /// interchangeable.
    /// </summary>
    public class Signflowconfiginfo
    {
        /// <summary>
        /// 回调通知url
        /// </summary>
        public virtual string notifyUrl { get; set; }

        /// <summary>
        /// 通知方式
        ///     ALL:支持webhook和消息队列两种方式（默认。推荐使用Webhook）
        ///     NOTIFY_URL:只支持notifyUrl回调
        ///     ROCKETMQ:只支持消息队列回调
        /// </summary>
        public virtual string noticeType { get; set; }

        /// <summary>
        /// 签署完成回调地址
        ///     指定证书用户的签署流程,签署完成后的回调地址
        /// </summary>
        public virtual string redirectUrl { get; set; }

        /// <summary>
        /// 调用接口的客户端环境类型
        ///     CLIENT_H5(H5)
        ///     CLIENT_APP(APP)
        ///     CLIENT_PC(PC)
        /// </summary>
        public virtual string clientType { get; set; }
    }

    /// <summary>
    /// This has the same shape as Share.SignerAccount, but the two types are not related.
    /// </summary>
    public class AccountBase
    {
        /// <summary>
        /// 如果是个人，获取手机号。如果是企业，获取经办人信息中的手机号
        /// </summary>
        public virtual string mobile { get; set; }

        /// <summary>
        /// 如果是个人，获取邮箱号。如果是企业，获取经办人信息中的邮箱号
        /// </summary>
        public virtual string email { get; set; }

        /// <summary>
        /// 如果是企业，获取名称
        /// </summary>
        public virtual string orgName { get; set; }
    }




}
