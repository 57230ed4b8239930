using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace Saas.ESign.Dtos.V3.Signflows
{
    /// <summary>
    /// flowId only forms the path. Everything else about the link is set on executeUrlData.
    /// </summary>
    public class executeUrl : EsignRequest<executeUrlData>
    {
        public override ESignRequestType HttpType => ESignRequestType.GET;

        public override string Url => $"/v3/signflows/{this.flowId}/executeUrl";
        /// <summary>
        /// 流程id
        /// </summary>
        public virtual string flowId { get; set; }
    }

    /// <summary>
    /// clientType starts as "PC", which differs from its DefaultValue(""), so "PC" is written even
    /// when defaults are ignored. urlType starts at 2, which equals its DefaultValue(2), so under
    /// DefaultValueHandling.Ignore it would be left out of the body; the query always carries it.
    /// </summary>
    public class executeUrlData : ESignRequestData
    {
        public override IReadOnlyDictionary<string, string> ConvertQuery()
        {
            var query = new Dictionary<string, string>(base.ConvertQuery());
            query.Add(nameof(urlType), urlType.ToString());
            return query;
        }

        /// <summary>
        /// 客户端类型
        /// </summary>
        [DefaultValue("")]
        public virtual string clientType { get; set; } = "PC";

        /// <summary>
        /// 客户端为APP时自定义跳转参数信息
        /// </summary>
        [DefaultValue("")]
        public virtual string appScheme { get; set; }

        /// <summary>
        /// 签署人账号(手机号或邮箱),流程配置为校验人脸时会使用该参数
        /// </summary>
        [DefaultValue("")]
        public virtual string signerAccount { get; set; }

        /// <summary>
        /// 授权人账号(手机号或邮箱), 流程配置为校验人脸时会使用该参数, 如果该参数为空则校验签署人的实名信息
        /// </summary>
        [DefaultValue("")]
        public virtual string authorizedAccount { get; set; }


        /// <summary>
        /// 合作方用户ID,合作方平台用户唯一标识,若传authorizedAccountId则signerAccountId必传；若传authorizedAccountId则signerAccount为authorizedAccount授权人操作
        /// </summary>
        [DefaultValue("")]
        public virtual string accountId { get; set; }
        /// <summary>
        /// 授权人账号ID,若传authorizedAccountId则signerAccountId必传；若传authorizedAccountId则signerAccount为authorizedAccount授权人操作
        /// </summary>
        [DefaultValue("")]
        public virtual string authorizedAccountId { get; set; }

        /// <summary>
        /// 跳转类型
        /// 1-重定向到签署链接，被签署人需要签署或者查看文档,2-重定向到签署结果链接页面
        /// </summary>        
        [DefaultValue(2)]
        public virtual int urlType { get; set; } = 2;
    }

    public class executeUrlRespones : ESignRespones<executeUrlResponesData>
    {

    }


    public class executeUrlResponesData
    {
        /// <summary>
        /// 签署链接
        /// </summary>
        public virtual string url { get; set; }

        /// <summary>
        /// 签署短链接
        /// </summary>
        public virtual string shortUrl { get; set; }
    }


}
