namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    /// <summary>
    /// 印章类型 COMMON-通用章 FINANCE-财务专用章 CONTRACT-合同专用章 PERSONNEL-人事章 PUBLIC-公章 ALL-全部
    /// </summary>
    public static class SignBeanType
    {
        /// <summary>
        /// 通用章
        /// </summary>
        public const string COMMON = "COMMON";
        /// <summary>
        /// Additional seal type codes.
        /// </summary>
        public const string CONTRACT = "CONTRACT";


        public const string FINANCE = "FINANCE";
        public const string PERSONNEL = "PERSONNEL";
        public const string PUBLIC = "PUBLIC";
        public const string ALL = "ALL";
    }    
}
