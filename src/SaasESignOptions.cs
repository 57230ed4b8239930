/*
 * Holds the app id, app key, host, notify URL and JSON settings used across eSign calls. As a
 * singleton dependency there is one instance per container, so the module's PreInitialize writes
 * and every later reader see the same object. The constructor seeds each string from
 * ConfigurationManager.AppSettings, falling back to an empty string, and the module may then
 * overwrite them.
 */
using System.Configuration;
using Abp.Configuration.Startup;
using Abp.Dependency;
using Mirero.Saas.ESign;
using Newtonsoft.Json;

namespace Saas.ESign
{
    /// <summary>
    ///  Saas.ESign.Client.EsignRequestSingleService
    /// </summary>
    public class SaasESignOptions : ISingletonDependency
    {
        /// <summary>
        /// AppSettings keys use dots, while the module reads IConfiguration with colon-separated
        /// keys.
        /// </summary>
        private const string EsignAuthId = "ESign.Auth.AppId";
        private const string ESignAuthKey = "ESign.Auth.AppKey";
        private const string ESignHost = "ESign.Host";
        private const string EsignNotifyUrl = "ESign.NotifyUrl";
        public IAbpStartupConfiguration AbpStartupConfiguration { get; }

        public SaasESignOptions(IAbpStartupConfiguration abpStartupConfiguration)
        {
            AbpStartupConfiguration = abpStartupConfiguration;
            APPID = GetDefaultEsignAuthId();
            APPKEY = GetDefaultESignAuthKey();
            Host = GetDefaultESignHost();
            NotifyUrl = GetDefaultESignNotifyUrl();
            JsonSerializerCnf = DefaultSerializerCnf();
        }

        private string GetDefaultESignNotifyUrl()
        {
            return ConfigurationManager.AppSettings[EsignNotifyUrl] ?? "";
        }



        private JsonSerializerSettings DefaultSerializerCnf()
        {
            // Ignore handling drops null values and any value equal to its DefaultValue attribute,
            // so a property marked [DefaultValue("")] holding "" is left out of the JSON body and
            // therefore out of the POST body hash.
            return new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Ignore
            };
        }

        protected virtual string GetDefaultESignHost()
        {
            return ConfigurationManager.AppSettings[ESignHost] ?? "";
        }

        protected virtual string GetDefaultESignAuthKey()
        {
            return ConfigurationManager.AppSettings[ESignAuthKey] ?? "";
        }

        protected virtual string GetDefaultEsignAuthId()
        {
            return ConfigurationManager.AppSettings[EsignAuthId] ?? "";
        }

        /// <summary>
        /// eSignAppId 接口服务商分配 例：YOUR_APP_ID
        /// </summary>
        public virtual string APPID { get; set; }

        /// <summary>
        ///eSignAppKey 接口服务密钥 例：YOUR_APP_KEY
        /// </summary>
        public virtual string APPKEY { get; set; }

        /// <summary>
        /// esignUrl = "https://openapi.tsign.cn:8443/v1/files";//上传文件地址
        /// </summary>
        public virtual string Host { get; set; }

        /// <summary>
        /// Notify URL taken from configuration.
        /// </summary>
        public virtual string NotifyUrl { get; set; }
        public virtual JsonSerializerSettings JsonSerializerCnf { get; set; }
    }
}
