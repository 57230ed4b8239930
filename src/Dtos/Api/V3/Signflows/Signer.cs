using System.Collections.Generic;
using System.ComponentModel;

namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    /// <summary>
    /// One participant in a sign flow. Participants with a higher signOrder can sign only after
    /// those with a lower one have finished; per the comment, an omitted order means 1.
    /// </summary>
    public class Signer
    {
        /// <summary>
        /// 是否有平台自动签署方 选填 @post
        /// @type number 0-否 1-是
        /// </summary>
        [DefaultValue(false)] public virtual bool platformSign { get; set; }

        /// <summary>
        /// 签约顺序  选填，如果设置了参与方签署顺序。后面的参与方必须等前面的参与方完成签署才能执行签署。 不填默认签约顺序为1 @post
        /// @type number
        /// @example 1
        /// </summary>
        [DefaultValue(0)] public virtual int signOrder { get; set; }

        /// <summary>
        /// 富文本签署强制阅读时长 选填，设置文件强制阅读时间，签署页会根据文件页数/时间进行强制阅读等待时间计算。单位：秒 @post
        /// @type number
        /// @expample 10
        /// </summary>
        [DefaultValue(0)] public virtual int forceReadTime { get; set; }

        /// <summary>
        /// 签署人账号信息，必填 @post
        /// </summary>
        [DefaultValue(null)] public virtual Signeraccount signerAccount { get; set; }

        /// <summary>
        /// Signature fields for this participant; no initializer and no DefaultValue, so it stays
        /// null unless the caller sets it.
        /// </summary>
        public virtual List<Signfield> signfields { get; set; }

        /// <summary>
        /// 外部参与方编号
        /// </summary>
        [DefaultValue("")] public virtual string thirdOrderNo { get; set; }
    }
}
