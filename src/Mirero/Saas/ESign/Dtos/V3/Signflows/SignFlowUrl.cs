using Mirero.Saas.ESign.Dtos.V3.Signflows;
using Newtonsoft.Json;
using Saas.ESign;
using System.ComponentModel;

namespace Mirero.Saas.ESign.Dtos.V3.Signflows
{
    /// <参考>
    /// 域名地址:https://smlopenapi.esign.cn/doc/v3/SignFlow/SignFlowGetSignUrlRequest.html
    /// </参考>
    public class SignFlowUrl : EsignRequest<SignFlowUrlData>
    {
        /// <summary>
        /// Under the shared serializer settings, needLogin false, urlType 1 and clientType "ALL"
        /// equal their DefaultValue and are left out of the body. Only values that differ, such as
        /// urlType 2, are sent.
        /// </summary>
        public override ESignRequestType HttpType => ESignRequestType.POST;

        /// <summary>
        /// The POST signature covers this path as it stands, without a query string, so SignFlowId
        /// must be set before signing. A null value yields "/v3/sign-flow//sign-url".
        /// </summary>
        public override string Url => $"/v3/sign-flow/{SignFlowId}/sign-url";

        /// <signFlowId>
        /// 可选, 签署流程ID
        ///
        /// Path
        ///
        /// [1,50]
        ///
        /// 32位字符串(字母+数字组合)
        /// </signFlowId>
        public virtual string SignFlowId { get; set; }
    }

    /// <通用响应数据>
    /// 成功：{"requestId":"590ac98adc924750aa576e9c5400c462",
    //"code":0,
    //"message":"",
    //"data":{
    //    "shortUrl":"https://smlopenapi.esign.cn/s/5xmH12E",
    //    "url":"https://smlopenapi.esign.cn?com.qq.weixin.mini"}
    //}
    ///
    /// 失败:{"requestId":"590ac98adc924750aa576e9c5400c462","code":110008,"message":"签署人尚未签署","data":null}
    /// </通用响应数据>
    /// <message>message</message>
    public class SignFlowUrlRespones : ESignRespones<SignFlowUrlResponesData>
    {
    }

    /// <summary>
    /// According to the field notes, shortUrl is empty while the flow has not been started, so an
    /// empty shortUrl is an expected result.
    /// </summary>
    public class SignFlowUrlResponesData
    {
        /// <返回数据>
        ///
        /// </返回数据>
        /// <shortUrl> 短签署地址 shortUrl (string, optional): 签署链接(短)，若签署流程未发起状态则该值为空 </shortUrl>
        public virtual string shortUrl { get; set; }

        /// <url>
        /// url (string, optional): 签署链接
        /// </url>
        public virtual string url { get; set; }
    }

    /// <参考>
    /// 获取签署链接
    /// 域名地址:https://smlopenapi.esign.cn/doc/v3/SignFlow/SignFlowGetSignUrlRequest.html
    /// </参考>
    public class SignFlowUrlData : ESignRequestData
    {
        /// <needLogin>
        /// 可选, 是否需要登录
        /// 是否需要登录: true-需要登录/false-不需要登录(生成的签署链接无需登录，直接签署)
        ///
        /// Body
        ///
        /// N/A
        ///
        /// bool
        ///
        /// 任意
        /// </needLogin>
        [DefaultValue(false)]
        public virtual bool needLogin { get; set; }

        /// <urlType>
        ///
        /// 可选, URL类型
        /// 签署链接URL类型：1-生成签署H5链接，2-生成签署小程序链接
        /// 注意: 当该值为2时，clientType可选值中除了PC_XS外必须要选一个 且 appScheme 必传
        ///
        /// Body
        ///
        /// N/A
        ///
        /// int
        ///
        /// 任意
        /// urlType（int，非必选）：URL类型（1：H5签署链接，2：小程序签署链接）
        /// </urlType>
        [DefaultValue(1)]
        public virtual int urlType { get; set; } = 1;

        /// <clientType>
        /// 可选, 客户端标识
        /// 客户端标识：
        /// ALL 所有端
        /// H5 微信或支付宝内置浏览器
        /// H5_AUTH H5实名跳转链接
        /// PC PC端
        /// PC_XS PC小尺寸
        ///
        /// Body
        ///
        ///
        ///
        /// string
        ///
        /// 任意
        /// </clientType>
        [DefaultValue("ALL")]
        public virtual string clientType { get; set; }

        /// <summary>
        /// 操作主体（非必选）
        /// 当清单中当前签署位对应可签署人仅指定是机构时，传机构的账号信息进行流程流转。但使用链接签署时，仅限于使用该机构账号登录的才能操作该链接进行签署
        /// </summary>
        [DefaultValue("ALL")]
        [JsonProperty(PropertyName = "operator")]
        public virtual Operator operators { get; set; }

        /// <organization>
        /// 主体为机构对应的用户（非必选）
        /// 当清单中当前签署位对应可签署人为任何、个人、机构时，可传入该参数。使用链接签署时，仅限于和传入的机构用户信息一致才可操作签署
        /// 注意 机构用户信息和运营主体机构信息必\须传且仅传1组，如果两组信息都不传，此次签署链接仅机构法代字段信息相同的用户可签署。
        /// </organization>
        [DefaultValue(null)]
        public virtual Organization organization { get; set; }

        /// <redirectConfig>
        /// 签署完成后重定向页面配置（非必选）
        /// </redirectConfig>
        [DefaultValue(null)]
        public virtual RedirectConfig redirectConfig { get; set; }

        /// <appScheme>
        /// appScheme (string, optional): 小程序唤醒协议-白名单机制 格式示例:e_sign://miniProgram/approveType/approveProcess/instanceId,缺乏合法性校验，请传有效的appScheme
        /// /// appScheme (string, optional): 小程序唤醒协议-白名单机制 格式示例:e_sign://miniProgram/approveType/approveProcess/instanceId,缺乏合法性校验，请传有效的appScheme
        /// </appScheme>
        [DefaultValue("")]
        public virtual string appScheme { get; set; }
    }

    /// <summary>
    /// Written into the body under the JSON name "operator" through the JsonProperty on the
    /// operators property, because operator is a C# keyword. Both fields default to "" and are
    /// omitted when empty.
    /// </summary>
    public class Operator
    {
        /// <psnAccount>
        ///
        /// psnAccount (string, optional): 个人账户
        /// 个人账户
        /// 说明：当清单中当前签署位对应可签署人仅指定是个人时，传个人的账号信息进行流程流转。但使用链接签署时，仅限于使用该个人账号登录的才能操作该链接进行签署（psnAccount和psnId二选一传参货同时传参）
        /// </psnAccount>
        [DefaultValue("")]
        public virtual string psnAccount { get; set; }

        /// <psnId>
        ///  psnId (string, optional): 个人编号
        /// 个人编号
        /// 说明：当清单中当前签署位对应可签署人仅指定是个人时，传个人的账号信息进行流程流转。但使用链接签署时，仅限于使用该个人账号登录的才能操作该链接进行签署（psnAccount和psnId二选一传参货同时传参）
        /// </psnId>
        [DefaultValue("")]
        public virtual string psnId { get; set; }
    }

    /// <summary>
    /// Both fields default to "" and are dropped when empty. The field notes require at least one
    /// of orgId or orgName.
    /// </summary>
    public class Organization
    {
        /// <orgId>
        /// orgId (string, optional): 机构编号
        /// 说明：当清单中当前签署位对应可签署人为任何、个人、机构时，可传入该参数。使用链接签署时，仅限于和传入的机构用户信息一致才可操作签署（orgId和orgName二选一传参或同时传参）
        /// </orgId>
        [DefaultValue("")]
        public virtual string orgId { get; set; }

        /// <orgName>
        ///
        /// orgName (string, optional): 机构名称
        /// 机构名称
        /// 说明：当清单中当前签署位对应可签署人为任何、个人、机构时，可传入该参数。使用链接签署时，仅限于和传入的机构用户信息一致才可操作签署（orgId和orgName二选一传参或同时传参）
        /// </orgName>
        [DefaultValue("")]
        public virtual string orgName { get; set; }
    }

    /// <summary>
    /// This type is separate from the Redirectconfig used by OrgAuthUrlData; the two names differ
    /// only in case. redirectDelayTime is a string, so an unset value is omitted and an explicit
    /// "0" is sent.
    /// </summary>
    public class RedirectConfig
    {
        /// <redirectDelayTime>
        /// 可选, 签署完成页面倒计时重定向时间
        /// 签署完成落地页是否展示自动跳转页面倒计时的时间（毫秒）
        ///
        /// 假如传2：页面会展示2秒倒计时跳转页面
        /// 假如传0：不展示倒计时，立即跳转页面
        ///
        /// Body
        ///
        /// N/A
        ///
        /// string
        ///
        /// 任意
        /// redirectDelayTime (string, optional): 签署完成页面倒计时重定向时间
        ///
        /// </redirectDelayTime>
        [DefaultValue("")]
        public virtual string redirectDelayTime { get; set; }

        /// <redirectUrl>
        /// 可选, 重定向链接
        /// 签署完成落地页展示后重定向自动跳转的页面地址
        ///
        /// 如果签署人在合同平台H5页面签署完成即返回，这样签署方证书签署方才无法收到签署人已签署完合同的信息。
        ///
        /// 如果不传该参数，将不能自动返回应用。
        ///
        /// 传入redirectUrl参数后，会引导签署人在签署完合同后重定向到该自定义链接，这样签署方才可以收到签署人已签署合同的信息，并进行下一步操作
        ///
        /// Body
        ///
        /// N/A
        ///
        /// string
        ///
        /// 任意
        /// </redirectUrl>
        [DefaultValue("")]
        public virtual string redirectUrl { get; set; }
    }
}
