/*
 * Lists the documents attached to one signing flow via a GET whose path carries EsignFlowId. The
 * response wraps a list of Doc entries with ids, names, URLs and rescind details.
 */
using System.Collections.Generic;

namespace Saas.ESign.Dtos.V1.Signflows
{
    public class FlowDocuments : EsignRequest
    {
        public override ESignRequestType HttpType => ESignRequestType.GET;

        /// <summary>
        /// Formatted on each read, so EsignFlowId has to be assigned before the URL is used.
        /// </summary>
        public override string Url => $"/v1/signflows/{this.EsignFlowId}/documents";

        public virtual string EsignFlowId { get;set;}
    }


    public class FlowDocumentsRespones : ESignRespones<FlowDocumentsResponesData>
    {

    }

    public class FlowDocumentsResponesData
    {
        public virtual List<Doc> docs { get; set; }
    }

    /// <summary>
    /// ctType and ctRescindStatus are nullable, so a field missing from the reply stays null
    /// instead of reading as 0, which would look like an ordinary or not-rescinded contract.
    /// </summary>
    public class Doc
    {
        /// <summary>
        /// 文档ID(fileId)
        /// </summary>
        public virtual string fileId { get; set; }
        /// <summary>
        /// 文档名称
        /// </summary>
        public virtual string fileName { get; set; }

        /// <summary>
        /// 文档URL
        /// </summary>
        public virtual string fileUrl { get; set; }

        /// <summary>
        /// 合同类型(0:普通合同,1:撤销合同,接口上传文档时传3的会变成1,2:撤销退回文件,3:撤销回退文件(新版同意回退功能生成))
        /// </summary>
        public virtual int? ctType { get; set; }

        /// <summary>
        /// 作废状态(0--未作废,1--已作废)
        /// </summary>
        public virtual int? ctRescindStatus { get; set; }

        /// <summary>
        /// 签署流程ID
        /// </summary>
        public virtual string flowId { get; set; }

        /// <summary>
        /// 新建的文档撤销流程ID
        /// </summary>
        public virtual string ctRescindProcessId { get; set; }

        /// <summary>
        /// 文档与流程关联关系
        /// </summary>
        public virtual string fileFlowRelationBeanList { get; set; }
    }
}
