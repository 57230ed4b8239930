/*
 * Describes one document in a sign flow: its file id, display name, an encryption flag held as an
 * int, and a password that, per its comment, applies only when encryption is set.
 */
using System.ComponentModel;

namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    public class SignDoc
    {
        public virtual string fileId { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        [DefaultValue("")]
        public virtual string fileName { get; set; }

        /// <summary>
        /// 是否加密
        /// </summary>
        [DefaultValue(0)]
        public virtual int encryption { get; set; }

        /// <summary>
        /// 文件密码(设置文件加密时有效)
        /// </summary>
        [DefaultValue("")]
        public virtual string filePassword { get; set; }
    }
}
