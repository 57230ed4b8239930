/*
URL 	接口方式 	内容类型 	需要验签 	备注
域名/v3/org-auth-url 	POST 	Application/Json 	是 	生成机构认证页面-建议使用
域名/v3/{userAccount}/auth-flow 	POST 	Application/Json 	是 	生成经办人认证页面-已废弃，不建议使用
 */

using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace Saas.ESign.Dtos.V3
{
    /// <summary>
    /// Request for the organization authentication page. It is a POST, so RequestData must be set
    /// before signing, because the POST signing path reads the body with no null fallback.
    /// </summary>
    public class OrgAuthUrl : EsignRequest<OrgAuthUrlData>
    {
        public override ESignRequestType HttpType => ESignRequestType.POST;
        /// <summary>
        /// The path has no placeholders, so everything this call needs travels in the JSON body of
        /// OrgAuthUrlData.
        /// </summary>
        public override string Url => "/v3/org-auth-url";
    }

    /// <summary>
    /// 机构证书申请地址——PC端——使用#链接方式
    /// </summary>
    //请求示例
    //{
    //    // 应用ID 请替换成自己的appId
    //   "X-Tsign-Open-App-Id":"1234567890",
    //    // O认证模式 快速ORG_AUTO 扫码模式ORG
    //    "X-Tsign-Open-Auth-Mode":"Signature",
    //    // 当前时间时间戳
    //    "X-Tsign-Open-Ca-Timestamp":"1621242435460",
    //    // 签名 参考签名方法文档
    //    "X-Tsign-Open-Ca-Signature":"jzHeJy3TyGImCcfmGDO91Zfm4p7RZjmXxtOmsLLFVi0="
    //}
    public class OrgAuthUrlData : ESignRequestData
    {
        /// <summary>
        /// This property has no DefaultValue attribute, but a null value is still left out of the
        /// body because the shared serializer settings ignore nulls.
        /// </summary>
        public virtual Orgauthconfig orgAuthConfig { get; set; }

        /// <summary>
        /// With DefaultValueHandling.Ignore, a property equal to its DefaultValue is not written. A
        /// null or "" member below is left out of the body rather than sent empty.
        /// </summary>
        [DefaultValue(null)]
        public virtual Authorizeconfig authorizeConfig { get; set; }

        [DefaultValue(null)]
        public virtual Redirectconfig redirectConfig { get; set; }

        /// <summary>
        /// ALL（全部） PC（优化后的pc端） H5（适配于h5浏览器自动唤醒y签署方的h5签署功能） PC_SHORT（已废弃参考PC） H5支付宝插件 WX_JS
        /// </summary>
        [DefaultValue("")]
        public virtual string clientType { get; set; }

        /// <summary>
        /// 异步通知
        ///
        /// 参与方完成认证动作之后，系统自动推送异步通知至notifyUrl（传入无效url则无法推送）。异步通知示例  example/flow_auth_notify.json
        ///
        /// 推送重试机制为尝试3次（3次间隔分别为3s、3s、27s），当3次推送异步通知均未应答，则放弃推送。若响应码为5xx则尝试重试，否则不做重试
        /// </summary>
        [DefaultValue("")]
        public virtual string notifyUrl { get; set; }

        /// <summary>
        /// 小程序唤醒协议-白名单机制
        /// 格式示例:e_sign://miniProgram/approveType/approveProcess/instanceId,
        /// 缺乏合法性校验，请传有效的appScheme
        /// </summary>
        [DefaultValue("")]
        public virtual string appScheme { get; set; }
    }

    /// <summary>
    /// Wraps code, message and an AuthUrlResponesData payload.
    /// </summary>
    public class OrgAuthUrlRespones : ESignRespones<AuthUrlResponesData>
    {
    }

    /// <summary>
    /// orgName and orgId both default to "", so an unset one is left out of the JSON instead of
    /// being sent as an empty string.
    /// </summary>
    public class Orgauthconfig
    {
        /// <summary>
        /// 机构名称
        /// </summary>
        [DefaultValue("")]
        public virtual string orgName { get; set; }

        /// <summary>
        ///机构编号。eSign平台查询每个机构的唯一编号。
        /// </summary>
        [DefaultValue("")]
        public virtual string orgId { get; set; }

        /// <summary>
        /// 机构信息
        /// </summary>
        [DefaultValue(null)]
        public virtual Orginfo orgInfo { get; set; }

        /// <summary>
        /// 机构证书认证页面配置
        /// </summary>
        [DefaultValue(null)]
        public virtual Orgauthpageconfig orgAuthPageConfig { get; set; }

        /// <summary>
        /// 经办人信息
        /// </summary>
        public virtual Transactorinfo transactorInfo { get; set; }

        /// <summary>
        /// 经办人AuthPageConfig已废弃，请使用Orgauthconfig.OrgAuthPageConfig
        /// </summary>
        [DefaultValue(null)]
        public virtual Transactorauthpageconfig transactorAuthPageConfig { get; set; }
    }

    /// <summary>
    /// Every field defaults to "", so only the identity fields that are filled in are sent.
    /// </summary>
    public class Orginfo
    {
        /// <summary>
        /// 证件号码
        /// </summary>
        [DefaultValue("")]
        public virtual string orgIDCardNum { get; set; }

        /// <summary>
        /// 证件类型检验说明
        ///
        ///枚举值文档  启用检查后提交务必检查证件号码，举证权限为SIGN_STATUS_PASSED  可选
        ///
        ///社会信用证代码 CRED_ORG_USCC可选
        ///
        ///事业单位证书 CRED_ORG_CNINSTITUTIONCODE可选
        ///
        ///税务登记号 CRED_ORG_TAXNO可选
        ///
        ///工商注册号 CRED_ORG_REGCODE可选
        ///
        ///组织机构代码 CRED_ORG_CODE可选
        ///
        ///
        ///注意  勿使用“其他”字段选项，将无法通过认证
        /// </summary>
        [DefaultValue("")]
        public virtual string orgIDCardType { get; set; }

        /// <summary>
        /// 法人姓名
        /// </summary>
        [DefaultValue("")]
        public virtual string legalRepName { get; set; }

        /// <summary>
        /// 法人证件号码
        /// </summary>
        [DefaultValue("")]
        public virtual string legalRepIDCardNum { get; set; }

        /// <summary>
        /// 法人证件类型
        /// </summary>
        [DefaultValue("")]
        public virtual string legalRepIDCardType { get; set; }
    }

    /// <summary>
    /// Both lists default to null and are omitted while null. An empty list is not equal to null,
    /// so it is serialized as [].
    /// </summary>
    public class Orgauthpageconfig
    {
        /// <summary>
        /// 发起机构证书页面默认的机构名称
        /// </summary>
        [DefaultValue("")]
        public virtual string orgDefaultAuthMode { get; set; }

        /// <summary>
        /// 发起机构证书页面默认的机构名称
        /// </summary>
        [DefaultValue(null)]
        public virtual List<string> orgAvailableAuthModes { get; set; }

        /// <summary>
        /// 默认机构证书申请方式ORG_AGENT,ORG_AUTO等
        /// </summary>
        [DefaultValue(null)]
        public virtual List<string> orgEditableFields { get; set; }
    }

    /// <summary>
    /// 经办人已辞，停用，不建议使用
    /// </summary>
    public class Transactorinfo
    {
        /// <summary>
        /// psnAccount (string, optional): 经办人手机号（orgName和orgId二选一传参或同时传参，机构简单认证时，此参数无需传入） ,
        /// </summary>
        [DefaultValue("")]
        public virtual string psnAccount { get; set; }

        /// <summary>
        /// psnId
        /// 经办人编号（orgName和orgId二选一传参或同时传参，机构简单认证时，此参数无需传入）
        /// </summary>
        [DefaultValue("")]
        public virtual string psnId { get; set; }

        /// <summary>
        /// psnInfo
        /// 经办人信息
        /// </summary>
        [DefaultValue(null)]
        public virtual Psninfo psnInfo { get; set; }
    }
}
