namespace Saas.ESign.Dtos.V3.Organizations
{   
    /// <summary>
    /// GET with no id in the path. The organisation is picked only by the fields in
    /// OrgIdentityInfoData.
    /// </summary>
    public class OrgIdentityInfo : EsignRequest<OrgIdentityInfoData>
    {
        public override ESignRequestType HttpType => ESignRequestType.GET;
        public override string Url => "/v3/organizations/identity-info";
    }

    /// <summary>
    /// Any one of orgId, orgName or the certificate number with its type can be set. The type goes
    /// together with orgIDCardNum.
    /// </summary>
    public class OrgIdentityInfoData: ESignRequestData
    {
        /// <summary>
        /// 机构账户ID
        /// </summary>
        public virtual string orgId { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public virtual string orgName { get; set; }

        /// <summary>
        /// 机构证件号码
        /// </summary>
        public virtual string orgIDCardNum { get; set; }
        /// <summary>
        /// 机构证件类型，CRED_ORG_SOCIAL_CREDIT:社会统一信用代码 CRED_ORG_REGCODE:工商营业执照 CRED_ORG_CORPCERT:组织机构代码
        /// </summary>
        public virtual string orgIDCardType { get; set; }
    }


    public class OrgIdentityInfoRespones : ESignRespones<OrgIdentityInfoResponesData>
    {
    }

    /// <summary>
    /// realNameStatus uses 0, 1 and 2, with 2 meaning verified. orgInfo is null when no verified
    /// details are returned.
    /// </summary>
    public class OrgIdentityInfoResponesData
    {
        /// <summary>
        /// 实名认证状态，0:未开启,1:未实名认证,2:已实名认证
        /// </summary>
        public virtual int realNameStatus { get; set; }
        /// <summary>
        /// 是否已授权获取企业基本信息
        /// </summary>
        public virtual bool authorizeUserInfo { get; set; }
        /// <summary>
        /// 机构账号ID
        /// </summary>
        public virtual string orgId { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public virtual string orgName { get; set; }

        /// <summary>
        /// 机构认证信息
        /// </summary>
        public virtual OrgInfo orgInfo { get; set; }

    }

    /// <summary>
    /// orgType is nullable, so an organisation without a category code reads as null, not 0.
    /// </summary>
    public class OrgInfo
    {
       
        /// <summary>
        /// 机构类别编码：1:行政机关，2:社会组织 3:事业单位，4:基金会，5:律师事务所，6:学校，7:自治组织，8:其他非企业机构
        /// </summary>
        public virtual int? orgType { get; set; }

        /// <summary>
        /// 机构证件号码
        /// </summary>
        public virtual string orgIDCardNum { get; set; }
        /// <summary>
        /// 机构证件类型：CRED_ORG_SOCIAL_CREDIT社会统一信用代码 CRED_ORG_REGCODE组织机构代码 CRED_ORG_CORPCERT 工商营业执照
        /// </summary>
        public virtual string orgIDCardType { get; set; }
        /// <summary>
        /// 法定代表人姓名
        /// </summary>
        public virtual string legalRepName { get; set; }
        /// <summary>
        /// 法定代表人证件号码
        /// </summary>
        public virtual string legalRepIDCardNum { get; set; }
        /// <summary>
        /// 法定代表人证件类型 CRED_PSN_CH_IDCARD:中国大陆居民身份证 CRED_PSN_CH_HONGKONG:香港来往大陆通行证 CRED_PSN_CH_MACAO:澳门来往大陆通行证 CRED_PSN_CH_TWCARD:台湾来往大陆通行证 CRED_PSN_PASSPORT:护照
        /// </summary>
        public virtual string legalRepIDCardType { get; set; }
    }

    
}
