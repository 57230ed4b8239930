/*
 * ABP module that fills the shared options from IConfiguration before initialization, then
 * registers this assembly's services by convention and makes IHttpClientFactory resolvable from
 * the Windsor container.
 */
using Abp.Dependency;
using Abp.Modules;
using Castle.Windsor.MsDependencyInjection;
using Mirero.Saas.ESign;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System.Reflection;

namespace Saas.ESign
{
    [DependsOn(typeof(SaasModule)
        )]
    public class SaasESignModule : AbpModule
    {
        protected readonly IConfiguration _configuration;

        public SaasESignModule(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public override void PreInitialize()
        {
            IocManager.Register<SaasESignOptions>();
            var esignOptions = IocManager.Resolve<SaasESignOptions>();
            // These writes replace the AppSettings values read in the options' constructor; a
            // missing IConfiguration key yields null, which overwrites that default.
            esignOptions.APPID = _configuration["ESign:Auth:AppId"];
            esignOptions.APPKEY = _configuration["ESign:Auth:AppKey"];
            esignOptions.Host = _configuration["ESign:Host"];
            esignOptions.NotifyUrl = _configuration["ESign:NotifyUrl"];
        }

        public override void Initialize()
        {
            IocManager.RegisterAssemblyByConvention(typeof(SaasESignModule).GetTypeInfo().Assembly);
            // A separate ServiceCollection is used only so AddHttpClient's registrations can be
            // copied into Windsor through AddServices.
            var services = new ServiceCollection();
            services.AddHttpClient();
            IocManager.IocContainer.AddServices(services);
        }
    }
}
