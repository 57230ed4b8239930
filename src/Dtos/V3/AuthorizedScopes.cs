namespace Saas.ESign.Dtos.V3
{
    /// <summary>
    /// 授权范围(authorizedScopes)是e签宝赋予第三方应用的权限，用于精细化控制第三方应用的资源访问范围。
    /// </summary>
    public static class AuthorizedScopes
    {
        /// <summary>
        /// 获取经e签宝授权的C端（个人）用户的身份信息 2021-01-07
        /// </summary>
        public const string get_psn_identity_info = nameof(get_psn_identity_info);

        /// <summary>
        /// 以C端（个人）用户身份发起合同 2021-01-07
        /// </summary>
        public const string psn_initiate_sign = nameof(psn_initiate_sign);

        /// <summary>
        /// 管理C端（个人）用户资源，包括印章、证书和分组 2021-01-07
        /// </summary>
        public const string manage_psn_resource = nameof(manage_psn_resource);

        /// <summary>
        /// 获取经e签宝授权的B端（机构）用户的身份信息 2021-01-07
        /// </summary>
        public const string get_org_identity_info = nameof(get_org_identity_info);

        /// <summary>
        /// 以B端（机构）用户身份发起合同 2021-01-07
        /// </summary>
        public const string org_initiate_sign = nameof(org_initiate_sign);

        /// <summary>
        /// 管理B端（机构）用户资源，包括印章、证书、权益包和员工等 2021-01-07
        /// </summary>
        public const string manage_org_resource = nameof(manage_org_resource);

        /// <summary>
        /// 订购使用企业套餐产品 2021-01-28
        /// </summary>
        public const string use_org_order = nameof(use_org_order);
    }
}
