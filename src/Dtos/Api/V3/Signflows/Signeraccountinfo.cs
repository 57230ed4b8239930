using System.ComponentModel;

namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    /// <summary>
    /// Identity details of the signer. Either certNo with certType, or bankCardNo, must be present;
    /// name is always required. Every string starts as null even though DefaultValue says empty.
    /// </summary>
    public class Signeraccountinfo
    {
        /// <summary>
        /// 姓名 必填 @post
        /// @type string
        /// @example 张三
        /// @maxLength 128
        /// </summary>
        [DefaultValue("")] public virtual string name { get; set; }

        /// <summary>
        /// 证件号 当bankCardNo为空时 必填 @post
        /// @type string
        /// @example 130192199909091231
        /// @maxLength 32
        /// </summary>
        [DefaultValue("")] public virtual string certNo { get; set; }

        /// <summary>
        /// 证件类型 当bankCardNo为空时 必填 @post
        /// @type string
        /// CRED_PSN_CH_IDCARD：居民身份证 默认
        /// CRED_PSN_CH_HONGKONG：港澳居民通行证
        /// CRED_PSN_CH_MACAO：澳门居民通行证
        /// CRED_PSN_CH_TWCARD：台湾居民通行证
        /// CRED_PSN_FOREIGNER: 外国人永久居留身份证
        /// </summary>
        [DefaultValue("")] public virtual string certType { get; set; }

        /// <summary>
        /// 银行卡号 当certNo和certType为空时 必填 @post
        /// @type string
        /// @example 6214839305093456
        /// @maxLength 32
        /// </summary>
        [DefaultValue("")] public virtual string bankCardNo { get; set; }
    }
}
