/*
 * Builds a one-step "create signing flow" call: a POST whose data object bundles the flow settings
 * (Flowinfo), signers, documents, optional attachments and optional copiers, and whose response
 * wraps only the new flow's flowId. Flowinfo nests Flowconfiginfo, which in turn holds the
 * identity-check, callback and signing sub-configurations. The [DefaultValue] attributes record
 * each optional field's default, which a serializer set to ignore defaults would use to leave that
 * field out.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    /// <summary>
    /// The path has no placeholders, so nothing about the flow is taken from this request object
    /// itself; every setting comes from its CreateFlowOneStepData.
    /// </summary>
    public class CreateFlowOneStep : EsignRequest<CreateFlowOneStepData>
    {
        public override ESignRequestType HttpType => ESignRequestType.POST;

        public override string Url => "/api/v3/signflows/createFlowOneStep";
    }



    /// <summary>
    /// signers and docs carry no [DefaultValue] attribute, unlike attachments and copiers, which
    /// default to null.
    /// </summary>
    public class CreateFlowOneStepData : ESignRequestData
    {
        /// <summary>
        /// 签署流程配置
        /// </summary>
        public virtual Flowinfo flowInfo { get; set; }

        public List<Signer> signers { get; set; }
        public List<SignDoc> docs { get; set; }

        /// <summary>
        /// 附件列表
        /// </summary>
        [DefaultValue(null)]
        public List<Attachment> attachments { get; set; }

        /// <summary>
        /// 抄送方配置
        /// </summary>
        [DefaultValue(null)]
        public virtual List<Copier> copiers { get; set; }

    }

    /// <summary>
    /// The response envelope's data is a single object carrying the created flow's identifier.
    /// </summary>
    public class CreateFlowOneStepRespones : ESignRespones<CreateFlowOneStepResponesData> { }

    public class CreateFlowOneStepResponesData
    {
        /// <summary>
        /// Plain string id of the flow just created; this response holds nothing else.
        /// </summary>
        public virtual string flowId { get; set; }
    }

    /// <summary>
    /// All five members default to 0 or the empty string, so a Copier built without setting them
    /// describes no account at all.
    /// </summary>
    public class Copier
    {
        /// <summary>
        /// 抄送方账号类型
        /// 抄送方主体类型（当前默认都是抄送个人的，就是个人，抄送企业）
        /// </summary>
        [DefaultValue(0)]
        public virtual int copierIdentityAccountType { get; set; }

        /// <summary>
        /// 抄送方e签宝账号（手机号或邮箱，二选一必输）
        /// </summary>
        [DefaultValue("")]
        public virtual string copierAccount { get; set; }

        /// <summary>
        /// 合作伙伴该e签宝账号在e签宝平台上的唯一标识，合作伙伴侧与e签宝账号标号对应关系
        /// </summary>
        [DefaultValue("")]
        public virtual string copierAccountId { get; set; }

        /// <summary>
        /// 抄送方邮箱或手机号
        /// </summary>
        [DefaultValue("")]
        public virtual string copierIdentityAccount { get; set; }

        /// <summary>
        /// 合作伙伴侧抄送方唯一标识
        /// </summary>
        [DefaultValue("")]
        public virtual string copierIdentityAccountId { get; set; }
    }


    /// <summary>
    /// The time-based fields use different units, so they are not interchangeable. For example, a
    /// seven-day signing window is 7 × 86400 = 604800 in signValidity (seconds), while
    /// contractValidity = 1 means one year and contractRemind = 1 means one month.
    /// </summary>
    public class Flowinfo
    {
        /// <summary>
        /// 业务场景
        /// </summary>
        public string businessScene { get; set; }

        /// <summary>
        /// 归档条件：是否自动归档
        /// </summary>
        [DefaultValue(false)]
        public bool autoArchive { get; set; }

        /// <summary>
        /// 发起条件：是否自动发起
        /// </summary>
        [DefaultValue(false)]
        public bool autoInitiate { get; set; }

        /// <summary>
        /// 签署时效(单位：s)
        /// </summary>
        [DefaultValue(0L)]
        public long signValidity { get; set; }

        /// <summary>
        /// 归档文件有效期/合同有效期,从签署完成日开始计算(年)
        /// </summary>
        [DefaultValue(0L)]
        public long contractValidity { get; set; }

        /// <summary>
        /// 合同到期提醒(月)
        /// </summary>
        [DefaultValue(0)]
        public int contractRemind { get; set; }

        /// <summary>
        /// 发起方账户ID
        /// </summary>
        [DefaultValue("")]
        public virtual string initiatorAccountId { get; set; }

        /// <summary>
        /// 授权人账户ID
        /// </summary>
        [DefaultValue("")]
        public virtual string initiatorAuthorizedAccountId { get; set; }

        /// <summary>
        /// 配置信息
        /// </summary>
        [DefaultValue(null)]
        public virtual Flowconfiginfo flowConfigInfo { get; set; }
    }

    /// <summary>
    /// Each of the three sub-configurations defaults to null, so any of them can be omitted
    /// independently of the other two.
    /// </summary>
    public class Flowconfiginfo
    {
        ///<summary>
        ///认证配置：认证合同流程参与方身份
        ///</summary>
        [DefaultValue(null)]
        public virtual Identificationconfig identificationConfig { get; set; }


        ///<summary>
        ///回调配置：配置签署回调信息
        ///</summary>
        [DefaultValue(null)]
        public virtual Notifyconfig notifyConfig { get; set; }

        /// <summary>
        /// 签名配置：控制流程参与方签署文档所使用的签署方式（如文档印章还是手写签名等）
        /// </summary>
        [DefaultValue(null)]
        public virtual Signconfig signConfig { get; set; }
    }

    /// <summary>
    /// Every list defaults to null and holds its codes as strings. So a choice of methods 3 and 4
    /// in personAuthAdvancedEnabled is stored as the strings "3" and "4". personAuthAdvancedEnabled
    /// is the one member here not declared virtual.
    /// </summary>
    public class Identificationconfig
    {
        /// <summary>
        /// 个人支持实名认证类型
        /// 枚举如下：SMSCODE,ALIPAY,FACE,WITHHOLD,BANK,BANK_OFFLINE
        /// </summary>
        [DefaultValue(null)]
        public virtual List<string> personAvailableAuthTypes { get; set; }


        /// <summary>
        /// 个签约方签署文件时支持的身份验证的类型
        ///1---绑定手机号验证码验证，2---人脸识别验证，3---绑定手机号验证码验证+人脸识别验证，4---银行卡验证码验证。 
        ///5---绑定手机号验证码验证+人脸识别验证+银行卡验证码验证。可同时支持两种以上的方式
        ///（例:authForm :[1,2]）
        ///POST方式时,值为{"personAuthAdvancedEnabled":[3,4]}
        /// </summary>
        [DefaultValue(null)]
        public List<string> personAuthAdvancedEnabled { get; set; }

        /// <summary>
        /// 企业支持实名认证类型
        /// </summary>
        [DefaultValue(null)]
        public virtual List<string> orgAvailableAuthTypes { get; set; }

        /// <summary>
        /// 签署方代替/继承/法定时允许配置的类型。个人支持类型---EXPLOIT、INHERIT、LEGAL。企业支持类型----EXPLOIT、LEGAL
        /// </summary>
        [DefaultValue(null)]
        public virtual List<string> willTypes { get; set; }

        /// <summary>
        /// 指定合作伙伴文件参数
        /// </summary>
        [DefaultValue("")]
        public virtual string faceVideoTemplate { get; set; }
    }
}
