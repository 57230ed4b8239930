using System.ComponentModel;

namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    /// <summary>
    /// Signing-page options. The DefaultValue attributes do not match every initializer:
    /// signPlatform starts as "1" and batchDropSeal as true, so serializers that skip default
    /// values still send them.
    /// </summary>
    public class Signconfig
    {
        /// <summary>
        /// 自定义跳转地址 选填 @post
        /// @type string
        /// @example http://www.timevale.cn
        /// @maxLength 256
        /// </summary>
        [DefaultValue("")] public virtual string redirectUrl { get; set; }

        /// <summary>
        /// 倒计时时长 选填 @post
        /// @type number 0-是不倒计时 10-是默认值 60-是最大值
        /// </summary>
        [DefaultValue(0)] public virtual int countdown { get; set; }

        /// <summary>
        /// 跳转延迟时长 选填 @post
        /// @type number 0-是不延迟 ，
        /// </summary>
        [DefaultValue(0)] public virtual int redirectDelayTime { get; set; }

        /// <summary>
        /// 签署窗口大小 选填 @post
        /// @type number
        /// @description 1、默认是大窗，其他自定义
        /// </summary>
        [DefaultValue("")] public virtual string signPlatform { get; set; } = "1";

        /// <summary>
        /// 批量签署是否默认加盖印章 选填 @post
        /// @type number 0-否 1-是，选填
        /// @expample 1
        /// </summary>
        [DefaultValue(true)] public virtual bool batchDropSeal { get; set; } = true;

        /// <summary>
        /// 移动端静默签方式 默认为0 选填 @post
        /// @type number 0:短信验签；1:人脸识别
        /// </summary>
        [DefaultValue(0)] public virtual int mobileShieldWay { get; set; }
    }
}
