using Abp.Modules;

namespace Saas
{
    /// <summary>
    /// Base module of the SaaS back end that the e-Sign module depends on.
    /// </summary>
    public class SaasModule : AbpModule
    {
    }
}
