/*
 * Client type codes ALL, H5 and PC; each value equals its name.
 */
namespace Saas.ESign.Dtos
{
    /// <summary>
    /// 客户端类型
    /// </summary>
    public static class ClientType
    {
        public const string ALL = "ALL";
        public const string H5 = "H5";
        public const string PC = "PC";
    }
}
