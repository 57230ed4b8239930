using System.ComponentModel;

namespace Saas.ESign.Dtos.V3;

/// <summary>
/// 获取个人身份验证URL
/// </summary>
public class PsnAuthUrl : EsignRequest<PsnAuthUrlData>
{
    /// <summary>
    /// Sent as POST, with a PsnAuthUrlData payload describing the verification to request.
    /// </summary>
    public override ESignRequestType HttpType => ESignRequestType.POST;

    /// <summary>
    /// Relative path of the v3 endpoint; its reply is read as PsnAuthUrlRespones, which carries the
    /// verification link.
    /// </summary>
    public override string Url => "/v3/psn-auth-url";
}

/// <summary>
/// 获取个人身份验证URL
/// </summary>
public class PsnAuthUrlData : ESignRequestData
{
    /// <summary>
    /// 个人身份认证配置信息
    /// </summary>
    public virtual Psnauthconfig psnAuthConfig { get; set; }

    /// <summary>
    /// 关联服务器签名
    /// </summary>
    [DefaultValue(null)]
    public virtual Authorizeconfig authorizeConfig { get; set; }

    /// <summary>
    /// 认证完成后重定向配置信息
    /// </summary>
    [DefaultValue(null)]
    public virtual Redirectconfig redirectConfig { get; set; }

    /// <summary>
    /// 认证结果异步通知地址
    /// </summary>
    [DefaultValue("")]
    public virtual string notifyUrl { get; set; }

    /// <summary>
    /// 客户端类型
    /// </summary>
    [DefaultValue("")]
    public virtual string clientType { get; set; }
}

/// <summary>
/// 服务器返回值
/// </summary>
public class PsnAuthUrlRespones : ESignRespones<AuthUrlResponesData>
{
}
