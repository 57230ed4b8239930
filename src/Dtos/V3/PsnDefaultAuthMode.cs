namespace Saas.ESign.Dtos.V3
{
    /// <summary>
    /// 个人默认认证方式
    /// </summary>
    public static class PsnDefaultAuthMode
    {
        ///<summary>
        ///个⼈银⾏卡鉴权
        ///</summary>
        public const string PSN_BANKCARD4 = "PSN_BANKCARD4";

        ///<summary>
        ///个⼈⼿机号鉴权
        ///</summary>
        public const string PSN_MOBILE3 = "PSN_MOBILE3";

        ///<summary>
        ///刷脸认证
        ///</summary>
        public const string PSN_FACE = "PSN_FACE";
    }
}
