namespace Saas.ESign.Dtos.V3
{
    /// <summary>
    /// 授权个人信息修改字段集合
    /// </summary>
    public static class PsnEditableFields
    {
        /// <summary>
        /// 个⼈姓名
        /// </summary>
        public const string name = "name";

        /// <summary>
        /// 个人身份证件号
        /// </summary>
        public const string IDCardNum = "IDCardNum";

        /// <summary>
        /// 手机号
        /// </summary>
        public const string mobile = "mobile";

        /// <summary>
        /// ⾏⼈银⾏卡号
        /// </summary>
        public const string bankCardNum = "bankCardNum";
    }
}
