using System.ComponentModel;

namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    /// <summary>
    /// Identifies the signer's account: signerAccount is required when signerAccountInfo is empty,
    /// and orgAccountInfo is needed when the authorized account is an organisation.
    /// </summary>
    public class Signeraccount
    {
        /// <summary>
        /// 参与方平台账号（个人：个人邮箱/手机号，企业：企业认证邮箱） 当signerAccountInfo为空时 必填 @post
        /// @type string
        /// @example signer@mail.example
        /// </summary>
        [DefaultValue("")] public virtual string signerAccount { get; set; }

        /// <summary>
        /// 签署账号认证信息 当signerAccount不为空时 选填 @post
        /// @type object
        /// </summary>
        [DefaultValue(null)] public virtual Signeraccountinfo signerAccountInfo { get; set; }

        /// <summary>
        /// 授权账号 如果不传授权账号 e签宝会生成一个并且返回 该字段用于多个签署人是同一个账号的时候 校验账号是否一致 选填 @post
        /// @type string
        /// @expample signer@mail.example
        /// </summary>
        [DefaultValue("")] public virtual string authorizedAccount { get; set; }


        /// <summary>
        /// 个人账户注册信息 授权账户是企业账户的时候 需要传递该对象 选填 @post
        /// @type object
        /// </summary>
        [DefaultValue(null)] public virtual Orgaccountinfo orgAccountInfo { get; set; }
    }
}
