/*
 * Codes for an organization's default verification mode, such as bank transfer or the legal
 * representative routes; each value equals its constant name.
 */
namespace Saas.ESign.Dtos.V3
{
    /// <summary>
    /// 企业默认认证方式
    /// </summary>
    public static class OrgDefaultAuthMode
    {
        public const string ORG_BANK_TRANSFER = "ORG_BANK_TRANSFER";
        public const string ORG_ALIPAY_CREDIT = "ORG_ALIPAY_CREDIT";
        public const string ORG_LEGALREP_AUTHORIZATION = "ORG_LEGALREP_AUTHORIZATION";
        public const string ORG_LEGALREP = "ORG_LEGALREP";
        public const string ORG_LEGALREP_WILLINGNESS = "ORG_LEGALREP_WILLINGNESS";
    }
}
