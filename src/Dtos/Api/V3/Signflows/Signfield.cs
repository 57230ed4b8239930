/*
 * Describes one place where a signer signs a file: auto-signing, actor identity, seal choice,
 * signing type, position on the page, and an optional signing-date stamp with its own position.
 * Posbean and Signdatebean hold the page as a string and the X/Y coordinates as floats.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    public class Signfield
    {
        /// <summary>
        /// 是否需要自动签署
        /// </summary>
        [DefaultValue(false)]
        public virtual bool autoExecute { get; set; }

        /// <summary>
        /// 签署人类型(0-通用类型；1-以个人身份进行签署；2-以机构身份进行签署)
        /// </summary>
        [DefaultValue(0)]
        public virtual int actorIndentityType { get; set; }

        public virtual string fileId { get; set; }

        /// <summary>
        /// sealIds takes a list of seal ids alongside the single sealId string; it has no
        /// [DefaultValue], so an unset list stays null.
        /// </summary>
        public virtual List<string> sealIds { get; set; }

        /// <summary>
        /// 印章ID
        /// </summary>
        [DefaultValue("")]
        public virtual string sealId { get; set; }

        /// <summary>
        /// 使用印章的业务类型
        /// </summary>
        [DefaultValue("")]
        public virtual string sealBizTypes { get; set; }

        /// <summary>
        /// 合同专用章(盖骑缝章还是盖多次)
        /// </summary>
        [DefaultValue("")]
        public virtual string sealType { get; set; }

        /// <summary>
        /// 签署类型(1-手动签署,2-自动签署,3-静默签署)
        /// </summary>
        [DefaultValue(1)]
        public virtual int signType { get; set; } = 1;

        [DefaultValue(null)]
        public virtual Posbean posBean { get; set; }

        [DefaultValue(0)]
        public virtual int width { get; set; }

        /// <summary>
        /// 签署日期
        /// </summary>
        [DefaultValue(0)]
        public virtual int signDateBeanType { get; set; }

        [DefaultValue(null)]
        public virtual Signdatebean signDateBean { get; set; }

        /// <summary>
        /// The initializer matches the attribute because [DefaultValue] does not set a value;
        /// without it the property would start as false and, under a skip-defaults setting, be
        /// written out as false. signType above pairs its initializer of 1 with its attribute in
        /// the same way.
        /// </summary>
        [DefaultValue(true)]
        public virtual bool assignedPosbean { get; set; } = true;
    }

    public class Posbean
    {
        [DefaultValue("")]
        public virtual string posPage { get; set; }

        [DefaultValue(0f)]
        public virtual float posX { get; set; }

        [DefaultValue(0f)]
        public virtual float posY { get; set; }
    }

    public class Signdatebean
    {
        [DefaultValue(0)]
        public virtual int fontSize { get; set; }

        [DefaultValue("")]
        public virtual string format { get; set; }

        [DefaultValue("")]
        public virtual string posPage { get; set; }

        [DefaultValue(0f)]
        public virtual float posX { get; set; }

        [DefaultValue(0f)]
        public virtual float posY { get; set; }
    }
}
