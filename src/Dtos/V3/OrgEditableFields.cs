namespace Saas.ESign.Dtos.V3
{
    /// <summary>
    /// 授权企业信息修改字段集合
    /// </summary>
    public static class OrgEditableFields
    {
        /// <summary>
        /// 企业全称
        /// </summary>
        public const string orgName = "orgName";

        /// <summary>
        /// 企业类型：0-普通企业 1-社会团体 2-个体工商户 3-政府机构 4-学校 5-医疗卫生机构 6-律师事务所 7-事业单位 8-基金会 9-社会服务机构 10-村民委员会 11-村委会 12-居委会
        /// </summary>
        public const string orgType = "orgType";

        ///<summary>
        ///企业证件号
        ///</summary>
        public const string orgNum = "orgNum";

        /// <summary>
        /// 法人姓名
        /// </summary>
        public const string legalRepName = "legalRepName";

        /// <summary>
        /// 法人身份证件号
        /// </summary>
        public const string legalRepIdNum = "legalRepIdNum";
    }
}
