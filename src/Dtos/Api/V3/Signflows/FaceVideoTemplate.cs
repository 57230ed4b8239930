/*
 * String codes for face or video verification templates; each value is spelled exactly as its
 * constant name.
 */
namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    public static class FaceVideoTemplate
    {
        public const string PSN_BANK4_AUTHCODE = "PSN_BANK4_AUTHCODE";

        public const string PSN_TELECOM_AUTHCODE = "PSN_TELECOM_AUTHCODE";

        public const string PSN_FACEAUTH_BYURL = "PSN_FACEAUTH_BYURL";
    }
}
