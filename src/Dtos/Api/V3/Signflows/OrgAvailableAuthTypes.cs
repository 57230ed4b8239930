namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    /// <summary>
    /// e签宝支持的可用认证方式V3
    /// </summary>
    public static class OrgAvailableAuthTypes
    {
        /// <summary>
        /// Authentication method codes for organisations.
        /// </summary>
        public const string ORG_BANK_TRANSFER = "ORG_BANK_TRANSFER";

        /// <summary>
        /// 支付宝企业对公打款验签
        /// </summary>
        public const string ORG_ZM_AUTHORIZE = "ORG_ZM_AUTHORIZE";

        /// <summary>
        /// 法定代表人授权
        /// </summary>
        public const string ORG_LEGAL_AUTHORIZE = "ORG_LEGAL_AUTHORIZE";

        /// <summary>
        /// 授权运营人认证
        /// </summary>
        public const string LEGAL_REP_AUTH = "LEGAL_REP_AUTH";
    }
}
