using Newtonsoft.Json;

namespace Saas.ESign.Dtos.V3.Signflows
{
    /// <summary>
    /// Same GET path as the V3 SignFlow request. Here the accounts use Share.SignerAccount and
    /// signValidity is a nullable int.
    /// </summary>
    public class SignFlowStatus : EsignRequest
    {
        public override ESignRequestType HttpType => ESignRequestType.GET;

        public override string Url => $"/v3/sign-flow/{this.SignFlowId}";
        /// <summary>
        /// 签署流程ID
        /// </summary>
        public virtual string SignFlowId { get; set; }
    }


    public class SignFlowStatusRespones : ESignRespones<SignFlowStatusResponesData>
    {

    }

    /// <summary>
    /// signFlowEndTime is a string because it can hold 0 while the flow is a draft or still being
    /// signed.
    /// </summary>
    public class SignFlowStatusResponesData
    {
        /// <summary>
        /// 第三方应用ID
        /// </summary>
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
        /// 签署流程配置信息
        /// </summary>
        public virtual SignFlowConfigInfo signFlowConfigInfo { get; set; }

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
        /// 签署开始时间ISO8601
        /// </summary>
        public virtual string signFlowStartTime { get; set; }

        /// <summary>
        /// 签署成功完成时间ISO8601格式。当签署流程处于草稿状态（状态值为0）或签署中（状态值为1）时，该字段的值为0。
        /// </summary>
        public virtual string signFlowEndTime { get; set; }

        /// <summary>
        /// 签署流程状态
        ///     0---草稿
        ///     1---签署中(流程已经开始，至少一个文档被签署，但没有全部签署完)
        ///     2 ---完成(所有文档都签署完成)
        ///     3---撤销
        ///     4---归档中
        ///     5---过期
        ///     6---流程已解除(签署完的文档需要退回的状况出现，流程会解除，用户不需要再签署合同)
        ///     7---拒签
        /// </summary>
        public virtual int signFlowStatus { get; set; }

        /// <summary>
        /// The text comes from EsignHelp.GetFlowStatus. Codes 4 and 6 give an empty string, the
        /// same as an unknown code, so keep the numeric status when you need to tell them apart.
        /// </summary>
        public virtual string GetFlowStatusMessage()
        {
            return Share.EsignHelp.GetFlowStatus(this.signFlowStatus);
        }

        /// <summary>
        /// 签署流程描述
        /// </summary>
        public virtual string signFlowDescription { get; set; }

        /// <summary>
        /// 发起方账户ID
        /// </summary>
        public virtual string initiatorId { get; set; }

        /// <summary>
        /// 发起方账户信息
        /// </summary>
        public virtual Share.SignerAccount initiatorAccount { get; set; }

        /// <summary>
        /// 流程所属方账户ID
        /// </summary>
        public virtual string belongerId { get; set; }

        /// <summary>
        /// 流程所属方账户信息
        /// </summary>
        public virtual Share.SignerAccount belongerAccount { get; set; }

        /// <summary>
        /// 签署时效
        /// </summary>
        public virtual int? signValidity { get; set; }
    }

    /// <summary>
    /// This has the same fields as the V3 Signflowconfiginfo, but it lives in the Signflows
    /// namespace.
    /// </summary>
    public class SignFlowConfigInfo
    {

        /// <summary>
        /// 回调通知急webhook通知地址
        /// </summary>
        public virtual string notifyUrl { get; set; }

        /// <summary>
        /// 通知方式，字符串类型（支持webhook和消息队列两种方式），ALL/NOTIFY_URL/ROCKETMQ
        /// </summary>
        public virtual string noticeType { get; set; }

        /// <summary>
        /// 签署完成页面跳转URL（如有需要请先联系e签宝申请使用）
        /// </summary>
        public virtual string redirectUrl { get; set; }

        /// <summary>
        /// 调用接口的客户端环境类型,CLIENT_H5,CLIENT_APP,CLIENT_PC
        /// </summary>
        public virtual string clientType { get; set; }
    }
}
