namespace Saas.ESign.Dtos.V3
{
    /// <summary>
    /// 企业证件类型
    /// </summary>
    public static class OrgIDCardType
    {
        ///<summary>
        ///CRED_ORG_USCC=统一社会信用代码
        ///</summary>
        public const string CRED_ORG_USCC = "CRED_ORG_USCC";

        ///<summary>
        /// CRED_ORG_REGCODE=工商营业执照注册号
        ///</summary>
        public const string CRED_ORG_REGCODE = "CRED_ORG_REGCODE";
    }
}
