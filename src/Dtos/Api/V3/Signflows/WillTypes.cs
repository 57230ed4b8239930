/*
 * String codes for the ways a signer can confirm willingness, by an SMS code or by a face or video
 * check; each value is spelled the same as its constant name.
 */
namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    /// <summary>
    /// 支持的用户意愿
    /// </summary>
    public static class WillTypes
    {
        public const string CODE_SMS = "CODE_SMS";
        public const string FACE_ZHIMA_XY = "FACE_ZHIMA_XY";
        public const string FACE_TECENT_CLOUD_H5 = "FACE_TECENT_CLOUD_H5";
        public const string FACE_FACE_LIVENESS_RECOGNITION = "FACE_FACE_LIVENESS_RECOGNITION";
        public const string FACE_WE_CHAT_FACE = "FACE_WE_CHAT_FACE";
        public const string FACE_AUDIO_VIDEO_DUAL = "FACE_AUDIO_VIDEO_DUAL";
        public const string VIDEO_WE_CHAT_VIDEO_DUAL = "VIDEO_WE_CHAT_VIDEO_DUAL";
    }
}
