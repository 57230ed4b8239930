/*
 * Pairs a file id with an attachment name; both properties declare an empty-string [DefaultValue].
 */
using System.ComponentModel;

namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    public class Attachment
    {
        [DefaultValue("")]
        public virtual string fileId { get; set; }

        /// <summary>
        /// 附件名称
        /// </summary>
        [DefaultValue("")]
        public virtual string attachmentName { get; set; }
    }
}
