/*
 * String codes for personal identity document types: the mainland ID card, several travel permits
 * and the passport. Each value is spelled exactly as its constant name.
 */
namespace Saas.ESign.Dtos
{
    public static class CardType
    {
        ///<summary>
        ///CRED_PSN_CH_IDCARD=身份证
        ///</summary>
        public const string CRED_PSN_CH_IDCARD = "CRED_PSN_CH_IDCARD";

        ///<summary>
        ///CRED_PSN_CH_TWCARD=台湾居民来往大陆通行证
        ///</summary>
        public const string CRED_PSN_CH_TWCARD = "CRED_PSN_CH_TWCARD";

        ///<summary>
        ///CRED_PSN_CH_MACAO=港澳居民来往内地通行证
        ///</summary>
        public const string CRED_PSN_CH_MACAO = "CRED_PSN_CH_MACAO";

        ///<summary>
        ///CRED_PSN_CH_HONGKONG=港澳居民来往内地通行证
        ///</summary>
        public const string CRED_PSN_CH_HONGKONG = "CRED_PSN_CH_HONGKONG";

        ///<summary>
        ///CRED_PSN_PASSPORT=护照
        ///</summary>
        public const string CRED_PSN_PASSPORT = "CRED_PSN_PASSPORT";
    }
}
