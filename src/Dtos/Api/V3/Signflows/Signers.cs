/*
 * Describes each signer added to a sign flow: signing and notice settings, a signerType,
 * organization or personal signer details, and the list of fields the signer signs. The nested
 * classes mirror the JSON body, and property names match the JSON keys because no renaming
 * attributes are used. Null and empty [DefaultValue] markers let a serializer set to skip default
 * values leave out the parts that were not set.
 */
using Saas.ESign.Dtos.V3.Organizations;
using System.Collections.Generic;
using System.ComponentModel;

namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    public class Signers
    {
        [DefaultValue(null)]
        public virtual SignConfig signConfig { get; set; }

        [DefaultValue(null)]
        public virtual NoticeConfig noticeConfig { get; set; }

        /// <summary>
        /// 类型(1-机构 2-个人)
        /// </summary>
        public virtual int signerType { get; set; }

        /// <summary>
        /// Per the signerType comment, type 1 (organization) goes with orgSignerInfo and type 2
        /// (person) with psnSignerInfo.
        /// </summary>
        [DefaultValue(null)]
        public virtual OrgSignerInfo orgSignerInfo { get; set; }

        [DefaultValue(null)]
        public virtual PsnSignerInfo psnSignerInfo { get; set; }

        /// <summary>
        /// signfields has no [DefaultValue], so it is written as null when unset unless the
        /// serializer settings ignore null values.
        /// </summary>
        public virtual List<Signfield> signfields { get; set; }
    }

    public class SignConfig
    {
        /// <summary>
        /// 强制阅读时长设置(单位秒 默认0不强制)
        /// </summary>
        [DefaultValue(0)]
        public virtual int forcedReadingTime { get; set; }

        /// <summary>
        /// 签署顺序(根据该字段进行排序)
        /// </summary>
        [DefaultValue(0)]
        public virtual int signOrder { get; set; }
    }

    public class NoticeConfig
    {
        /// <summary>
        /// 发送短信和邮箱通知
        /// SMS,EMAIL
        /// </summary>
        [DefaultValue("")]
        public virtual string noticeTypes { get; set; }
    }

    public class OrgSignerInfo
    {
        /// <summary>
        /// 机构ID
        /// </summary>
        [DefaultValue("")]
        public virtual string orgId { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        [DefaultValue("")]
        public virtual string orgName { get; set; }

        [DefaultValue(null)]
        public virtual OrgInfo orgInfo { get; set; }

        /// <summary>
        /// transactorInfo uses the Transactorinfo type from Saas.ESign.Dtos.V3, written out in
        /// full, while OrgInfo comes from the imported Organizations namespace.
        /// </summary>
        [DefaultValue(null)]
        public virtual Saas.ESign.Dtos.V3.Transactorinfo transactorInfo { get; set; }
    }

    public class PsnSignerInfo
    {
        /// <summary>
        /// 用户账号(推荐请使用用户编号查询)
        /// </summary>
        [DefaultValue("")]
        public virtual string psnAccount { get; set; }


        /// <summary>
        /// 用户编号
        /// </summary>
        [DefaultValue("")]
        public virtual string psnId { get; set; }

        [DefaultValue(null)]
        public virtual PsnInfo psnInfo { get; set; }
    }

    public class PsnInfo
    {
        [DefaultValue("")]
        public virtual string psnName { get; set; }

        [DefaultValue("")]
        public virtual string bankCardNum { get; set; }

        [DefaultValue("")]
        public virtual string psnIDCardNum { get; set; }

        [DefaultValue("")]
        public virtual string psnIDCardType { get; set; }
    }
}
